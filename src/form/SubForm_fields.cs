/*
 * Holds the shared state and fixed tables for SubForm: selection indexes, frame counters, one-shot
 * flags, preallocated game objects, and read-only tables for point tallies, enhancement costs,
 * settings, menu labels and award names. Every field is static, so all SubForm instances and any
 * other code with access see a single copy, and a value set on one screen stays until some code
 * assigns it again. Initializers in this file run in textual order. The order across the other
 * partial files is not defined by the language, so a field here should only be initialized from
 * fields declared above it in this same file.
 */
namespace form
{

    using data;
    using game;
    using java.util;


    public partial class SubForm : MyFormBase, java.lang.JRunnable
    {
        /// <summary>
        /// None of these four has an initializer, so the bools start false and the string is set to
        /// empty. Being public static, they can be set from anywhere and keep their value until
        /// reassigned.
        /// </summary>
        public static bool gyousyouGetEvent_;
        public static bool gyousyouGetPointToMedal_;
        public static bool showEquipAmountLimit_;
        public static string showEquipAmountLimitName_ = string.Empty;

        /// <summary>
        /// Being static readonly rather than const, the value 84 is read at run time and not copied
        /// into callers at compile time.
        /// </summary>
        internal static readonly int ARROR_WIDTH = 84;
        /// <summary>
        /// Five ascending choices, each double the one before. Any index used on this table, such
        /// as planSelect_, must stay within 0 to 4.
        /// </summary>
        public static int[] planTimeAll = new int[]
        { 30, 60, 120, 240, 480 };
        public static int nowDendouSelect_ = 0;
        public static bool eraseTillGet_ = false;
        public static bool gotoWairoShop = false;
        public static bool dontShowSoftCheer_ = false;
        public static bool closeMainSystem_ = false;
        public static bool readyToDecide_ = false;
        public static bool expandTicketMax_ = false;
        public static bool nowHealMakePointDialog_ = false;
        public static bool nowHealMakePointDialogGoToShop_ = false;
        public static bool nowKakunin_ = false;
        public static bool sugorokuHeal2_ = false;
        public static bool sugorokuContinue2_ = false;
        public static int planSelect_ = 0;
        /// <summary>
        /// This is computed once, at class initialization, from the fields declared above it:
        /// planSelect_ is 0 at that point, so thisPlanTime_ starts as planTimeAll[0] = 30. Later
        /// changes to planSelect_ do not update it; code must assign it again.
        /// </summary>
        public static int thisPlanTime_ = planTimeAll[planSelect_];
        public static int thisPlaceId_ = 0;
        /// <summary>
        /// There are seven slots: the first starts at 0 and the other six start at -1, which is
        /// outside any array index. Code that indexes with these slots must handle -1 first.
        /// </summary>
        public static int[] planNow_ = new int[7] { 0, -1, -1, -1, -1, -1, -1 };
        public static int[] equipItemNow_ = new int[5];
        /// <summary>
        /// This is one instance, created when the class loads and shared by every user. A change
        /// made through one reference is seen by all the others, and nothing here makes a fresh
        /// copy.
        /// </summary>
        public static Sweets tempKyoukaSweets = new Sweets();

