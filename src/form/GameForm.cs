
/*
 * Holds the numeric codes, thresholds, screen coordinates, menu labels and shared fields used by
 * the game's main form, which is declared partial so the rest of the class lives in other files.
 * There are no methods here, only state and constants. Most constants are grouped into small code
 * tables, and several tables end with an _ALL entry equal to the count of the codes before it.
 * Static fields are shared by every GameForm instance, while instance fields belong to one form.
 * Public const values are copied into any code that reads them at build time, so changing one
 * means rebuilding every assembly that uses it.
 */
namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Static, so every GameForm instance works with the same main.AppData reference rather
        /// than one per form.
        /// </summary>
        static main.AppData apdat_;
        /// <summary>
        /// Experience thresholds for eleven levels, indexed 0 to 10 like PRODUCTION_0 to
        /// PRODUCTION_10 below. They rise strictly from 500 to 2,550,000, and even the largest is
        /// far below int.MaxValue (2,147,483,647).
        /// </summary>
        public const int PRODUCTION_0_NEED_EXP = 500;
        public const int PRODUCTION_1_NEED_EXP = 1500;
        public const int PRODUCTION_2_NEED_EXP = 2000;
        public const int PRODUCTION_3_NEED_EXP = 7000;
        public const int PRODUCTION_4_NEED_EXP = 14000;
        public const int PRODUCTION_5_NEED_EXP = 35000;
        public const int PRODUCTION_6_NEED_EXP = 80000;
        public const int PRODUCTION_7_NEED_EXP = 240000;
        public const int PRODUCTION_8_NEED_EXP = 610000;
        public const int PRODUCTION_9_NEED_EXP = 1000000;
        public const int PRODUCTION_10_NEED_EXP = 2550000;

#region カーソルタイマー
	/// <summary>
	/// The fields in this region are per-instance counters and saved values. offMoney_ is a long
	/// while its neighbours are int, so it can hold amounts above 2,147,483,647 that an int field
	/// could not.
	/// </summary>
	const int CURSOR_HIDE_WAIT = 30;
	int cursorPressCnt_;
	int cursorHideWait_;
	int offYear_;
	int offMonth_;
	int offHour_;
	int offMinute_;
	long offMoney_;
	int offSeason_;
