using kairo.unity.ui;
using kairo.unity.surface;
using surface;
using kairo.unity;
using data;
using game;
using main;
using kairo.unity.util;
using kairo;
#pragma warning disable 108, 114

namespace form {
    /// <summary>
    /// The factories the shop screen calls: talk windows, dialogs, notices and the windows it
    /// opens from its menus. Each sets type_ and the window's starting state.
    /// </summary>
    public partial class SubForm : MyFormBase, java.lang.JRunnable {
        /// <summary>A window of the given type with the talk-window text settings.</summary>
        static SubForm NewForm(int type) {
            SubForm subForm = new SubForm();
            subForm.type_ = type;
            subForm.x_ = 0;
            subForm.y_ = 0;
            subForm.select_ = 0;
            subForm.humanCharaIndex_ = -1;
            subForm.textIdx_ = 0;
            subForm.textLay_ = CreateTextLayout(172, 60, 3000, Graphics.GetColorOfRGB(7, 7, 7), 4, null);
            return subForm;
        }

        /// <summary>A window whose rows are picked with the cursor.</summary>
        static SubForm NewList(int type, string title) {
            SubForm subForm = NewForm(type);
            subForm.title_ = title;
            return subForm;
        }

        //--------------------------------------------------------------------
        // Talk, dialogs and notices

        /// <summary>The assistant speaks. '\t' splits the text into pages.</summary>
        public static SubForm MakeTalkForm(string text) {
            return MakeTalkForm(-1, text);
        }

        /// <summary>The character with index chara in GameForm.charas_ speaks; -1 is the assistant.</summary>
        public static SubForm MakeTalkForm(int chara, string text) {
            SubForm subForm = NewForm(24);
            // A speaker the character list does not hold talks as the assistant.
            bool known = chara >= 0 && GameForm.charas_ != null && chara < GameForm.charas_.Size();
            subForm.humanCharaIndex_ = known ? chara : -1;
            subForm.textAry_ = StringUtil.Split(text, "\t");
            subForm.textLay_.SetText(subForm.textAry_[0]);
            return subForm;
        }

        /// <summary>
        /// A question with the choices separated by '\t'. result_ is the index of the choice
        /// taken, or the last one when the window is closed with the soft key.
        /// </summary>
        public static SubForm MakeDialog(string text, string choices) {
            SubForm subForm = NewForm(TYPE_DIALOG);
            subForm.textLay_.SetText(text);
            subForm.choices_ = StringUtil.Split(choices, "\t");
            return subForm;
        }

        /// <summary>As MakeDialog, and shows how many tickets the player holds.</summary>
        public static SubForm MakeTicketDialog(string text, string choices) {
            SubForm subForm = MakeDialog(text, choices);
            subForm.type_ = TYPE_TICKET_DIALOG;
            return subForm;
        }

        /// <summary>A notice of something received.</summary>
        public static SubForm MakeEventForm(string text) {
            SubForm subForm = NewForm(TYPE_EVENT);
            subForm.textLay_.SetText(text);
            return subForm;
        }

        /// <summary>A notice of money received; the money is added here.</summary>
        public static SubForm MakeEventForm(string text, int money) {
            return MakeEventForm(text, true, money);
        }

        /// <summary>A notice of money (money true) or tickets received; the amount is added here.</summary>
        public static SubForm MakeEventForm(string text, bool money, int amount) {
            SubForm subForm = MakeEventForm(text);
            if (money) {
                apdat_.AddMoney(amount);
            } else {
                apdat_.AddTicket(amount);
            }
            return subForm;
        }

        /// <summary>The heal notice: the creation points are refilled to their limit.</summary>
        public static SubForm MakeSpecialMiniMakeHealForm(string header, string str) {
            SubForm subForm = MakeSpecialMiniUseItemBonusForm(header, str);
            subForm.type_ = TYPE_SPECIAL_MINI_MAKE_HEAL;
            GameForm.SetMakePointNow(GameForm.GetMakePointLimit());
            GameForm.makeHealMakePointEffect = 20;
            return subForm;
        }

        /// <summary>The notice of the day's bonus.</summary>
        public static SubForm MakeSpecialMiniWeeklyBonusForm(string header, string str) {
            SubForm subForm = MakeSpecialMiniUseItemBonusForm(header, str);
            subForm.type_ = TYPE_SPECIAL_WEEKLY_BONUS;
            return subForm;
        }