        /// <summary>
        /// Ten float factors, the same count as the rows of POINT_STR. The factors at indexes 0 to
        /// 3 shrink a value, those at 5 to 8 enlarge it, and those at 4 and 9 leave it unchanged.
        /// For example, 7 times 100f gives 700.
        /// </summary>
        private static readonly float[] POINT_MUL = new float[]
        { 1E-05f, 0.001f, 0.001f, 0.001f, 1f, 100f, 1000f, 100f, 1000f, 1f };
        /// <summary>
        /// Each row pairs a label with a display template that holds a &lt;0&gt; placeholder. Only
        /// rows 4 and 9 use a template ending in P, and they are the fifth and tenth rows.
        /// </summary>
        private static readonly string[][] POINT_STR = new string[][]
        {
            new string[]
            { "最終資金", "<0>Ｇ" },
            new string[]
            { "創作経験値 ﾎﾞﾘｭｰﾑ", "<0>" },
            new string[]
            { "創作経験値 おいしさ", "<0>" },
            new string[]
            { "創作経験値 香り", "<0>" },
            new string[]
            { "小計", "<0>P" },
            new string[]
            { "発見したお客", "<0>回" },
            new string[]
            { "最高総評ﾗﾝｸ", "<0>" },
            new string[]
            { "お菓子材料数", "<0>個" },
            new string[]
            { "ｺﾝｸｰﾙ制覇数", "<0>回" },
            new string[]
            { "合計", "<0>P !!" }
         };
        /// <summary>
        /// The values 5 and 10 equal the row counts of POINT_STR up to and including its two
        /// P-suffixed rows. Rows 0 to 4 make the first group and rows 5 to 9 the second.
        /// </summary>
        private static readonly int[] POINT_PAGE = new int[]
        { 5, 10 };
        /// <summary>
        /// Fourteen entries, running from 1000 at the front down to a run of 100s, with a final
        /// 400.
        /// </summary>
        private static readonly int[] POINT_ADD = new int[]
        {
            1000, 500, 100, 200, 400, 200, 200, 100, 100, 100,
            100, 100, 100, 400
         };
        /// <summary>
        /// Thirteen entries: the first four are 2 and the rest are 1.
        /// </summary>
        private static readonly int[] POINT_LINES = new int[]
        {
            2, 2, 2, 2, 1, 1, 1, 1, 1, 1,
            1, 1, 1
         };