#endregion

       private SubForm dialog_;
       private SubForm menu_;
       private bool updateTopBar_;

       // 通常画面
       public const int STATE_MAIN = 0;

       /// <summary>
       /// Screen state codes run contiguously from STATE_MAIN = 0 to STATE_PREPARE = 4, with no
       /// gaps.
       /// </summary>
       public const int STATE_SET_SWEETS = 1;

       public const int STATE_INFO_VIEW = 2;

       public const int STATE_SELECT_SHELF = 3;

       // ゲーム開始時準備画面
       public const int STATE_PREPARE = 4;

       /// <summary>
       /// Holds the current screen state. As a plain int it accepts any value, so whatever assigns
       /// it must use one of the STATE_* codes above.
       /// </summary>
       public int state_;

       /// <summary>
       /// Origin offset of the game view, shifted down 24 pixels with no horizontal shift.
       /// </summary>
       public const int VIEW_X = 0;
       public const int VIEW_Y = 24;

       /// <summary>
       /// Both fields are static, so the offscreen buffer and its reset flag are shared across all
       /// forms rather than held per instance.
       /// </summary>
       public static kairo.unity.graphics.Offscreen offGameScreen_;
       static bool resetOffscreen_;

       public static bool autoSave_;

       // お出かけ制限
       public const int MOVE_PLACE_1_AVAIL_LV = 1;
       /// <summary>
       /// Unlock levels for the eleven places rise strictly: 1, 3, 5, 9, 16, 21, 25, 29, 36, 41,
       /// 48. Keep that order when changing one, so a later place never unlocks before an earlier
       /// one.
       /// </summary>
       public const int MOVE_PLACE_2_AVAIL_LV = 3;
       public const int MOVE_PLACE_3_AVAIL_LV = 5;
       public const int MOVE_PLACE_4_AVAIL_LV = 9;
       public const int MOVE_PLACE_5_AVAIL_LV = 16;
       public const int MOVE_PLACE_6_AVAIL_LV = 21;
       public const int MOVE_PLACE_7_AVAIL_LV = 25;
       public const int MOVE_PLACE_8_AVAIL_LV = 29;
       public const int MOVE_PLACE_9_AVAIL_LV = 36;
       public const int MOVE_PLACE_10_AVAIL_LV = 41;
       public const int MOVE_PLACE_11_AVAIL_LV = 48;
       /// <summary>
       /// The five time options unlock at levels 1, 2, 6, 12 and 19, also in strictly rising order.
       /// </summary>
       public const int MOVE_TIME_1_AVAIL_LV = 1;
       public const int MOVE_TIME_2_AVAIL_LV = 2;
       public const int MOVE_TIME_3_AVAIL_LV = 6;
       public const int MOVE_TIME_4_AVAIL_LV = 12;
       public const int MOVE_TIME_5_AVAIL_LV = 19;
       /// <summary>
       /// The eight plan options unlock at levels 1, 4, 10, 17, 23, 30, 38 and 46, again strictly
       /// rising.
       /// </summary>
       public const int MOVE_PLAN_1_AVAIL_LV = 1;
       public const int MOVE_PLAN_2_AVAIL_LV = 4;
       public const int MOVE_PLAN_3_AVAIL_LV = 10;
       public const int MOVE_PLAN_4_AVAIL_LV = 17;
       public const int MOVE_PLAN_5_AVAIL_LV = 23;
       public const int MOVE_PLAN_6_AVAIL_LV = 30;
       public const int MOVE_PLAN_7_AVAIL_LV = 38;
       public const int MOVE_PLAN_8_AVAIL_LV = 46;
       
	public const int SUGOROKU_OFF_Y = 30;
       /// <summary>
       /// RECIPE_ALL = 96 is exactly eight times MAX_RECIPE_AMOUNT = 12.
       /// </summary>
       public const int MAX_RECIPE_AMOUNT = 12;
       public const int RECIPE_ALL = 96;

       public const int BOTTOM_DATA_MODE_MENU = 0;
       public const int BOTTOM_DATA_MODE_EIGYOU = 1;
       public const int BOTTOM_DATA_MODE_NOTHING = 2;
       public const int BOTTOM_DATA_MODE_ALL = 2;
       public const int ADD_CHARACTER_AMOUNT = 14;

       public const int MOVE_INFO_HEIGHT = 18;

       // 自動出現
       public const int CONCOUR_NEWS_WAIT = 100;

       /// <summary>
       /// Delay codes run 0 to 17 without gaps, and DELAY_ALL = 18 is their count. They are a
       /// separate number space from the FLAG_* indices.
       /// </summary>
       public const int DELAY_CONCOUR_WIN = 0;
       public const int DELAY_CONCOUR_LOSE = 1;
       public const int DELAY_TREND_BIMYOU = 2;
       public const int DELAY_MEDAL_INFO = 3;
       public const int DELAY_JELLY = 4;
       public const int DELAY_AURA = 5;
       public const int DELAY_ADD_INVEST = 6;
       public const int DELAY_CONCOUR_WIN_3 = 7;
       public const int DELAY_CONCOUR_WIN_51 = 8;
       public const int DELAY_MAKE_KAIRO = 9;
       public const int DELAY_MAKE_WAIRO = 10;
       public const int DELAY_EMPLOY_RIVAL = 11;
       public const int DELAY_ADD_FINAL_CONCOUR = 12;

	/// <summary>
	/// These five codes (13 to 17) pair by name with FLAG_MAKE_C to FLAG_MAKE_SSS, but those flags
	/// are 71 to 75, so a DELAY_* code must never be used where a FLAG_* index is expected.
	/// </summary>
	public const int DELAY_MAKE_C = 13;
	public const int DELAY_MAKE_A = 14;
	public const int DELAY_MAKE_AAA = 15;
	public const int DELAY_MAKE_S = 16;
	public const int DELAY_MAKE_SSS = 17;
       public const int DELAY_ALL = 18;
       public int pushCommand_Mochi;
       public int pushCommand_Customer;
       public int pushCommand_Coffee;
       public int pushCommand_Charge;

       public int debugCursorNow_;
       public bool doorCloseFlag_;

       public int charaAppearCount_;

       public int mainPage_;
       public bool shelfOverWrite_;

	/// <summary>
	/// Flag indices run contiguously from 0 to 167, and FLAG_ALL = 168 below is their count. Every
	/// index in the range is taken exactly once, including the entries further down whose names
	/// lack the FLAG_ prefix.
	/// </summary>
	public const int FLAG_LOOK_CLERK_LIST = 0;
	public const int FLAG_SHELF_OKASHI_LESS = 1;
	public const int FLAG_LARGE_GET = 2;
	public const int FLAG_FIRST_MAKE = 3;
	public const int FLAG_FIRST_COMMAND = 4;
	public const int FLAG_FIRST_MONEY_MINUS = 5;
	public const int FLAG_FIRST_HAVE_RECIPE = 6;
	public const int FLAG_EMPLOYEE_TUT = 7;
	public const int FLAG_FIRST_ADD_PRODUCTION = 8;
	public const int FLAG_MEDAL_HAVE_MANY = 9;
	public const int FLAG_FIRST_RARE_DOUGH = 10;
	public const int FLAG_STILL_SET_NORMAL_SHELF = 11;
	public const int FLAG_CUSTOMER_LIKE_TUT = 12;
	public const int FLAG_FIRST_INTEREST_UP = 13;
	public const int FLAG_ADD_SHOP_HIGH_EDUCATE = 14;
	public const int FLAG_TREND_BASE_DISCOVER = 15; // trend_base_flag[8]
	public const int FLAG_FIRST_SELECT_CONCOUR = 16;
	public const int FLAG_CONCOUR_AVAILABLE = 17;
	public const int FLAG_FIRST_CUSTOMER_LVUP = 18;
	public const int FLAG_FIRST_HAVE_MANUAL = 19;
	public const int FLAG_FIRST_CONCOUR_WIN = 20;
	public const int FLAG_FIRST_CONCOUR_LOSE = 21;
	/// <summary>
	/// Twenty-four entries (22 to 45) share the flag numbering even though they use a
	/// DISCOVER_PROG_ prefix. Renumbering them would move every later flag's slot.
	/// </summary>
	public const int DISCOVER_PROG_SHORT = 22;
	public const int DISCOVER_PROG_CHOCOLAT = 23;
	public const int DISCOVER_PROG_R_CHEEZE = 24;
	public const int DISCOVER_PROG_ZAHHA = 25;
	public const int DISCOVER_PROG_GRANITE = 26;
	public const int DISCOVER_PROG_NOER = 27;
	public const int DISCOVER_PROG_PDING = 28;
	public const int DISCOVER_PROG_3DAN = 29;
	public const int DISCOVER_PROG_PUFF = 30;
	public const int DISCOVER_PROG_B_PDING = 31;
	public const int DISCOVER_PROG_KAIRO = 32;
	public const int DISCOVER_PROG_PANNA = 33;
	public const int DISCOVER_PROG_BABAROA = 34;
	public const int DISCOVER_PROG_MILLEFILLE = 35;
	public const int DISCOVER_PROG_DONUT = 36;
	public const int DISCOVER_PROG_BAUMU = 37;
	public const int DISCOVER_PROG_WAIRO = 38;
       public const int DISCOVER_PROG_J_PAFE = 39;
       public const int DISCOVER_PROG_M_TOWER = 40;
       public const int DISCOVER_PROG_TARUTO = 41;
       public const int DISCOVER_PROG_WAFFLE = 42;
       public const int DISCOVER_PROG_ROLE = 43;
       public const int DISCOVER_PROG_VANILLA = 44;
       public const int DISCOVER_PROG_TIRAMISU = 45;

	public const int FLAG_OKASHI_BIMYOU = 46; // trend_decide_flag_
	public const int FLAG_FIRST_EVOLVED = 47;
	public const int FLAG_FUN_LETTER_1 = 48;
	public const int FLAG_MEDAL_INFO = 49;
	public const int FLAG_JELLY = 50;
	/// <summary>
	/// CONCOUR_REGIST, FIRST_AURA, FIRST_ADD_INVEST, FIRST_ROLE_CHANGE and SHOP_ADD_RECIPE (51 to
	/// 57) are flag indices despite having no FLAG_ prefix.
	/// </summary>
	public const int CONCOUR_REGIST = 51;
	public const int FIRST_AURA = 52;
	public const int FIRST_ADD_INVEST = 53;
	public const int FIRST_ROLE_CHANGE = 54;
	public const int FLAG_SET_OKASHI = 55;
	public const int FLAG_LOSE_AND_ORG_100 = 56;
	public const int SHOP_ADD_RECIPE = 57;
	public const int FLAG_ADD_CLERK_16 = 58;
	public const int FLAG_CONCOUR_WIN_3 = 59;
	public const int FLAG_CONCOUR_WIN_51 = 60;
	public const int FLAG_MAKE_KAIRO = 61;
	public const int FLAG_MAKE_WAIRO = 62;
	public const int FLAG_SET_ALL_SHELF = 63;
	public const int FLAG_HISYOKO_INVEST = 64;
	public const int FLAG_FIRST_RESULT_TRESURE = 65;
	public const int FLAG_AWARD_FIRST = 66;
	public const int FLAG_ADD_SHOP_SUPER_BOOST_SKILL = 67;
	public const int FLAG_LAST_CONCOUR_FLAG = 68;
	public const int FLAG_ADD_KAIZOU_EX = 69;
	public const int FLAG_ADD_KOKOROE = 70;

	/// <summary>
	/// The same five grades appear as DELAY_MAKE_* (13 to 17). These are their flag-index
	/// counterparts, at 71 to 75.
	/// </summary>
	public const int FLAG_MAKE_C = 71;
	public const int FLAG_MAKE_A = 72;
	public const int FLAG_MAKE_AAA = 73;
	public const int FLAG_MAKE_S = 74;
	public const int FLAG_MAKE_SSS = 75;

       public const int FLAG_FIRST_HAVE_MOVE_TRACK = 76;
       public const int FLAG_DENDOU_APPEAR = 77;
       public const int FLAG_REFORM_AVAILABLE = 78;
       public const int FLAG_ITEM_TO_CLERK_AVAILABLE = 79;
       public const int FLAG_LABO_FIRST = 80;
       public const int FLAG_ADD_LIMIT_9999 = 81;
       public const int FLAG_ADD_LIMIT_99999 = 82;
       public const int FLAG_LABO_AVAILABLE = 83;

       /// <summary>
       /// Twenty-two indices (84 to 105) form eleven pairs, one _1/_2 pair per place name. Eleven
       /// is also the number of MOVE_PLACE_*_AVAIL_LV entries.
       /// </summary>
       public const int FLAG_ACHIEVE_PARK_1 = 84;
       public const int FLAG_ACHIEVE_PARK_2 = 85;
       public const int FLAG_ACHIEVE_SUPER_1 = 86;
       public const int FLAG_ACHIEVE_SUPER_2 = 87;
       public const int FLAG_ACHIEVE_ELE_SCHOOL_1 = 88;
       public const int FLAG_ACHIEVE_ELE_SCHOOL_2 = 89;
       public const int FLAG_ACHIEVE_MALL_1 = 90;
       public const int FLAG_ACHIEVE_MALL_2 = 91;
       public const int FLAG_ACHIEVE_GAMECENTER_1 = 92;
       public const int FLAG_ACHIEVE_GAMECENTER_2 = 93;
       public const int FLAG_ACHIEVE_OFFICE_TOWN_1 = 94;
       public const int FLAG_ACHIEVE_OFFICE_TOWN_2 = 95;
       public const int FLAG_ACHIEVE_UNIVERSITY_1 = 96;
       public const int FLAG_ACHIEVE_UNIVERSITY_2 = 97;
       public const int FLAG_ACHIEVE_EVENTSITE_1 = 98;
       public const int FLAG_ACHIEVE_EVENTSITE_2 = 99;
       public const int FLAG_ACHIEVE_RESIDENTIAL_1 = 100;
       public const int FLAG_ACHIEVE_RESIDENTIAL_2 = 101;
       public const int FLAG_ACHIEVE_LUXURY_1 = 102;
       public const int FLAG_ACHIEVE_LUXURY_2 = 103;
       public const int FLAG_ACHIEVE_SPACE_1 = 104;
       public const int FLAG_ACHIEVE_SPACE_2 = 105;

       public const int FLAG_TUT_SELECT_MOVE_TIME = 106;
       public const int FLAG_TUT_SELECT_MOVE_PLACE = 107;
       public const int FLAG_TUT_SELECT_MOVE_PLAN = 108;
       public const int FLAG_TUT_SELECT_MOVE_EQUIP = 109;
       public const int FLAG_TUT_SELECT_MOVE_SWEETS = 110;

       public const int FLAG_USE_ITEM_AVAILABLE = 111;
       
       public const int FLAG_MAKING_SUSPEND = 112;
      
       public const int FLAG_GET_LOGIN_SPECIAL_DAY = 113;
       public const int FLAG_SELECT_MAKE_FIRST = 114;
       public const int FLAG_FIRST_HEAL_MAKEPOINT = 115;
       public const int FLAG_EMPLOY_AND_FULL_CLERK = 116;
       public const int FLAG_FIRST_SEE_LOG = 117;
       public const int FLAG_FIRST_DENDOU = 118;
       public const int FLAG_FIRST_RECIPE_SELL = 119;
       public const int FLAG_FIRST_MOVE_SELL_MENU = 120;
       public const int FLAG_FIRST_ITEM_TO_MATERIAL = 121;
       public const int FLAG_FIRST_ITEM_TO_CLERK = 122;
       public const int FLAG_MOVE_SELL_FIRST_SUCCESS = 123;
       public const int FLAG_FIRST_GATYA_RANKUP = 124;
       public const int FLAG_ADD_CONCOUR_8 = 125;
       public const int FLAG_ADD_CONCOUR_9 = 126;
       public const int FLAG_ADD_CONCOUR_10 = 127;
       public const int FLAG_ADD_CONCOUR_11 = 128;
       public const int FLAG_FIRST_OPEN_COMPOSITION = 129;
       public const int FLAG_FIRST_MONEY_MINUS_2 = 130;
       public const int FLAG_GYOUSYOU_NEWS_1 = 131;
       public const int FLAG_GYOUSYOU_NEWS_2 = 132;
       public const int FLAG_GYOUSYOU_NEWS_3 = 133;
       public const int FLAG_GYOUSYOU_NEWS_4 = 134;
       public const int FLAG_DENDOU_NEWS = 135;
       public const int FLAG_GYOUSYOU_NEWS_5 = 136;
       public const int FLAG_FIRST_MOVESELL_FAILED = 137;
       public const int FLAG_FIRST_CONTRACT_PRODUCT_4 = 138;
       public const int FLAG_FIRST_AUTO_ITEM = 139;

       public const int FLAG_FIRST_STOP_JP = 140;
       public const int FLAG_FIRST_BECOME_JP = 141;

       public const int FLAG_FIRST_RARE_GATYA_FREE = 142;
       public const int FLAG_ITEM_COMPOSITION_AVAILABLE = 143;
       public const int FLAG_GATYA_AVAILABLE = 144;

       public const int FLAG_DENDOU_SUSPEND = 145;
       public const int FLAG_ADD_SHOP_FRIEND_USE = 146;
       public const int FLAG_FIRST_RARE_GATYA = 147;
       public const int FLAG_FIRST_SP_GATYA = 148;
       public const int FLAG_CHARA_MAKE = 149;
       public const int FLAG_FIRST_OPEN_GYOUSYOU = 150;
       public const int FLAG_GYOUSYOU_GET_EVENT = 151;
       public const int FLAG_GYOUSYOU_GET_POINT_TO_MEDAL = 152;
       public const int FLAG_FIRST_DECIDE_OSUSUME = 153;
       public const int FLAG_FIRST_OSUSUME_MENU = 154;
       public const int FLAG_EQUIP_AMOUNT_LIMIT = 155;
       public const int FLAG_FIRST_FRIEND_SHOP = 156;

       public const int FLAG_CHECK_NEW_GATYA = 157;

       /// <summary>
       /// Nine indices, 158 to 166, are reserved under the FLAG_YOBI_ names, and FLAG_TUTORIAL
       /// comes right after them at 167.
       /// </summary>
       public const int FLAG_YOBI_13 = 158;
       public const int FLAG_YOBI_14 = 159;
       public const int FLAG_YOBI_15 = 160;
       public const int FLAG_YOBI_16 = 161;
       public const int FLAG_YOBI_17 = 162;
       public const int FLAG_YOBI_18 = 163;
       public const int FLAG_YOBI_19 = 164;
       public const int FLAG_YOBI_20 = 165;
       public const int FLAG_YOBI_21 = 166;

       public const int FLAG_TUTORIAL = 167;
       /// <summary>
       /// Equals the count of indices 0 to 167. If it is used to size flag storage, any new index
       /// at 168 or above also requires raising this value.
       /// </summary>
       public const int FLAG_ALL = 168;

        // rare_effect_は-40〜260まで　3つに分割
        public const int RARE_ADJUST_1 = -39;
        /// <summary>
        /// All three values lie inside the -40 to 260 range given by LIMIT_LEFT and LIMIT_RIGHT and
        /// rise in order. They sit 1, 4 and 19 above the left limit.
        /// </summary>
        public const int RARE_ADJUST_2 = -36;
        public const int RARE_ADJUST_3 = -21;

        /// <summary>
        /// The two limits span 300 units, from -40 to 260.
        /// </summary>
        public const int LIMIT_RIGHT = 260;
        public const int LIMIT_LEFT = -40;

        public int reformNotTouchFrame_;

        /// <summary>
        /// These three codes are not contiguous (0, 1, 7), so the values 2 to 6 do not belong to
        /// this set.
        /// </summary>
        public const int NEW_RECIPE_NOT_FIND = 0;
        public const int NEW_RECIPE_FINAL = 1;
        public const int NEW_RECIPE_FIND = 7;

        /// <summary>
        /// Reward kinds use 1 to 9, with -1 for random. Zero is not a reward code.
        /// </summary>
        public const int REWARD_MATERIAL = 1;
        public const int REWARD_MEDAL = 2;
        public const int REWARD_MONEY = 3;
        public const int REWARD_INVEST = 4;
        public const int REWARD_SHELF = 5;
        public const int REWARD_CONCOUR = 6;
        public const int REWARD_CLERK = 7;
        public const int REWARD_SHOP = 8;
        public const int REWARD_SUGAR_POINT = 9;
        public const int REWARD_RANDOM = -1;
        public const int CHARGE_DIVIDE = 3;

        public const int ZURE_EXPAND_Y = 12;

        // kai0-3座標仮置き
        public const int OVEN0_X = 59;
        /// <summary>
        /// Oven x positions step by 32 pixels (59, 91, 123, 155) on a shared y of 62.
        /// </summary>
        public const int OVEN1_X = 91;
        public const int OVEN2_X = 123;
        public const int OVEN3_X = 155;
        public const int OVEN0_Y = 62;
        public const int OVEN1_Y = 62;
        public const int OVEN2_Y = 62;
        public const int OVEN3_Y = 62;
        /// <summary>
        /// The dough position is one 32-pixel step left of oven 0 (59 - 32 = 27), on the same row y
        /// = 62.
        /// </summary>
        public const int DOUGH_X = 27;
        public const int DOUGH_Y = 62;

        public const int SWEET_INIT_LOOP = 40;

        public const int TEMP_ZURE_Y = -18;

        /// <summary>
        /// Nine trend aspects, numbered 0 to 8 with no gaps.
        /// </summary>
        public const int TREND_WAYOU = 0;
        public const int TREND_SWEET = 1;
        public const int TREND_CALORY = 2;
        public const int TREND_COLOR = 3;
        public const int TREND_TYPE = 4;
        public const int TREND_TEMPER = 5;
        public const int TREND_APPEAR = 6;
        public const int TREND_TASTE = 7;
        public const int TREND_SCENT = 8;

        /// <summary>
        /// Frame counts for timed animations. The full-open count of 10 is half the door count of
        /// 20.
        /// </summary>
        public const int AUTO_DOOR_FRAME_MAX = 20;
        public const int AUTO_DOOR_FULL_FRAME_MAX = 10;
        public const int DRAW_SHUTTER_FRAME_MAX = 100;

        public const int MAINPAGE_SHOP = 0; // 0
        public const int MAINPAGE_CUSTOMER = 1; // 1
        public const int MAINPAGE_OKASHI = 2; // 2

        /// <summary>
        /// Genre codes 1 to 24 form six groups of four (M_1, M_2, L_1, L_2), one group per kind.
        /// GENRE_ALL = 25 counts GENRE_NOTHING = 0 as well.
        /// </summary>
        public const int GENRE_NOTHING = 0;
        public const int GENRE_PDING_M_1 = 1;
        public const int GENRE_PDING_M_2 = 2;
        public const int GENRE_PDING_L_1 = 3;
        public const int GENRE_PDING_L_2 = 4;
        public const int GENRE_CHOCOLAT_M_1 = 5;
        public const int GENRE_CHOCOLAT_M_2 = 6;
        public const int GENRE_CHOCOLAT_L_1 = 7;
        public const int GENRE_CHOCOLAT_L_2 = 8;
        public const int GENRE_SHORT_M_1 = 9;
        public const int GENRE_SHORT_M_2 = 10;
        public const int GENRE_SHORT_L_1 = 11;
        public const int GENRE_SHORT_L_2 = 12;
        public const int GENRE_DONUT_M_1 = 13;
        public const int GENRE_DONUT_M_2 = 14;
        public const int GENRE_DONUT_L_1 = 15;
        public const int GENRE_DONUT_L_2 = 16;
        public const int GENRE_PUFF_M_1 = 17;
        public const int GENRE_PUFF_M_2 = 18;
        public const int GENRE_PUFF_L_1 = 19;
        public const int GENRE_PUFF_L_2 = 20;
        public const int GENRE_ICE_M_1 = 21;
        public const int GENRE_ICE_M_2 = 22;
        public const int GENRE_ICE_L_1 = 23;
        public const int GENRE_ICE_L_2 = 24;
        public const int GENRE_ALL = 25;
        /// <summary>
        /// 100 lies outside every genre code. RECIPE_ID_NOT_AVAIL below has the same value but is a
        /// separate marker, so do not use one in place of the other.
        /// </summary>
        public const int DONT_HAVE_TABLE = 100;
        public const int CONCOURS_ALL = 24;

        public const int DOUGH_PRODUCT = 50;

        /// <summary>
        /// The first three values are investment states. INVEST_COUNT_START and INVEST_COUNT_END
        /// mark a separate range of 100 values, from 3 to 103, that begins right after INVEST_USED
        /// = 2.
        /// </summary>
        public const int INVEST_ANAVAILABLE = 0;
        public const int INVEST_AVAILABLE = 1;
        public const int INVEST_USED = 2;
        public const int INVEST_COUNT_START = 3;
        public const int INVEST_COUNT_END = 103;

        public const int SALE_TIME_CONCOUR = 800;
        public const int SALE_TIME_HALF_PRICE = 300;
        public const int TIME_COFFEE = 300;
        public const int TIME_PRICE_UP = 300;

        public const int TRESURE_KIND_EVENT = 0;
        public const int TRESURE_KIND_MEDAL = 1;
        public const int TRESURE_KIND_ITEM = 2;
        public const int TRESURE_AMOUNT_MAX = 50;

        /// <summary>
        /// Each clerk id equals its number in the name, for twenty clerks, 1 to 20.
        /// </summary>
        public const int CLERK_NO_1_ID = 1;
        public const int CLERK_NO_2_ID = 2;
        public const int CLERK_NO_3_ID = 3;
        public const int CLERK_NO_4_ID = 4;
        public const int CLERK_NO_5_ID = 5;
        public const int CLERK_NO_6_ID = 6;
        public const int CLERK_NO_7_ID = 7;
        public const int CLERK_NO_8_ID = 8;
        public const int CLERK_NO_9_ID = 9;
        public const int CLERK_NO_10_ID = 10;
        public const int CLERK_NO_11_ID = 11;
        public const int CLERK_NO_12_ID = 12;
        public const int CLERK_NO_13_ID = 13;
        public const int CLERK_NO_14_ID = 14;
        public const int CLERK_NO_15_ID = 15;
        public const int CLERK_NO_16_ID = 16;
        public const int CLERK_NO_17_ID = 17;
        public const int CLERK_NO_18_ID = 18;
        public const int CLERK_NO_19_ID = 19;
        public const int CLERK_NO_20_ID = 20;
        public const int ALL_CHARACTER_AMOUNT = 86;

        /// <summary>
        /// Board cell codes run contiguously from 0 to 30. Plus, minus and multiply cells come in
        /// three strengths, and the JP cells take the highest codes.
        /// </summary>
        public const int SUGOROKU_NOTHING = 0;
        public const int SUGOROKU_MAG_1 = 1;
        public const int SUGOROKU_MAG_2 = 2;
        public const int SUGOROKU_MAG_3 = 3;
        public const int SUGOROKU_PLUS_1 = 4;
        public const int SUGOROKU_PLUS_2 = 5;
        public const int SUGOROKU_PLUS_3 = 6;
        public const int SUGOROKU_MINUS_1 = 7;
        public const int SUGOROKU_MINUS_2 = 8;
        public const int SUGOROKU_MINUS_3 = 9;
        public const int SUGOROKU_HATENA = 10;
        public const int SUGOROKU_START = 11;
        public const int SUGOROKU_DIV_1 = 12;
        public const int SUGOROKU_DIV_2 = 13;
        public const int SUGOROKU_RANDOM_PLUS_1 = 14;
        public const int SUGOROKU_RANDOM_PLUS_2 = 15;
        public const int SUGOROKU_RANDOM_MINUS_1 = 16;
        public const int SUGOROKU_RANDOM_MINUS_2 = 17;
        public const int SUGOROKU_RANDOM_MAG_DIV = 18;
        public const int SUGOROKU_RANDOM_PLUS_MINUS_1 = 19;
        public const int SUGOROKU_RANDOM_PLUS_MINUS_2 = 20;
        public const int SUGOROKU_JP_PLUS_1 = 21;
        public const int SUGOROKU_JP_PLUS_2 = 22;
        public const int SUGOROKU_JP_PLUS_3 = 23;
        public const int SUGOROKU_JP_MASU_1 = 24;
        public const int SUGOROKU_JP_MASU_2 = 25;
        public const int SUGOROKU_JP_MASU_3 = 26;
        public const int SUGOROKU_JP_MASU_4 = 27;
        public const int SUGOROKU_JP_MASU_5 = 28;
        public const int SUGOROKU_JP_MASU_6 = 29;
        public const int SUGOROKU_RANDOM_PLUS_JP = 30;

        /// <summary>
        /// Static, so the current contest id and level are shared by all forms and start at 0.
        /// </summary>
        public static int nowConcourId_ = 0;
        public static int nowConcourLv_ = 0;

        public static int selectShelf_ = 0; // 0-4

        // frame
        public static int frame_;

        // new表示用
        public static int frameDrawNew_;

        // イベントキャラ
        public static int shopPopChild_man_;
        /// <summary>
        /// Six static counters, split by age group and gender, shared by every form instance.
        /// </summary>
        public static int shopPopChild_woman_;
        public static int shopPopYoung_man_;
        public static int shopPopYoung_woman_;
        public static int shopPopElder_man_;
        public static int shopPopElder_woman_;

        // 月間売上
        public int drawMonthlySalesFrame_;
        /// <summary>
        /// Frame count for the sales-info display. The instance counter above it is kept separately
        /// for each form.
        /// </summary>
        public const int DRAW_SALES_INFO_FRAME = 35;

        /// <summary>
        /// Upper limits for the ambient animation groups. Three of the groups allow 20 and the
        /// TYOUTYO group allows 10.
        /// </summary>
        public const int BLOSSOM_LIMIT = 20;
        public const int TYOUTYO_LIMIT = 10;
        public const int VAR_PASS_LIMIT = 20;
        public const int SUZUME_LIMIT = 20;

        // ランキング
        public static int rankingNow_;

        /// <summary>
        /// Constant of 160 for the weekly bonus display. Its unit is not stated here.
        /// </summary>
        public const int SHOW_WEEKLY_BONUS = 160;

        // 殿堂おまめ
        public bool kumaPopShow_;
        public int kumaPopMove_;

        // 殿堂改造
        public int beforeReformSelect_;

        // 現金・同時評価用エフェクト
        public const int EFFECT_USE_MONEY = 0;
        /// <summary>
        /// Effect codes 0 and 1 pair with their own frame lengths: a 30-frame effect and a 50-frame
        /// effect.
        /// </summary>
        public const int EFFECT_SATISFACTION = 1;
        public const int EFFECT_USE_MONEY_FRAME = 30;
        public const int EFFECT_SATISFACTION_FRAME = 50;

        internal int drawExplodeFrame_;
        internal int temp_loop;

        public const int RECIPE_ID_NOT_AVAIL = 100;

        /// <summary>
        /// Satisfaction gauge codes run 0 to 6, with four base codes followed by three effect
        /// codes.
        /// </summary>
        public const int SATIS_GAUGE_BASE_1 = 0;
        public const int SATIS_GAUGE_BASE_2 = 1;
        public const int SATIS_GAUGE_BASE_3 = 2;
        public const int SATIS_GAUGE_BASE_4 = 3;
        public const int SATIS_GAUGE_EFFECT_1 = 4;
        public const int SATIS_GAUGE_EFFECT_2 = 5;
        public const int SATIS_GAUGE_EFFECT_3 = 6;

        /// <summary>
        /// These colour codes use 1, 2, 3 and 5. The value 4 is not part of this set.
        /// </summary>
        public const int TREND_GAUGE_COLOR_BLUE = 1;
        public const int TREND_GAUGE_COLOR_YELLOW = 2;
        public const int TREND_GAUGE_COLOR_GREEN = 3;
        public const int TREND_GAUGE_COLOR_RED = 5;

        public const int JPEFFECT_LIMIT = 20;
        public const int JPEFFECT_LIFE = 20;

        /// <summary>
        /// Eleven production codes, 0 to 10, with PRODUCTION_ALL = 11 as their count. They match
        /// the eleven NEED_EXP thresholds at the top.
        /// </summary>
        public const int PRODUCTION_0 = 0;
        public const int PRODUCTION_1 = 1;
        public const int PRODUCTION_2 = 2;
        public const int PRODUCTION_3 = 3;
        public const int PRODUCTION_4 = 4;
        public const int PRODUCTION_5 = 5;
        public const int PRODUCTION_6 = 6;
        public const int PRODUCTION_7 = 7;
        public const int PRODUCTION_8 = 8;
        public const int PRODUCTION_9 = 9;
        public const int PRODUCTION_10 = 10;
        public const int PRODUCTION_ALL = 11;

        public const int BONUS_APPEARANCE = 0;
        public const int BONUS_TASTE = 1;
        public const int BONUS_FLAVOR = 2;

        /// <summary>
        /// Each level multiplier is the previous one times a rising factor: 1.1, then 1.2, 1.2,
        /// 1.3, 1.3, 1.4, 1.5, 1.6 and 1.7. For example, 1.32 × 1.2 = 1.584 and 8.9945856 × 1.7 =
        /// 15.290795520. The long decimals are those products as they come out in double precision.
        /// </summary>
        public const double PRODUCTION_LV_1_MAG = 1.0f;
        /// <summary>
        /// The level 1 value is written as a float literal, but 1.0 is exact in both float and
        /// double, so widening it loses nothing.
        /// </summary>
        public const double PRODUCTION_LV_2_MAG = 1.1;
        public const double PRODUCTION_LV_3_MAG = 1.32;
        public const double PRODUCTION_LV_4_MAG = 1.584;
        public const double PRODUCTION_LV_5_MAG = 2.0592;
        public const double PRODUCTION_LV_6_MAG = 2.6769600000000002;
        public const double PRODUCTION_LV_7_MAG = 3.747744;
        public const double PRODUCTION_LV_8_MAG = 5.6216159999999995;
        public const double PRODUCTION_LV_9_MAG = 8.994585599999999;
        public const double PRODUCTION_LV_10_MAG = 15.290795519999998;

        /// <summary>
        /// Event codes 0 to 4, with 0 meaning no event.
        /// </summary>
        public const int EVENT_NOTHING = 0;
        public const int EVENT_COFFEE = 1;
        public const int EVENT_JUICE = 2;
        public const int EVENT_SELL_RECIPE = 3;
        public const int EVENT_EAT_RECIPE = 4;

        /// <summary>
        /// Four command codes, 0 to 3. There are also four public pushCommand_ fields, one named
        /// for each command.
        /// </summary>
        public const int COMMAND_RARE_MOCHI = 0;
        public const int COMMAND_YOBIKOMI = 1;
        public const int COMMAND_CHARGE = 2;
        public const int COMMAND_COFFEE = 3;

        internal int nowBandNumber;

        /// <summary>
        /// TYOUTYO_DIR_* and JPEFFECT_DIR_* use the same four values, and both share a default of
        /// 192. The colour codes of the two groups also match, at 0 and 1.
        /// </summary>
        public const int TYOUTYO_DIR_LEFT = 0;
        public const int TYOUTYO_DIR_RIGHT = 1;
        public const int TYOUTYO_DIR_LEFT_CHANGED = 2;
        public const int TYOUTYO_DIR_RIGHT_CHANGED = 3;
        public const int TYOUTYO_DEF_F = 192;

        public const int TYOUTYO_COLOR_YELLOW = 0;
        public const int TYOUTYO_COLOR_WHITE = 1;

        /// <summary>
        /// Direction codes (0 and 1) and kind codes (0 to 6) overlap numerically. Several kinds
        /// also name their own facing, so a kind value alone is not enough to tell a direction
        /// code.
        /// </summary>
        public const int VAR_PASS_DIR_LEFT = 0;
        public const int VAR_PASS_DIR_RIGHT = 1;
        public const int VAR_PASS_KIND_CAT_RIGHT = 0;
        public const int VAR_PASS_KIND_TRACK = 1;
        public const int VAR_PASS_KIND_DOG_RIGHT = 2;
        public const int VAR_PASS_KIND_DUCK_RIGHT = 3;
        public const int VAR_PASS_KIND_CAT_LEFT = 4;
        public const int VAR_PASS_KIND_DOG_LEFT = 5;
        public const int VAR_PASS_KIND_DUCK_LEFT = 6;

        /// <summary>
        /// Action codes step by four (0, 4, 8, 12) and direction codes are 0 and 2. An action plus
        /// a direction therefore never reaches the next action's value; for example,
        /// SUZUME_ACT_MOVE + SUZUME_DIR_LEFT = 10, still below 12.
        /// </summary>
        public const int SUZUME_ACT_FLY = 0;
        public const int SUZUME_ACT_TUIBAMU = 4;
        public const int SUZUME_ACT_MOVE = 8;
        public const int SUZUME_ACT_FLYAWAY = 12;

        public const int SUZUME_DIR_RIGHT = 0;
        public const int SUZUME_DIR_LEFT = 2;

        /// <summary>
        /// Default starting values: stamina is 100, level is 1, and the remaining three start at 0.
        /// </summary>
        public const int MOVE_SALES_STAMINA_DEFAULT = 100;
        public const int MOVE_SALES_SALES_LV_DEFAULT = 1;
        public const int MOVE_SALES_CHARM_DEFAULT = 0;
        public const int MOVE_SALES_KUTIKOMI_DEFAULT = 0;
        public const int MOVE_SALES_URIAGE_DEFAULT = 0;

        /// <summary>
        /// Levels at which 3, 4 and 5 slots apply: 1, 14 and 33.
        /// </summary>
        public const int SLOT_3_LEVEL = 1;
        public const int SLOT_4_LEVEL = 14;
        public const int SLOT_5_LEVEL = 33;

        public const int BOTTOM_DATA_HEIGHT = 53;

        internal int menu_x_1;
        internal int menu_y;

        /// <summary>
        /// Menu label text, some of it written in half-width katakana. Any comparison against these
        /// strings must match the exact character widths used here.
        /// </summary>
        public const string MAIN_MENU_OKASHI_MAKE = "菓子創作";
        public const string MAIN_MENU_MATERIAL_INFO = "食材情報";
        public const string MAIN_MENU_CONCOUR = "コンクール";
        public const string MAIN_MENU_DENDOU = "殿堂ﾁｬﾚﾝｼﾞ";
        public const string MAIN_MENU_RECOMMEND = "当店のｵｽｽﾒ";
        public const string MAIN_MENU_CLERK_TRANING = "店員教育２";
        public const string MAIN_MENU_CLERK_DATA = "店員教育";
        public const string MAIN_MENU_INVEST = "経営計画";
        public const string MAIN_MENU_PRODUCTION = "産地変更";
        public const string MAIN_MENU_RECIPE_LABO = "レシピラボ";

        /// <summary>
        /// Labels for the travelling-sales menu group, including one placeholder label.
        /// </summary>
        public const string MAIN_MENU_MOVE_ORDER = "行商に出発";
        public const string MAIN_MENU_MOVE_SALES_LOG = "現在行商中";
        public const string MAIN_MENU_MOVE_PAST_LOG = "過去の結果";
        public const string MAIN_MENU_ITEM_TO_MATERIAL = "食材強化";
        public const string MAIN_MENU_ITEM_TO_CLERK = "店員に使う";
        public const string MAIN_MENU_MOVE_ITEM_COMP = "ｱｲﾃﾑ合成";
        public const string MAIN_MENU_ITEM_NOT_AVAIL = "現在準備中";

        /// <summary>
        /// Labels for the shop menu group.
        /// </summary>
        public const string MAIN_MENU_SHOP_PUMPKIN = "ﾊﾟﾝﾌﾟｷﾝ商会";
        public const string MAIN_MENU_SHOP_WAIRO = "ﾁｹｯﾄｼｮｯﾌﾟ";
        public const string MAIN_MENU_SHOP_GATYA = "ﾊﾟﾃｨくじ";
        public const string MAIN_MENU_TAP_JOY = "無料ﾁｹｯﾄ";

        /// <summary>
        /// Per-instance touch and rectangle fields, kept as internal so that other code in the same
        /// assembly can read them.
        /// </summary>
        internal int testTouchX;
        internal int testTouchY;
        internal int testHumanX;
        internal int testHumanY;
        internal int testHumanW;
        internal int testHumanH;

        /// <summary>
        /// reformFlash_ is a counter field, and REFORM_FLASH_TIME sets its span at 20.
        /// </summary>
        public int reformFlash_;
        public const int REFORM_FLASH_TIME = 20;

        // サイコロ
        public const int SUGOROKU_PLUS_1_VALUE = 1;
        /// <summary>
        /// Plus and minus steps have the same three sizes (1, 5, 10) and are stored as positive
        /// numbers. The MINUS values carry no sign of their own.
        /// </summary>
        public const int SUGOROKU_PLUS_2_VALUE = 5;
        public const int SUGOROKU_PLUS_3_VALUE = 10;
        public const int SUGOROKU_MINUS_1_VALUE = 1;
        public const int SUGOROKU_MINUS_2_VALUE = 5;
        public const int SUGOROKU_MINUS_3_VALUE = 10;
        /// <summary>
        /// Six point values that rise from 50 to 9999, numbered to match the six SUGOROKU_JP_MASU_1
        /// to SUGOROKU_JP_MASU_6 cell codes.
        /// </summary>
        public const int JP_POINT_1 = 50;
        public const int JP_POINT_2 = 100;
        public const int JP_POINT_3 = 200;
        public const int JP_POINT_4 = 300;
        public const int JP_POINT_5 = 500;
        public const int JP_POINT_6 = 9999;

        /// <summary>
        /// A second board code table, numbered 0 to 7, separate from the SUGOROKU_* cell codes. The
        /// same value means different things in the two tables.
        /// </summary>
        public const int MASU_ALL_JP_PLUS_1 = 0;
        public const int MASU_ALL_MAG_15 = 1;
        public const int MASU_ALL_MAG_2 = 2;
        public const int MASU_ALL_DIV_HALF = 3;
        public const int MASU_ALL_START = 4;
        public const int MASU_ALL_HATENA = 5;
        public const int MASU_ALL_JP_PLUS_2 = 6;
        public const int MASU_ALL_JP_PLUS_3 = 7;
        /// <summary>
        /// Rate of 20 per second.
        /// </summary>
        public const int UP_METAL_PER_SECOND = 20;

        /// <summary>
        /// Frame counts for the board's random-change step (12) and for a full dice turn (9).
        /// </summary>
        public const int SUGOROKU_RANDOM_CHANGE_FRAME = 12;
        public const int DICE_ALLTURN_FRAME = 9;

        /// <summary>
        /// Five pose states for the piece, numbered 0 to 4.
        /// </summary>
        public const int TIYOKO_STATE_STAND = 0;
        public const int TIYOKO_STATE_DASH = 1;
        public const int TIYOKO_STATE_JUMP = 2;
        public const int TIYOKO_STATE_SAD = 3;
        public const int TIYOKO_STATE_SIT = 4;

        // サイコログラフィック
        public const int MASU_W = 40;
        /// <summary>
        /// Board cell size: 40 pixels wide and 30 pixels tall.
        /// </summary>
        public const int MASU_H = 30;

        /// <summary>
        /// Cell colour codes 0 to 6. MASU_JP = 6 is a different constant from JACKPOT_POINT = 5
        /// just below it.
        /// </summary>
        public const int MASU_PURPLE = 0;
        public const int MASU_BLUE = 1;
        public const int MASU_RED_1 = 2;
        public const int MASU_YELLOW = 3;
        public const int MASU_WHITE = 4;
        public const int MASU_RED_2 = 5;
        public const int MASU_JP = 6;
        public const int JACKPOT_POINT = 5;

        /// <summary>
        /// This group mirrors the TYOUTYO_DIR_* and TYOUTYO_COLOR_* values exactly.
        /// </summary>
        public const int JPEFFECT_DIR_LEFT = 0;
        public const int JPEFFECT_DIR_RIGHT = 1;
        public const int JPEFFECT_DIR_LEFT_CHANGED = 2;
        public const int JPEFFECT_DIR_RIGHT_CHANGED = 3;
        public const int JPEFFECT_DEF_F = 192;

        public const int JPEFFECT_COLOR_YELLOW = 0;
        public const int JPEFFECT_COLOR_WHITE = 1;

        /// <summary>
        /// Two thresholds, 80 and 100, with BORDER_1 below BORDER_2.
        /// </summary>
        public const int BORDER_1 = 80;
        public const int BORDER_2 = 100;

        /// <summary>
        /// Warning threshold of 800 medals.
        /// </summary>
        public const int MEDAL_LIMIT_WARN = 800;
    }
}