        /// <summary>The recipe lab's robot gave up.</summary>
        public static SubForm MakeLaboEventNGForm(string text) {
            SubForm subForm = MakeEventForm(text);
            subForm.type_ = TYPE_LABO_EVENT_NG;
            return subForm;
        }

        //--------------------------------------------------------------------
        // System

        /// <summary>The system window of soft label 36: the same commands as the system menu.</summary>
        public static SubForm MakeSystemMenuWindowForm() {
            return NewList(90, MENU_STR[0]);
        }

        static string[] SystemMenuRows() {
            return new string[] { MENU_STR[1], MENU_STR[2], MENU_STR[4], MENU_STR[29], MENU_STR[28], MENU_STR[48], MENU_STR[45] };
        }

        /// <summary>The shop's version check on the friend server stand-in: the form goes on as it is.</summary>
        public static SubForm CreateCheckVersion(SubForm form) {
            return form;
        }

        /// <summary>The free-ticket offer wall.</summary>
        public static SubForm CreateTapjoy() {
            return NewList(TYPE_TAP_JOY, MENU_STR[51]);
        }

        //--------------------------------------------------------------------
        // Shop

        /// <summary>Picks the kind of the new shelf at GameForm.selectShelf_, then the recipe to display there.</summary>
        public static SubForm MakeSelectShelfForm() {
            return NewList(TYPE_SELECT_SHELF, MENU_STR[22]);
        }

        /// <summary>The sweet on a shelf; soft label 17 renames it.</summary>
        public static SubForm MakeOkashiInfoWindowGameForm(string text, Sweets goods) {
            SubForm subForm = MakeOkashiInfoWindow(text, goods);
            subForm.infoTarget_ = goods;
            return subForm;
        }

        public static SubForm MakeCustomerDataForm() {
            SubForm subForm = NewList(32, MENU_STR[28]);
            nowAvailCustomerList_ = GameForm.GetAvailableCustomerList();
            return subForm;
        }

        public static SubForm MakeBuyForm() {
            return NewList(TYPE_LIST_BUY, MENU_STR[25]);
        }

        public static SubForm MakeTestWairoShopForm() {
            return NewList(TYPE_TEST_WAIRO_SHOP, MENU_STR[50]);
        }

        public static SubForm MakeGatyaMenuForm() {
            return NewList(TYPE_GATYA_MENU, GameForm.MAIN_MENU_SHOP_GATYA);
        }

        public static SubForm MakeClerkForm() {
            return NewList(TYPE_LIST_CLERK, MENU_STR[14]);
        }

        public static SubForm MakeEducateForm() {
            return NewList(TYPE_LIST_EDUCATE, MENU_STR[31]);
        }

        public static SubForm MakeClerkUseItemListForm() {
            return NewList(TYPE_CLERK_USE_ITEM_LIST, MENU_STR[47]);
        }

        public static SubForm MakeItemUseMaterialListForm() {
            SubForm subForm = NewList(TYPE_MATERIAL_USE_ITEM_LIST, MENU_STR[17]);
            SetMateList();
            return subForm;
        }

        public static SubForm MakeMaterialInfoForm() {
            SubForm subForm = NewList(27, MENU_STR[17]);
            SetMateList();
            return subForm;
        }

        public static SubForm MakeItemCompositionForm() {
            return NewList(75, MENU_STR[44]);
        }

        public static SubForm MakeRecipeForm() {
            SubForm subForm = NewList(TYPE_LIST_RECIPE, MENU_STR[20]);
            GameForm.SortOkashiAll();
            return subForm;
        }

        public static SubForm MakeRecipeLaboForm(string text) {
            return NewList(TYPE_RECIPE_LABO, MENU_STR[21]);
        }

        /// <summary>Puts the points the dice board won (sugorokuRewardPoint_) on the recipe.</summary>
        public static SubForm MakeKyoukaRecipeForm(string text) {
            kyoukaUpVolume = 0;
            kyoukaUpTaste = 0;
            kyoukaUpFlavor = 0;
            nowRestKyoukaPoint_ = GameForm.sugorokuRewardPoint_;
            return NewList(TYPE_KYOUKA_RECIPE, MENU_STR[21]);
        }

        public static SubForm MakeSelectOsusumeMenuForm() {
            return NewList(TYPE_SELECT_OSUSUME_MENU, MENU_STR[26]);
        }