        /// <summary>
        /// Thirty-three entries. Read as consecutive triples, the values never fall within a
        /// triple, and the first value of each triple falls from 30 down to 4 across the table. For
        /// example, triple 0 is 30, 40, 50 and the last triple is 4, 6, 10.
        /// </summary>
        public static readonly int[] KYOUKA_NEED_MAKE_POINT = new int[]
        {
            30, 40, 50, 28, 36, 42, 26, 32, 36, 24,
            28, 30, 22, 26, 26, 18, 20, 24, 14, 18,
            22, 12, 16, 18, 8, 12, 16, 6, 8, 14,
            4, 6, 10
         };
        /// <summary>
        /// This table has the same 33-entry length as KYOUKA_NEED_MAKE_POINT. In every triple the
        /// third value is twice the second, and all triples except the second also follow a 1:2:4
        /// pattern, such as 250, 500, 1000.
        /// </summary>
        public static readonly int[] KYOUKA_NEED_RAREMETAL = new int[]
        {
            250, 500, 1000, 330, 440, 880, 190, 380, 760, 170,
            340, 680, 150, 300, 600, 130, 260, 520, 120, 240,
            480, 100, 200, 400, 80, 160, 320, 60, 120, 240,
            50, 100, 200
         };
        /// <summary>
        /// These start at zero and are plain mutable statics. Nothing here clamps them or resets
        /// them between uses.
        /// </summary>
        public static int kyoukaUpVolume = 0;
        public static int kyoukaUpTaste = 0;
        public static int kyoukaUpFlavor = 0;
        public static int nowRestKyoukaPoint_ = 0;
        public static bool resultOpenTresure_ = false;
        public static int resultOpenTresureFrame_ = 0;
        public static int itemClerkFukidashi_ = 0;
        public static int itemClerkFukidashiKind_ = -1;
        public static bool reduceEffectBoost_ = false;
        public static int mowamowaOn_ = 0;
        public static bool useItemKeyWait_ = false;
        public static int productionLvUpSpecialHanabi_ = 0;
        public static bool productionLvUpDone_ = false;
        public static int beforeQuality_ = 0;
        public static int nowQuality_ = 0;
        public static int santiSkillWait_ = 0;
        /// <summary>
        /// Nine counters, all starting at zero. Each of the App, Tas and Fla groups has a Rest, a
        /// TempSum and a PerFrame field, so a change to one group's handling usually needs the same
        /// change in the other two.
        /// </summary>
        public static int productUpExpRest_App = 0;
        public static int productUpExpRest_Tas = 0;
        public static int productUpExpRest_Fla = 0;
        public static int productUpExpRest_App_TempSum = 0;
        public static int productUpExpRest_Tas_TempSum = 0;
        public static int productUpExpRest_Fla_TempSum = 0;
        public static int productUpExpRest_App_PerFrame = 0;
        public static int productUpExpRest_Tas_PerFrame = 0;
        public static int productUpExpRest_Fla_PerFrame = 0;
        public static int beforeProductionLv_ = 0;
        public static int tempTicketCost = 0;
        public static int temptempSelect = 0;
        public static int useItemEffectFrame_ = 0;
        public static int itemUseRestUpExp_ = 0;
        public static int itemUpExpTempSum_ = 0;
        public static int tempNowUpPerFrame_ = 0;
        /// <summary>
        /// 99 flags each, all false at start. Valid indexes are 0 to 98.
        /// </summary>
        public static bool[] itemExpUp_ = new bool[99];
        public static bool[] itemMowa_ = new bool[99];
        public static int itemUseNowLevelUpSum;
        public static int itemUseDrawLevelUp;
        /// <summary>
        /// These change flags all start false and stay set until some code clears them.
        /// </summary>
        public static bool priceChanged_ = false;
        public static bool sweetChanged_ = false;
        public static bool texChanged_ = false;
        public static bool tempChanged_ = false;
        public static bool caloryChanged_ = false;
        public static int itemUpMakeTempSum_ = 0;
        public static int itemUpSpeedTempSum_ = 0;
        public static int itemUpChargeTempSum_ = 0;
        public static bool makeChanged_ = false;
        public static bool speedChanged_ = false;
        public static bool chargeChanged_ = false;
        public static int[] nowUseItemChangeKind_ = new int[5];
        /// <summary>
        /// Five screen offsets paired by index with UP_EFFECT_Y. The first position sits apart at x
        /// 45, and the other four share x 170 with y stepping about 21 apart, from -16 to 46.
        /// </summary>
        public static int[] UP_EFFECT_X = new int[]
        { 45, 170, 170, 170, 170 };
        public static int[] UP_EFFECT_Y = new int[]
        { 50, -16, 5, 26, 46 };
        public static int humanId_ = -1;
        public static int interiorSelectNow_ = 0;
        /// <summary>
        /// These are doubles, so fractional scroll distances build up between frames instead of
        /// being truncated each step.
        /// </summary>
        public static double logTouchScroll_ = 0.0;
        public static double logTouchScrollSlide_ = 0.0;
        public static int logTouchScrollSlideFrame_ = 0;
        public static bool logSlideOn_ = false;
        /// <summary>
        /// All eight start at -1, which is outside any array index, unlike the zero-initialized
        /// selection ints near them.
        /// </summary>
        public static int tempReserveSelectGenkan_ = -1;
        public static int tempReserveSelectHashira_ = -1;
        public static int tempReserveSelectHisashi_ = -1;
        public static int tempReserveSelectKadan_ = -1;
        public static int tempReserveSelectShutter_ = -1;
        public static int tempReserveSelectTable_ = -1;
        public static int tempReserveSelectYane_ = -1;
        public static int tempReserveSelectInnerShop_ = -1;
        public static int zurezureX = 0;
        public static int zurezureY = 0;
        public static bool zurezureDraw = false;
        public static bool zurezureFlash = false;
        /// <summary>
        /// This starts true, unlike most flags here, which start false.
        /// </summary>
        public static bool logReverse_ = true;
        public static bool logShowAllParam_ = false;
        /// <summary>
        /// Declared public static without readonly, so other code can change this limit of 7 at run
        /// time.
        /// </summary>
        public static int LOG_SHOW_MAX = 7;
        public static int logScrollZureHasuu = 0;
        public static double logCameraY = 0.0;
        public static int tempScrollPageNow_ = 0;
        public static int equipFocusId_ = -1;
        public static int nowGetExp_ = 0;
        public static int addExpPerTime_ = 0;
        public static int reduceMakePointFrame_ = 0;
        public static int newAllLogCount_;
        public static int oldAllLogCount_;
        public static bool thisLogIsNowMove_ = false;
        public static int itemDropBoost_ = 0;
        public static int titleCustomerBoost_ = 0;
        public static int mailOrderFrame_ = 0;
        public static bool eraseNow_ = false;
        public static bool autoScroll_ = false;
        public static bool drawMoveSaleWindow_ = false;
        public static bool drawMoveSaleWindow_noitem_ = false;
        public static int thisPlanTimeSelectId_ = 0;
        public static int thisPlaceIdSelect_ = 0;
        public static int rankingSelect_ = 0;
        public static int equipSelect_ = 0;
        public static int tempEntryId = 0;
        public static bool awardStop_ = false;
        public static int targetCount = 0;
        public static bool drawFukidashiJudge1_ = false;
        public static bool drawFukidashiJudge3_ = false;
        public static int judge1_maxHp = 0;
        public static int judge2_maxHp = 0;
        public static int judge3_maxHp = 0;
        public static bool educateGreatSuccess_ = false;
        public static int tempStackMoney_ = 0;
        public static int tempStackMakePoint_ = 0;
        public static bool returnNow_ = false;
        public static bool eraseOkashiReturn_ = false;
        public static bool notPlaySound = false;
        public static bool salesLogNow_ = false;
        public static bool nowSetShelf_ = false;
        public static int nowSetShelfCost_ = 0;
        public static int nowSetShelfId_ = 0;
        public static bool tempPop_ = false;

