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
    /// The core of the pop-up form: its type constants, its per-window state, the frame loop
    /// (Update picks the window's input by type_, Draw hands over to _draw2 and _draw3) and the
    /// way a window closes: it sets result_ and leaves the form stack.
    /// </summary>
    public partial class SubForm : MyFormBase, java.lang.JRunnable {
        // Window types. Several of these values double as plain numbers in the drawing code
        // (box edges, gauge columns, text rows, sprite numbers), so they are kept as they are.
        public const int TYPE_SPECIAL_WEEKLY_BONUS = 62;
        public const int TYPE_HOME_MENU = 63;
        public const int TYPE_ITEM_COMPOTISION_INFO = 64;
        public const int TYPE_OKASHI_MOVESALE_INFO_SET = 66;
        public const int TYPE_ITEM_USE_CLERK = 71;
        public const int TYPE_INTERIOR_SELECT_YANE = 72;
        public const int TYPE_INTERIOR_SELECT_HISASHI = 73;
        public const int TYPE_INTERIOR_SELECT_GENKAN = 76;
        public const int TYPE_INTERIOR_SELECT_HASHIRA = 77;
        public const int TYPE_MOVE_SALES_PAST_LOG = 78;
        public const int TYPE_MOVE_SALES_TRESURE_RESULT = 79;
        public const int TYPE_INTERIOR_SELECT_KADAN = 80;
        public const int TYPE_INTERIOR_SELECT_SHUTTER = 83;
        public const int TYPE_INTERIOR_SELECT_TABLE = 84;
        public const int TYPE_INTERIOR_SELECT_INNER_SHOP = 85;
        public const int TYPE_SPECIAL_MINI_MAKE_LIMIT_UP = 88;
        public const int TYPE_SPECIAL_MINI_MAKE_HEAL = 89;
        public const int TYPE_TEST_WAIRO_SHOP = 91;
        public const int TYPE_SPECIAL_MINI_USE_ITEM_BONUS = 92;
        public const int TYPE_MATERIAL_USE_ITEM_LIST = 93;
        public const int TYPE_CLERK_USE_ITEM_LIST = 94;
        public const int TYPE_PRODUCTION_GET_EXP = 95;
        public const int TYPE_GET_CONCOUR_TRESURE_RESULT = 97;
        public const int TYPE_LABO_EVENT_CHALLENGE = 98;
        public const int TYPE_LABO_EVENT_NG = 99;
        public const int TYPE_KYOUKA_RECIPE = 101;
        public const int TYPE_RECIPE_LABO = 102;
        public const int TYPE_GET_DENDOU_TRESURE_RESULT = 103;
        public const int TYPE_GATYA = 104;
        public const int TYPE_GATYA_MENU = 108;
        public const int TYPE_SELECT_OSUSUME_MENU = 109;
        public const int TYPE_LABO_EVENT_OK = 110;
        public const int TYPE_CHARA_MAKE_UPPER = 112;
        public const int TYPE_CHARA_MAKE_LOWER = 113;
        public const int TYPE_EDUCATE_RESULT = 51;
        public const int TYPE_CLEARPOINT = 52;
        public const int TYPE_COMMAND_MENU = 44;
        public const int TYPE_TAP_JOY = 120;
        public const int TYPE_GET_NEW_MATERIAL = 121;
        public const int TYPE_NEW_CUSTOMER = 122;
        public const int TYPE_OKASHI_OSUSUME_INFO = 123;
        public const int TYPE_SELECT_PLACE = 124;
        public const int TYPE_SHOP_RANKING = 125;
        public const int TYPE_SELECT_EQUIP = 126;
        public const int TYPE_SELECT_PLAN = 127;
        public const int TYPE_SELECT_TIME = 128;
        public const int TYPE_SHOP_RANKING_INVITATION = 129;
        public const int TYPE_SPECIAL_MINI_WINDOW_GET_TICKET = 130;
        public const int TYPE_TALK_INSTALL_BONUS = 131;
        public const int TYPE_MOVE_SALES_RESULT = 132;
        // Types with no name in the drawing code.
        internal const int TYPE_DIALOG = 150;
        internal const int TYPE_TICKET_DIALOG = 151;
        internal const int TYPE_EVENT = 152;
        internal const int TYPE_SAVE = 7;
        internal const int TYPE_CONFIG = 5;
        internal const int TYPE_HIGH_SCORE = 153;
        internal const int TYPE_CLERK_INFO = 14;

        // Keys, as bit masks.
        const int KEY_TALK = 1 << 2;
        const int KEY_LEFT = 1 << 16;
        const int KEY_UP = 1 << 17;
        const int KEY_RIGHT = 1 << 18;
        const int KEY_DOWN = 1 << 19;
        const int KEY_SELECT = 1 << 20;
        const int KEY_SOFT1 = 1 << 21;
        const int KEY_SOFT2 = 1 << 22;

        // Touch values: 0x20000|row moves the cursor to a row, 0x30000|row also decides it.
        internal const int TOUCH_SELECT = 0x20000;
        internal const int TOUCH_DECIDE = 0x30000;
        internal const int TOUCH_PAGE = 0x40000;

        public int type_;
        /// <summary>What the window leaves for the form under it: the choice made, or -1.</summary>
        public int result_ = -1;
        /// <summary>Set by the caller to tell its dialogs apart when the result comes back.</summary>
        public int dialogId_;
        public TextLayout textLay_;
        public string text_;
        public string header_;
        public string[] textAry_;
        public int textIdx_;
        public int x_;
        public int y_;
        public int select_;
        public int humanCharaIndex_ = -1;
        public int loopCounter_;
        public int page_;
        public int pagesNum_;
        public int frame_;
        public bool charaStatusDrawFlag_;
        internal int[] drawWindow_tmp;
        public static int[] nowAvailCustomerList_;
        public static int selected_;
        public int VIEW_X = 0;
        public int VIEW_Y = 0;
        public int VIEW_W = 240;
        public int VIEW_H = 216;

        // The choices of a dialog, the rows and title of a list window, and whether the window
        // has already left the stack.
        internal string[] choices_;
        internal string[] rows_;
        internal string title_;
        internal bool closed_;
        internal bool decideTouch_;
        internal data.Sweets infoTarget_;
        // Pages asked for by a tap on the page count, and the page of a sweet's info window.
        internal int pageMove_;
        internal int infoPage_;
        internal bool singleHuman_;
        internal bool pagesSet_;

        static AppData apdat_ {
            get { return AppData.GetInstance(); }
        }

        public SubForm() : base(4) {
        }

        /// <summary>
        /// A window of the given type with the plain talk-window text settings. The shop screen
        /// opens its save question (7), customer (32) and clerk (14) windows this way.
        /// </summary>
        public SubForm(int type) : base(4) {
            type_ = type;
            humanCharaIndex_ = -1;
            textLay_ = CreateTextLayout(172, 60, 3000, Graphics.GetColorOfRGB(7, 7, 7), 4, null);
            if (type == TYPE_SAVE) {
                // The save soft key asks first.
                title_ = MENU_STR[1];
                textLay_.SetText(LT("セーブしますか？"));
                choices_ = new string[] { AppData.softLabels_[4], AppData.softLabels_[5] };
            }
            // A customer window opened by tapping shows that customer (humanId_), not the list.
            singleHuman_ = type == 32;
        }

        /// <summary>
        /// Puts the window state shared by every sub form back to its starting values, for a new
        /// game.
        /// </summary>
        public static void Initialize() {
            selected_ = 0;
            scrollMax_ = 0;
            scrollPageNow_ = 0;
            pageMaxNow_ = 0;
            humanId_ = -1;
            clerkSelectNow_ = 0;
            gotoWairoShop = false;
            addShelfNow = false;
            thisPlaceId_ = 0;
            thisPlaceIdSelect_ = 0;
            planSelect_ = 0;
            for (int i = 0; i < planNow_.Length; i++) {
                planNow_[i] = i == 0 ? 0 : -1;
            }
            for (int i = 0; i < equipItemNow_.Length; i++) {
                equipItemNow_[i] = -1;
            }
            tempReserveSelectGenkan_ = -1;
            tempReserveSelectHashira_ = -1;
            tempReserveSelectHisashi_ = -1;
            tempReserveSelectKadan_ = -1;
            tempReserveSelectShutter_ = -1;
            tempReserveSelectTable_ = -1;
            tempReserveSelectYane_ = -1;
            tempReserveSelectInnerShop_ = -1;
            nowMoveOkashi_1 = -1;
            nowMoveOkashi_2 = -1;
            nowMoveOkashi_3 = -1;
            playSoundRest_ = 0;
            InitKyoukaSweets();
        }

        /// <summary>A touch value: the type in the high bits, the value in the low 16.</summary>
        internal int Tv(int type, int value) {
            return type | (value & 0xFFFF);
        }

        /// <summary>The y where help text under a window's box starts.</summary>
        internal int GetBoxFooterY(int boxBottom) {
            return boxBottom + 6;
        }

        /// <summary>
        /// Menus are the windows the shop screen closes all at once (RemoveAllMenuForms) and
        /// under which it keeps its bottom bar.
        /// </summary>
        public bool IsMenu() {
            switch (type_) {
            case TYPE_SAVE:
            case 90:
            case TYPE_CONFIG:
            case TYPE_HIGH_SCORE:
            case TYPE_LIST_BUY:
            case TYPE_LIST_CLERK:
            case TYPE_LIST_EDUCATE:
            case TYPE_LIST_RECIPE:
            case TYPE_LIST_DENDOU:
            case TYPE_LIST_MAIL_ORDER:
            case TYPE_GATYA_MENU:
            case TYPE_SELECT_OSUSUME_MENU:
            case TYPE_RECIPE_LABO:
            case TYPE_CLERK_USE_ITEM_LIST:
            case TYPE_MATERIAL_USE_ITEM_LIST:
            case TYPE_MOVE_SALES_LOG:
            case TYPE_MOVE_SALES_PAST_LOG:
            case TYPE_TEST_WAIRO_SHOP:
            case TYPE_TAP_JOY:
            case 27:
            case 28:
            case 34:
            case 46:
            case 49:
            case 75:
            case TYPE_CLEARPOINT:
                return true;
            }
            return false;
        }

        /// <summary>
        /// Lays out a window centred on the view: frame and title, and, when flag is not 0, the
        /// inner box. The shared array holds x, y, width, height, then the box's top, right,
        /// bottom and left. A page count is shown when pageMax is above 1.
        /// </summary>
        internal int[] LayoutWindow(Graphics g, int width, int height, string title, int sideSpace, int topSpace, int bottomSpace, int flag, int page, int pageMax) {
            if (drawWindow_tmp == null) {
                drawWindow_tmp = new int[8];
            }
            int[] r = drawWindow_tmp;
            r[0] = 120 - width / 2;
            r[1] = 108 - height / 2;
            r[2] = width;
            r[3] = height;
            r[4] = r[1] + 18 + topSpace;
            r[5] = r[0] + width - sideSpace;
            r[6] = r[1] + height - bottomSpace;
            r[7] = r[0] + sideSpace;
            apdat_.DrawWindow(g, width, height, r[1] - (120 - height / 2), title);
            if (flag != 0) {
                apdat_.DrawBox(g, r[7], r[4], r[5], r[6]);
            }
            if (pageMax > 1) {
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                g.DrawString((page + 1) + "/" + pageMax, (float)(r[5] - 4), (float)(r[1] + 3), 4);
                GameView.AddTouch(g, 7, r[0], r[1], width / 2, 18, Tv(TOUCH_PAGE, 0));
                GameView.AddTouch(g, 7, r[0] + width / 2, r[1], width / 2, 18, Tv(TOUCH_PAGE, 1));
            }
            return r;
        }

        //--------------------------------------------------------------------
        // Closing

        /// <summary>Leaves the stack with the given result; later calls do nothing.</summary>
        internal void Close(int result) {
            if (closed_) {
                return;
            }
            closed_ = true;
            result_ = result;
            formMan_.Pop(this);
        }

        bool Pulse(int keys) {
            return canvas_.CheckKeyPulse(keys);
        }

        bool Repeat(int keys) {
            return canvas_.CheckKeyRepeat(keys);
        }

        /// <summary>The right soft key or the "back" label closes most windows.</summary>
        bool BackPushed() {
            return apdat_.IsPushSoftLabel(3, KEY_SOFT2);
        }

        //--------------------------------------------------------------------
        // Frame loop

        public override void Draw(Graphics g) {
            _draw(g);
        }

        void _draw(Graphics g) {
            // Some factories lay out the whole text; a talk shows its '\t' parts one by one.
            if (!pagesSet_ && textAry_ != null && textAry_.Length > 1 && textIdx_ == 0) {
                textLay_.SetText(textAry_[0]);
            }
            pagesSet_ = true;
            if (view_ != null) {
                VIEW_W = view_.GetGameWidth();
                VIEW_H = view_.GetGameHeight() - 24;
            }
            _draw2(g);
        }

        public override bool Update() {
            loopCounter_++;
            frame_++;
            if (closed_) {
                return true;
            }
            bool touched = decideTouch_;
            decideTouch_ = false;
            switch (type_) {
            case 24:
            case 26:
            case 40:
            case 22:
            case TYPE_TALK_INSTALL_BONUS:
            case TYPE_NEW_CUSTOMER:
                UpdateTalk();
                break;
            case TYPE_DIALOG:
            case TYPE_TICKET_DIALOG:
                UpdateDialog(touched);
                break;
            case TYPE_SAVE:
                UpdateDialog(touched);
                if (closed_ && result_ == 0) {
                    Save();
                }
                break;
            case TYPE_EVENT:
            case TYPE_GET_NEW_MATERIAL:
            case TYPE_LABO_EVENT_NG:
            case TYPE_LABO_EVENT_OK:
            case TYPE_LABO_EVENT_CHALLENGE:
            case TYPE_SPECIAL_MINI_MAKE_HEAL:
            case TYPE_SPECIAL_MINI_MAKE_LIMIT_UP:
            case TYPE_SPECIAL_MINI_USE_ITEM_BONUS:
            case TYPE_SPECIAL_WEEKLY_BONUS:
            case TYPE_SPECIAL_MINI_WINDOW_GET_TICKET:
            case 96:
            case TYPE_PRODUCTION_GET_EXP:
                UpdateNotice();
                break;
            case TYPE_CONFIG:
                UpdateConfig();
                break;
            case 9:
                UpdateNews();
                break;
            default:
                UpdateWindow(touched);
                break;
            }
            return true;
        }

        /// <summary>
        /// A tap anywhere or SELECT turns the page (the layout's, then the next '\\t' part); after
        /// the last page the window closes.
        /// </summary>
        void UpdateTalk() {
            if (!Pulse(KEY_TALK | KEY_SELECT)) {
                return;
            }
            if (textLay_.NextPage()) {
                return;
            }
            textIdx_++;
            if (textAry_ != null && textIdx_ < textAry_.Length) {
                textLay_.SetText(textAry_[textIdx_]);
                return;
            }
            if (contestLive_) {
                GameForm.ExamNow_ = true;
            }
            Close(0);
        }

        /// <summary>Left/up and right/down move between the choices; SELECT or a tap decides.</summary>
        void UpdateDialog(bool touched) {
            if (touched) {
                Close(select_);
                return;
            }
            int max = choices_.Length;
            if (Repeat(KEY_LEFT | KEY_UP)) {
                select_ = (select_ + max - 1) % max;
            } else if (Repeat(KEY_RIGHT | KEY_DOWN)) {
                select_ = (select_ + 1) % max;
            }
            if (Pulse(KEY_SELECT)) {
                Close(select_);
            } else if (Pulse(KEY_SOFT2)) {
                Close(max - 1);
            }
        }

        /// <summary>A notice closes on a tap, SELECT or the soft keys.</summary>
        void UpdateNotice() {
            if (Pulse(KEY_SELECT | KEY_TALK | KEY_SOFT1 | KEY_SOFT2)) {
                Close(0);
            }
        }

        /// <summary>Up and down pick the setting, left and right change it; back closes.</summary>
        void UpdateConfig() {
            SetSoftLabel(null, AppData.softLabels_[3], null, null);
            if (Repeat(KEY_UP)) {
                select_ = (select_ + 2) % 3;
            } else if (Repeat(KEY_DOWN)) {
                select_ = (select_ + 1) % 3;
            }
            int v = GetTouchValue(CONFIG_VALUES[select_], 0);
            int step = CONFIG_VALUE_REVERSE[select_] ? -1 : 1;
            if (Repeat(KEY_LEFT)) {
                SetTouchValue(CONFIG_VALUES[select_], v - step);
            } else if (Repeat(KEY_RIGHT)) {
                SetTouchValue(CONFIG_VALUES[select_], v + step);
            }
            if (BackPushed() || Pulse(KEY_SELECT)) {
                Close(0);
            }
        }

        /// <summary>The news pages turn with left and right; SELECT or a tap closes.</summary>
        void UpdateNews() {
            if ((Repeat(KEY_LEFT) || pageMove_ < 0) && nowLookPage_ > 0) {
                nowLookPage_--;
            } else if ((Repeat(KEY_RIGHT) || pageMove_ > 0) && nowLookPage_ < pagesNum_ - 1) {
                nowLookPage_++;
            }
            pageMove_ = 0;
            page_ = nowLookPage_;
            textLay_.SetPage(page_);
            if (Pulse(KEY_SELECT | KEY_TALK) || BackPushed()) {
                Close(0);
            }
        }

        //--------------------------------------------------------------------
        // Touch values

        public override int GetTouchValue(int type, int index) {
            switch (type & unchecked((int)0xFFFF0000)) {
            case 0x60000:
                return (int)apdat_.save_.ints[AppData.SAVEI_QUALITY];
            case 0x80000:
                return (int)apdat_.sys_.ints[AppData.SYSSAVEI_BGM_LEVEL];
            case 0x90000:
                return (int)apdat_.sys_.ints[AppData.SYSSAVEI_SE_LEVEL];
            case TOUCH_SELECT:
            case TOUCH_DECIDE:
                return select_;
            default:
                return base.GetTouchValue(type, index);
            }
        }

        public override void SetTouchValue(int type, int value) {
            switch (type & unchecked((int)0xFFFF0000)) {
            case 0x60000:
                apdat_.save_.ints[AppData.SAVEI_QUALITY] = Clamp(value, 0, CONFIG_VALUE_MAX[CONFIG_QUALITY] - 1);
                break;
            case 0x80000:
                apdat_.sys_.ints[AppData.SYSSAVEI_BGM_LEVEL] = Clamp(value, 0, CONFIG_VALUE_MAX[CONFIG_BGM] - 1);
                break;
            case 0x90000:
                apdat_.sys_.ints[AppData.SYSSAVEI_SE_LEVEL] = Clamp(value, 0, CONFIG_VALUE_MAX[CONFIG_SE] - 1);
                break;
            case TOUCH_SELECT:
                select_ = value;
                break;
            case TOUCH_DECIDE:
                select_ = value;
                decideTouch_ = true;
                break;
            case TOUCH_PAGE:
                pageMove_ += value == 0 ? -1 : 1;
                break;
            default:
                base.SetTouchValue(type, value);
                break;
            }
        }

        static int Clamp(int v, int min, int max) {
            return v < min ? min : (v > max ? max : v);
        }

    }
}