        public static SubForm MakeDendouForm() {
            return NewList(TYPE_LIST_DENDOU, MENU_STR[43]);
        }

        public static SubForm MakeCharaMakeMenuForm() {
            return NewList(TYPE_CHARA_MAKE_UPPER, MENU_STR[36]);
        }

        public static SubForm MakeMailOrderSelectForm() {
            return NewList(TYPE_LIST_MAIL_ORDER, MENU_STR[12]);
        }

        public static SubForm MakeMailOrderResultForm() {
            return NewList(TYPE_MAIL_ORDER_RESULT, MENU_STR[37]);
        }

        //--------------------------------------------------------------------
        // Concours and award

        /// <summary>The concours menu (the concours, then the sweet to enter); while a contest is on
        /// (GameForm.contestNow_ with contestTalkFlag_) the live contest instead.</summary>
        public static SubForm MakeContestForm() {
            if (GameForm.contestNow_ && contestTalkFlag_) {
                GameForm.contestNow_ = false;
                contestTalkFlag_ = false;
                return MakeLiveContest();
            }
            return NewList(TYPE_CONTEST, MENU_STR[13]);
        }

        /// <summary>The judges' verdict after the live contest (GameForm.ExamNow_): the entry wins
        /// with more points than both rivals.</summary>
        public static SubForm MakeExamForm() {
            GameForm.ExamNow_ = false;
            return MakeTalkForm(JudgeContest());
        }

        /// <summary>The judges taste the sweet picked for the concours.</summary>
        public static SubForm MakeConcourSamplingForm(string text) {
            SubForm subForm = NewForm(41);
            subForm.textLay_.SetText(text);
            return subForm;
        }

        public static SubForm MakeShopRankingInvitationForm() {
            return NewForm(TYPE_SHOP_RANKING_INVITATION);
        }

        //--------------------------------------------------------------------
        // Peddling

        /// <summary>The log of the running peddling trip.</summary>
        public static SubForm MakeMoveSalesLogForm(java.util.Vector log) {
            SubForm subForm = NewList(TYPE_MOVE_SALES_LOG, MENU_STR[35]);
            nowLogVector_ = log;
            // The running trip's log is cut together with the trip when it ends early.
            thisLogIsNowMove_ = log == GameForm.allMoveSellOccurenece_;
            return subForm;
        }

        public static SubForm MakeMoveSalesPastLogForm() {
            return NewList(TYPE_MOVE_SALES_PAST_LOG, MENU_STR[42]);
        }

        /// <summary>
        /// The end of a trip. The shop pushes it while moveSalesSuccessed_ still tells a success
        /// from a trip cut short; the takings are paid when the window closes.
        /// </summary>
        public static SubForm MakeMoveSalesResultForm() {
            successMoveSale = GameForm.moveSalesSuccessed_;
            return NewForm(TYPE_MOVE_SALES_RESULT);
        }

        //--------------------------------------------------------------------
        // Renovation: each picks the part's design into its tempReserveSelect field.

        public static SubForm MakeSelectInteriorGenkanForm() {
            return NewList(TYPE_INTERIOR_SELECT_GENKAN, MENU_STR[36]);
        }

        public static SubForm MakeSelectInteriorHashiraForm() {
            return NewList(TYPE_INTERIOR_SELECT_HASHIRA, MENU_STR[36]);
        }

        public static SubForm MakeSelectInteriorHisashiForm() {
            return NewList(TYPE_INTERIOR_SELECT_HISASHI, MENU_STR[36]);
        }

        public static SubForm MakeSelectInteriorInnerShopForm() {
            return NewList(TYPE_INTERIOR_SELECT_INNER_SHOP, MENU_STR[36]);
        }

        public static SubForm MakeSelectInteriorKadanForm() {
            return NewList(TYPE_INTERIOR_SELECT_KADAN, MENU_STR[36]);
        }

        public static SubForm MakeSelectInteriorShutterForm() {
            return NewList(TYPE_INTERIOR_SELECT_SHUTTER, MENU_STR[36]);
        }

        public static SubForm MakeSelectInteriorTableForm() {
            return NewList(TYPE_INTERIOR_SELECT_TABLE, MENU_STR[36]);
        }

        public static SubForm MakeSelectInteriorYaneForm() {
            return NewList(TYPE_INTERIOR_SELECT_YANE, MENU_STR[36]);
        }
    }
}