        /// <summary>
        /// Three families of five tier names each, passed through MyFormBase.LT when the class
        /// loads. The fifth entry of every family has the same source text.
        /// </summary>
        public static readonly string AWARD_NAME_CLERK_1 = MyFormBase.LT("地方店員ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_CLERK_2 = MyFormBase.LT("全国店員ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_CLERK_3 = MyFormBase.LT("世界店員ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_CLERK_4 = MyFormBase.LT("銀河店員ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_CLERK_5 = MyFormBase.LT("完全制覇ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_SATIS_1 = MyFormBase.LT("地方満足ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_SATIS_2 = MyFormBase.LT("全国満足ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_SATIS_3 = MyFormBase.LT("世界満足ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_SATIS_4 = MyFormBase.LT("銀河満足ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_SATIS_5 = MyFormBase.LT("完全制覇ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_MATERIAL_1 = MyFormBase.LT("地方食材ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_MATERIAL_2 = MyFormBase.LT("全国食材ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_MATERIAL_3 = MyFormBase.LT("世界食材ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_MATERIAL_4 = MyFormBase.LT("銀河食材ｱﾜｰﾄﾞ");
        public static readonly string AWARD_NAME_MATERIAL_5 = MyFormBase.LT("完全制覇ｱﾜｰﾄﾞ");

        /// <summary>
        /// Each row has four ints. The third column is 13 in every row, and the fourth is only 0 or
        /// 1. The first column is 0 in most rows. The second column is usually 0 or 3, with single
        /// rows holding 2 and 40.
        /// </summary>
        private static readonly int[][] configData_ = new int[][]
        {
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 3, 13, 1 },
            new int[] { 11, 3, 13, 1 },
            new int[] { 7, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 16, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 27, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 26, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 21, 3, 13, 0 },
            new int[] { 23, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 37, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 3, 3, 13, 1 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 1 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 43, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 7, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 40, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 42, 2, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 3, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 0, 13, 0 },
            new int[] { 0, 0, 13, 0 }
        };
        /// <summary>
        /// These three are the indexes into the parallel CONFIG_ tables below, each of which has
        /// exactly three entries.
        /// </summary>
        internal static readonly int CONFIG_QUALITY = 0;
        internal static readonly int CONFIG_BGM = 1;
        internal static readonly int CONFIG_SE = 2;
        /// <summary>
        /// All five CONFIG_ tables are read at the same index. Adding a setting means extending
        /// each of them, or a read at the new index will throw.
        /// </summary>
        internal static readonly string[] CONFIG_NAMES = new string[3]
        { "画面", "BGM", "効果音" };
        /// <summary>
        /// Only the quality setting has named values, two of them, which matches its
        /// CONFIG_VALUE_MAX of 2. The BGM and SE entries are empty arrays, so code must not read a
        /// name for those settings by value.
        /// </summary>
        internal static readonly string[][] CONFIG_VALUE_NAMES = new string[3][]
        {
            new string[2]
            { "描画優先", "速度優先" },
            new string[0],
            new string[0]
         };
        /// <summary>
        /// One int per setting index, kept exactly as given.
        /// </summary>
        internal static readonly int[] CONFIG_VALUES = new int[3]
        { 393216, 524288, 589824 };
        /// <summary>
        /// Only the quality setting is flagged true here.
        /// </summary>
        internal static readonly bool[] CONFIG_VALUE_REVERSE = new bool[3]
        { true, false, false };
        /// <summary>
        /// The quality setting allows 2 values, matching its two names. BGM and SE each allow 6.
        /// </summary>
        internal static readonly int[] CONFIG_VALUE_MAX = new int[3] { 2, 6, 6 };
        /// <summary>
        /// Menu labels looked up by position. Inserting or removing an entry shifts the index of
        /// every later label.
        /// </summary>
        private static readonly string[] MENU_STR = new string[]
        {
            "ｼｽﾃﾑ", "セーブ", "設定変更", "遊び方", "ハイスコア",
            "ｹﾞｰﾑ終了", "情報", "菓子", "完成", "作り直す", "ｿｰﾄ", "お店", "行商", "コンクール",
            "店員", "購入", "設備", "菓子材料", "行動", "菓子創作", "商品一覧", "食材強化",
            "店内の棚", "投資", "産地変更", "ショップ", "当店のｵｽｽﾒ", "経営計画", "お客一覧",
            "店舗情報", "店員教育２", "店員教育", "改名", "消去", "ﾎｰﾑﾍﾟｰｼﾞ", "販売ログ",
            "デザイン", "通販商品", "サービス", "掲示板", "記念品", "移動販売", "営業履歴",
            "菓子殿堂", "ｱｲﾃﾑ合成", "ﾀｲﾄﾙへ", "野良ｺﾝｸｰﾙ", "店員にｱｲﾃﾑ", "フレンド", "他の店舗",
            "ｼｮｯﾌﾟ購入", "無料ﾁｹｯﾄ"
         };
        /// <summary>
        /// Private, starting at -1 rather than 0.
        /// </summary>
        private static int jingle_ = -1;
        public static int charamakeFrame_ = 0;
        private static string tempNewsTopic = string.Empty;
        public static bool charaStatusDrawFlagReserve_ = false;
        public static int charaRoleChangeSelect_ = 0;
        public static int clerkSelectNow_ = 0;
        public static bool selectHumanIsClerk_ = false;
        public static int equipItemSelect_ = 0;
        public static int moveSellSweetsSelect_ = 0;
        public static int scrollPageNow_ = 0;
        /// <summary>
        /// Private flag that starts false.
        /// </summary>
        private static bool firstRestore_ = false;
        public static bool culcSamplingFlag_ = false;
        /// <summary>
        /// The sampling sweet and six Human objects are created when the class loads. They are
        /// single shared instances, and their six caloryOver_ counters start at zero.
        /// </summary>
        public static Sweets samplingSweets_ = new Sweets();
        public static Human Sam_1 = new Human();
        public static Human Sam_2 = new Human();
        public static Human Sam_3 = new Human();
        public static Human Sam_4 = new Human();
        public static Human Sam_5 = new Human();
        public static Human Sam_6 = new Human();
        public static int caloryOver_1 = 0;
        public static int caloryOver_2 = 0;
        public static int caloryOver_3 = 0;
        public static int caloryOver_4 = 0;
        public static int caloryOver_5 = 0;
        public static int caloryOver_6 = 0;
        /// <summary>
        /// Three calorie comments and two rival-damage comments, all starting as empty strings.
        /// </summary>
        public static string coloryOver_comment_1 = string.Empty;
        public static string coloryOver_comment_2 = string.Empty;
        public static string coloryOver_comment_3 = string.Empty;
        public static string rivalDamage_comment_1 = string.Empty;
        public static string rivalDamage_comment_2 = string.Empty;
        /// <summary>
        /// The three Judge objects are created eagerly. Their X and Y offsets and maximum HP values
        /// below are separate ints, all starting at zero.
        /// </summary>
        public static Human Judge_1 = new Human();
        public static Human Judge_2 = new Human();
        public static Human Judge_3 = new Human();
        public static Human Clerk_1 = new Human();
        public static Human Rival_1 = new Human();
        public static Human Rival_2 = new Human();
        /// <summary>
        /// Two shared rival sweets, created when the class loads, paired by number with Rival_1 and
        /// Rival_2.
        /// </summary>
        public static Sweets rivalSweets_1 = new Sweets();
        public static Sweets rivalSweets_2 = new Sweets();
        public static int judge1_OffX = 0;
        public static int judge2_OffX = 0;
        public static int judge3_OffX = 0;
        public static int judge1_OffY = 0;
        public static int judge2_OffY = 0;
        public static int judge3_OffY = 0;
        public static bool concourAttackNow_ = false;
        public static bool battleIntroBgm_ = false;
        public static bool jiglePlayed = false;
        public static bool successMoveSale = false;
        public static bool quickClose_ = false;
        public static int tempGetTicket = 0;
        /// <summary>
        /// Twenty slots, all zero at start. Valid indexes are 0 to 19.
        /// </summary>
        public static int[] nowPlaceAppearCustomer_ = new int[20];
        public static Human clap_rank_clerk_1 = new Human();
        public static Human clap_rank_clerk_2 = new Human();
        public static Human clap_rank_clerk_3 = new Human();
        public static Human clap_rank_clerk_4 = new Human();
        public static int nowLookPage_ = 0;
        internal static Human nowNewCustomer_ = new Human();
        public static int nowProExpId_ = 0;
        public static Material tempGetNewMaterial = new Material();
        public static Human clap_clerk_1 = new Human();
        public static Human clap_clerk_2 = new Human();
        public static Human clap_clerk_3 = new Human();
        public static Human clap_clerk_4 = new Human();
        public static Material tempDetailMaterial = new Material();
        public static int newWindowFrame_ = 0;
        internal static Sweets infoSweets_ = new Sweets();
        public static int nowAllRecipeSelectId = 0;
        public static int firstKyoukaVolume_ = 0;
        public static int firstKyoukaTaste_ = 0;
        public static int firstKyoukaFlavor_ = 0;
        public static int firstKyoukaSweet_ = 0;
        public static int firstKyoukaTex_ = 0;
        public static int firstKyoukaTemper_ = 0;
        public static int kyoukaCourseRank_ = 0;
        public static int kyoukaAmountNowRecipe_ = 0;
        public static int hakaseAction_ = 0;
        /// <summary>
        /// This starts true, while the two amounts below start at zero.
        /// </summary>
        internal static bool eventHappy_ = true;
        internal static int addMoney_ = 0;
        internal static int addTicket_ = 0;

        /// <summary>
        /// Three running totals, one for the player's shop and one for each rival, all starting at
        /// zero.
        /// </summary>
        public static int sum_my_shop = 0;

        public static int sum_rival_1 = 0;

        public static int sum_rival_2 = 0;
        public static bool recipeNow_ = false;
        public static int recipeZureAmount = 0;
        public static int comboPageAmount_ = 0;
        public static bool infoflag_ = false;
        public static int pageMaxNow_ = 0;
        public static int nowSelectRecipeNo_ = 0;

        /// <summary>
        /// The rest counter starts at zero and nowPlaySoundYet starts true.
        /// </summary>
        public static int playSoundRest_ = 0;
        public static bool nowPlaySoundYet = true;

        public static int gatyaMode_ = 0;

        public static int compInfoItemId_ = 0;

        /// <summary>
        /// All three start at -1, outside any array index.
        /// </summary>
        public static int nowMoveOkashi_1 = -1;

        public static int nowMoveOkashi_2 = -1;

        public static int nowMoveOkashi_3 = -1;

        /// <summary>
        /// A java.util Vector created when the class loads and shared by all users.
        /// </summary>
        internal static Vector nowLogVector_ = new Vector();
        public static int scrollMax_ = 0;
        public static int commentId = 0;

        /// <summary>
        /// Starts at 1 and can be changed at run time.
        /// </summary>
        public static int frameSkipSubForm_ = 1;

        public static int ContestState_;
        public static bool contestTalkFlag_;
        public static int back_black;
        public static int back_black_special;
        internal static Vector mateList = new Vector();
        public static int nowEffSweet = 0;
        public static int nowEffTex = 0;
        public static int nowEffTemper = 0;
        public static int nowEffPrice = 0;
        public static int nowEffCalory = 0;
        public static bool itemAmountSelect_;
        public static int nowUseItemAmount_ = 1;
        public static int nowEffMake = 0;
        public static int nowEffSpeed = 0;
        public static int nowEffCharge = 0;
        public static int itemUseClerkNo_;
        public static int rightOn_;
        public static int leftOn_;
        /// <summary>
        /// 95 slots, all zero at start.
        /// </summary>
        internal static int[] haveItemAmount = new int[95];
        internal static Vector tempAd_ = new Vector();
        public static bool caloryOver_;
        /// <summary>
        /// The six magnification factors start at 1.0, which leaves a gauge unscaled when
        /// multiplied. The six end values have no initializer, so they start at zero.
        /// </summary>
        internal static double gauge1_mag = 1.0;
        internal static double gauge2_mag = 1.0;
        internal static double gauge3_mag = 1.0;
        internal static double gauge4_mag = 1.0;
        internal static double gauge5_mag = 1.0;
        internal static double gauge6_mag = 1.0;
        internal static int gauge1_end;
        internal static int gauge2_end;
        internal static int gauge3_end;
        internal static int gauge4_end;
        internal static int gauge5_end;
        internal static int gauge6_end;
        /// <summary>
        /// Current and end value pairs for two rivals and for the player. None has an initializer,
        /// so all start at zero.
        /// </summary>
        public static int com_rival_1_now;
        public static int com_rival_1_end;
        public static int com_rival_2_now;
        public static int com_rival_2_end;
        public static int com_my_now;
        public static int com_my_end;
        public static int tempDrawContest_ = 0;
        public static int last_concour_bgm_stop;
        public static bool concourTurbo_ = false;
        public static bool addShelfNow;
        /// <summary>
        /// Three parallel arrays of 20. A given index in each refers to the same smoke entry, so
        /// all three must be read with the same index.
        /// </summary>
        public static int[] smokeConc_ = new int[20];
        public static int[] smokeConcX_ = new int[20];
        public static int[] smokeConcY_ = new int[20];
        /// <summary>
        /// Two parallel arrays of 300, read at the same index.
        /// </summary>
        public static int[] nowGetDendouItem = new int[300];
        public static int[] nowGetDendouBoxKind = new int[300];
        /// <summary>
        /// Three arrays of 63, plus a kind counter that starts at zero.
        /// </summary>
        public static int[] nowGetConcourItem = new int[63];
        public static int[] nowGetItem = new int[63];
        public static int[] nowGetItemAmount = new int[63];
        public static int nowGetItemKindAmount = 0;

        public static int countRollFrame_ = 0;

        public static int resultDrawLevelUp = 0;

        public static int resultNowLevelUpSum;

        public static int scrollLog_ = 0;

        public static int oldScrollLog_ = 0;

        public static int allLogCount_ = 0;

        /// <summary>
        /// Built by JTool.MakeArray from the dimension list 3 by 3, giving three rows of three
        /// ints.
        /// </summary>
        public static int[][] allParamChange_  
            = JTool.MakeArray<int[][]>(new int[] { 3, 3 });

        public static double logScrollZure = 0.0;

        public static int nowLogAmount = 0;
        public static int touchXNow = 0;
        public static int touchYNow = 0;

        public static bool fps30Now_ = false;

        public static bool moveMenuNow_ = false;

        /// <summary>
        /// Each array below has its own length, from 8 up to 162. An index that is valid for one
        /// may be out of range for another, so each must be checked against its own size.
        /// </summary>
        internal static bool[] delNewBufInvest_ = new bool[52];

        internal static bool[] delNewBufShop_ = new bool[95];

        internal static bool[] delNewBufConcour_ = new bool[24];

        internal static bool[] delNewBufMaterial_ = new bool[162];

        internal static bool[] delNewBufProduction_ = new bool[11];

        internal static bool[] delNewBufKyaku_ = new bool[86];

        internal static bool[] delNewBufClerk_ = new bool[86];

        internal static bool[] delNewBufInteriorGenkan_ = new bool[8];

        internal static bool[] delNewBufInteriorKadan_ = new bool[8];

        internal static bool[] delNewBufInteriorShutter_ = new bool[8];

        internal static bool[] delNewBufInteriorTable_ = new bool[8];

        /// <summary>
        /// This one holds 9 entries, while the other interior arrays hold 8.
        /// </summary>
        internal static bool[] delNewBufInteriorInnerShop_ = new bool[9];

        internal static bool[] delNewBufInteriorYane_ = new bool[8];

        internal static bool[] delNewBufInteriorHisashi_ = new bool[8];

        internal static bool[] delNewBufInteriorHashira_ = new bool[8];

        public static int tresureFukidashi_ = -1;

        public static int tresureFukidashiFrame_ = 0;

        /// <summary>
        /// Six current gauge values, followed below by six old_ copies of the same names. None has
        /// an initializer, so all twelve start at zero.
        /// </summary>
        public static int recipeKyoukaGaugeVolume_;

        public static int recipeKyoukaGaugeTaste_;

        public static int recipeKyoukaGaugeFlavor_;

        public static int recipeKyoukaGaugeSweet_;

        public static int recipeKyoukaGaugeTex_;

        public static int recipeKyoukaGaugeTemper_;

        public static int old_recipeKyoukaGaugeVolume_;

        public static int old_recipeKyoukaGaugeTaste_;

        public static int old_recipeKyoukaGaugeFlavor_;

        public static int old_recipeKyoukaGaugeSweet_;

        public static int old_recipeKyoukaGaugeTex_;

        public static int old_recipeKyoukaGaugeTemper_;

        public static int old_tempRest = 0;

        public static int kyoukaEffectFrame_;

        /// <summary>
        /// Three arrays of length 3. pointReward_ starts at 1, 3, 5, while the other two start as
        /// zeros.
        /// </summary>
        public static int[] needMakePoint = new int[3];
        public static int[] needPoint = new int[3];
        public static int[] pointReward_ = new int[3] { 1, 3, 5 };

        /// <summary>
        /// Five parallel arrays of 30 slots. A given index in each belongs to the same explosion,
        /// and the X and Y positions are doubles so movement can keep fractions.
        /// </summary>
        public static int[] effExplode_ = new int[30];
        public static int[] effExplodeFrame_ = new int[30];
        public static double[] effExplodeX_ = new double[30];
        public static double[] effExplodeY_ = new double[30];
        public static int[] effExplodeDir_ = new int[30];
        /// <summary>
        /// These are mutable doubles. HALF is half of ONE, and ROOT_3 is about the square root of 3
        /// times ONE, so scaling ONE means scaling the other two to keep them in step.
        /// </summary>
        public static double ONE = 1.4285714285714286;
        public static double HALF = 0.7142857142857143;
        public static double ROOT_3 = 2.4743582857142856;
        /// <summary>
        /// Five arrays of four ints each, all zero at start.
        /// </summary>
        public static int[] slotItem1_ = new int[4];
        public static int[] slotItem2_ = new int[4];
        public static int[] slotItem3_ = new int[4];

        public static int[] slotItem4_ = new int[4];

        public static int[] slotItem5_ = new int[4];
        /// <summary>
        /// The stop and start-allowed flags start false. The spelling Availbale is part of their
        /// names and must be used as written.
        /// </summary>
        public static bool slotStop_ = false;

        public static int slotStartFrame_ = 0;
        public static int slotStopFrame_ = 0;
        public static bool slotStopAvailbale_ = false;

        public static bool slotStartAvailbale_ = false;
        public static int slotStopType_ = 0;
        /// <summary>
        /// Starts at -1, while the other slot frame counters start at zero.
        /// </summary>
        public static int slotResultFrame_ = -1;

        public static int slotRank_ = 0;

        public static int dontRankUpCount = 0;

        public static bool adjustEstimateScroll_ = true;

        public static string thisSlotGetInteriorName_ = string.Empty;

        public static bool slotStopPlus_ = false;

        public static bool slotStopMinus_ = false;

        public static double tempStopSpeed_ = 0.0;

        public static int tempScroll_ = 0;

        public static int estimateSlotStopScroll_ = 0;

        /// <summary>
        /// Three Character objects, each built with argument 0 when the class loads and shared by
        /// every user.
        /// </summary>
        internal static Character tempMC = new Character(0);
        internal static Character tempMC2 = new Character(0);
        internal static Character tempMC3 = new Character(0);

        /// <summary>
        /// Seven parallel two-entry arrays, from campVer through campEndDay. Entry i of each array
        /// belongs to the same campaign, so a new campaign must be added at the same position in
        /// all seven.
        /// </summary>
        public static int[] campVer = new int[]
        { 2, 3 };
        public static int[] campStartYear = new int[]
        { 2013, 2013 };

        public static int[] campStartMonth = new int[]
        { 10, 11 };

        public static int[] campStartDay = new int[]
        { 28, 9 };
        public static int[] campEndYear = new int[]
        { 2013, 2013 };

        public static int[] campEndMonth = new int[]
        {
            11, 11
        };
        public static int[] campEndDay = new int[]
        { 4, 13 };
        /// <summary>
        /// No initializer, so both start at zero.
        /// </summary>
        public static int camp_end_month;
        public static int camp_end_day;

        /// <summary>
        /// Starts at -1, unlike the zero-initialized campaign fields above it.
        /// </summary>
        public static int nowCampWeek = -1;
    }
}
