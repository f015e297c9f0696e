//		メインデータ

using form;
using system.friend.ui;

namespace main
{
	using BitmapImage = kairo.unity.ui.BitmapImage;
	using HAlign = kairo.unity.ui.Graphics.HAlign;
	using VAlign = kairo.unity.ui.Graphics.VAlign;
	using Image = kairo.unity.ui.Image;
	using ImageLoader = kairo.unity.ui.ImageLoader;
	using Key = kairo.unity.ui.input.Key;
	using KeyInput = kairo.unity.ui.input.KeyInput;
	using Property = kairo.unity.util.Property;
	using ResourceManager = kairo.unity.ui.ResourceManager;
	using Texture2D = UnityEngine.Texture2D;
	using TextureFormat = UnityEngine.TextureFormat;
    using kairo.unity.util;
    using kairo.unity.ui;
    using kairo.unity.ui.input;
    using MarketInfo = main.AppData.MarketInfo;

    using data;

    using Color = kairo.unity.ui.Color;

    public partial class AppData {
    
		/// <summary>
		/// Being const, 207 is copied into every assembly that reads it at compile time, so a
		/// change here only reaches code that is rebuilt.
		/// </summary>
		public const int APPLI_VERSION = 207;		//	申請バージョン
		private java.lang.JThread saveLock_;
		private int saveLockCount_ = 0;
		/// <summary>
		/// ENGLISH_TICKET_RATE is ten times JAPANESE_TACKET_RATE (10 against 1); the name
		/// JAPANESE_TACKET_RATE is used as spelled.
		/// </summary>
		public const int JAPANESE_TACKET_RATE = 1;
		public const int ENGLISH_TICKET_RATE = 10;

		/// <summary>
		/// A sentinel of -1, so a test for it must compare with -1 or with a negative value; a test
		/// against zero would not catch it.
		/// </summary>
		public const int TIME_GET_FAILED = -1;

		/// <summary>
		/// HEAL_WAIT_TIME is exactly twice MAKING_WAIT_TIME (600 against 300) in the same unit,
		/// whatever unit the callers count in.
		/// </summary>
		public const int MAKING_WAIT_TIME = 300;
		public const int HEAL_WAIT_TIME = 600;

		/// <summary>
		/// Created empty with each instance, so it is non-null from construction on; each element
		/// is a whole Image array, not a single Image.
		/// </summary>
		public java.util.Vector<Image[]> lifeImg_ = new java.util.Vector<Image[]>();
		public AppData.GET_COIN_TYPE getCoinType_;
		public int frameCounterForWaitGetTicket;


		//	天候
		public const int WEATHER_FINE = 0;
		/// <summary>
		/// Weather codes run 0 to 2 with WEATHER_FINE at 0, so a zero-initialized int or an unset
		/// array slot reads as fine weather.
		/// </summary>
		public const int WEATHER_RAIN = 1;
		public const int WEATHER_SNOW = 2;
		
		public const int EVENT_CHARGE_DEFAULT = 3000;
		public const int EVENT_CHARGE_RANDOM_ZURE = 2000;
		
		public const int REGIST_WAIT = 30;
		
		//	景品
		public const int ENTRY_AWARD_NOTHING = 0;
		/// <summary>
		/// The awards from 1 to 12 repeat a clerk, material, satisfaction triple, so tier n sits at
		/// 3n-2, 3n-1 and 3n. For example, tier 3 material is 3*3-1 = 8. NOTHING at 0 comes before
		/// the first tier.
		/// </summary>
		public const int ENTRY_AWARD_CLERK_1 = 1;
		public const int ENTRY_AWARD_MATERIAL_1 = 2;
		public const int ENTRY_AWARD_SATISFACTION_1 = 3;
		public const int ENTRY_AWARD_CLERK_2 = 4;
		public const int ENTRY_AWARD_MATERIAL_2 = 5;
		public const int ENTRY_AWARD_SATISFACTION_2 = 6;
		public const int ENTRY_AWARD_CLERK_3 = 7;
		public const int ENTRY_AWARD_MATERIAL_3 = 8;
		public const int ENTRY_AWARD_SATISFACTION_3 = 9;
		public const int ENTRY_AWARD_CLERK_4 = 10;
		public const int ENTRY_AWARD_MATERIAL_4 = 11;
		public const int ENTRY_AWARD_SATISFACTION_4 = 12;
		/// <summary>
		/// ENTRY_AWARD_ALL is 13, one past the last award code. It equals the number of codes from
		/// NOTHING (0) to SATISFACTION_4 (12), so an array of length ENTRY_AWARD_ALL has a slot for
		/// every code, NOTHING included.
		/// </summary>
		public const int ENTRY_AWARD_ALL = 13;
		
		//	エンディング
		public const int ENDING_YEAR = 15;
		public const int ENDING_MONTH = 4;
		
		
		//	インテリア
		public const int INTERIOR_GENKAN_DEFAULT = 0;
		/// <summary>
		/// Every part block from GENKAN to TABLE uses the same numbering: DEFAULT 0, MODERN 1, POP
		/// 2, CUTE 3, CHIC 4, CHOCO 5, REST 6, COUNTRY 7, and ALL 8 equal to that count of styles.
		/// The blocks appear in the same order as RESFURNITURE_SEB_INTERIOR_GENKAN (5) to
		/// RESFURNITURE_SEB_INTERIOR_INNER_SHOP (12).
		/// </summary>
		public const int INTERIOR_GENKAN_MODERN = 1;
		public const int INTERIOR_GENKAN_POP = 2;
		public const int INTERIOR_GENKAN_CUTE = 3;
		public const int INTERIOR_GENKAN_CHIC = 4;
		public const int INTERIOR_GENKAN_CHOCO = 5;
		public const int INTERIOR_GENKAN_REST = 6;
		public const int INTERIOR_GENKAN_COUNTRY = 7;
		public const int INTERIOR_GENKAN_ALL = 8;
		public const int INTERIOR_YANE_DEFAULT = 0;
		public const int INTERIOR_YANE_MODERN = 1;
		public const int INTERIOR_YANE_POP = 2;
		public const int INTERIOR_YANE_CUTE = 3;
		public const int INTERIOR_YANE_CHIC = 4;
		public const int INTERIOR_YANE_CHOCO = 5;
		public const int INTERIOR_YANE_REST = 6;
		public const int INTERIOR_YANE_COUNTRY = 7;
		public const int INTERIOR_YANE_ALL = 8;
		public const int INTERIOR_HASHIRA_DEFAULT = 0;
		public const int INTERIOR_HASHIRA_MODERN = 1;
		public const int INTERIOR_HASHIRA_POP = 2;
		public const int INTERIOR_HASHIRA_CUTE = 3;
		public const int INTERIOR_HASHIRA_CHIC = 4;
		public const int INTERIOR_HASHIRA_CHOCO = 5;
		public const int INTERIOR_HASHIRA_REST = 6;
		public const int INTERIOR_HASHIRA_COUNTRY = 7;
		public const int INTERIOR_HASHIRA_ALL = 8;
		public const int INTERIOR_HISASHI_DEFAULT = 0;
		public const int INTERIOR_HISASHI_MODERN = 1;
		public const int INTERIOR_HISASHI_POP = 2;
		public const int INTERIOR_HISASHI_CUTE = 3;
		public const int INTERIOR_HISASHI_CHIC = 4;
		public const int INTERIOR_HISASHI_CHOCO = 5;
		public const int INTERIOR_HISASHI_REST = 6;
		public const int INTERIOR_HISASHI_COUNTRY = 7;
		public const int INTERIOR_HISASHI_ALL = 8;
		public const int INTERIOR_KADAN_DEFAULT = 0;
		public const int INTERIOR_KADAN_MODERN = 1;
		public const int INTERIOR_KADAN_POP = 2;
		public const int INTERIOR_KADAN_CUTE = 3;
		public const int INTERIOR_KADAN_CHIC = 4;
		public const int INTERIOR_KADAN_CHOCO = 5;
		public const int INTERIOR_KADAN_REST = 6;
		public const int INTERIOR_KADAN_COUNTRY = 7;
		public const int INTERIOR_KADAN_ALL = 8;
		public const int INTERIOR_SHUTTER_DEFAULT = 0;
		public const int INTERIOR_SHUTTER_MODERN = 1;
		public const int INTERIOR_SHUTTER_POP = 2;
		public const int INTERIOR_SHUTTER_CUTE = 3;
		public const int INTERIOR_SHUTTER_CHIC = 4;
		public const int INTERIOR_SHUTTER_CHOCO = 5;
		public const int INTERIOR_SHUTTER_REST = 6;
		public const int INTERIOR_SHUTTER_COUNTRY = 7;
		public const int INTERIOR_SHUTTER_ALL = 8;
		public const int INTERIOR_TABLE_DEFAULT = 0;
		public const int INTERIOR_TABLE_MODERN = 1;
		public const int INTERIOR_TABLE_POP = 2;
		public const int INTERIOR_TABLE_CUTE = 3;
		public const int INTERIOR_TABLE_CHIC = 4;
		public const int INTERIOR_TABLE_CHOCO = 5;
		public const int INTERIOR_TABLE_REST = 6;
		public const int INTERIOR_TABLE_COUNTRY = 7;
		public const int INTERIOR_TABLE_ALL = 8;
		
		/// <summary>
		/// The inner shop block has one more style than the others: SHINISE takes 8, so
		/// INTERIOR_INNER_SHOP_ALL is 9. A loop over inner shop styles bounded by another part's
		/// ALL (8) would stop before SHINISE.
		/// </summary>
		public const int INTERIOR_INNER_SHOP_DEFAULT = 0;
		public const int INTERIOR_INNER_SHOP_MODERN = 1;
		public const int INTERIOR_INNER_SHOP_POP = 2;
		public const int INTERIOR_INNER_SHOP_CUTE = 3;
		public const int INTERIOR_INNER_SHOP_CHIC = 4;
		public const int INTERIOR_INNER_SHOP_CHOCO = 5;
		public const int INTERIOR_INNER_SHOP_REST = 6;
		public const int INTERIOR_INNER_SHOP_COUNTRY = 7;
		public const int INTERIOR_INNER_SHOP_SHINISE = 8;
		public const int INTERIOR_INNER_SHOP_ALL = 9;
		/// <summary>
		/// These time fields are static, so one set of values is shared by every AppData instance
		/// and can be read without one. Month and day each have a second "Next" field beside the
		/// current value.
		/// </summary>
		public static long appliTimeHour_;
		public static long appliTimeMinute_;
		public static long appliTimeSecond_;
		public static long appliTimeMonth_;
		public static long appliTimeDay_;
		public static long appliTimeNextMonth_;
		public static long appliTimeNextDay_;
		/// <summary>
		/// Static like the time fields above, so a value set through one instance is seen through
		/// all of them.
		/// </summary>
		public static bool alphaRectPossible_;
		public static int reformSelect_;
		public int frameCount_;
		public bool debugGetTimeSuccess_;
		/// <summary>
		/// Starts true, while debugGetTimeSuccess_ above starts false by the language default for
		/// bool.
		/// </summary>
		public bool debugTimeSuccessEnable_ = true;
		/// <summary>
		/// Held as long, so Unix counts beyond the int limit of 2147483647 fit without wrapping; a
		/// 32-bit int would overflow there.
		/// </summary>
		public long serverUnixTime_;
		public long appliUnixTime_;
		private long realTime_;
		
		//	画面
		public BootForm frmBoot_;
		/// <summary>
		/// Each form field shares its name with one FORMID constant below: BOOT 0, TITLE 1, GAME 2,
		/// MAKING 5 and HOME 7.
		/// </summary>
		public TitleForm frmTitle_;
		public GameForm frmGame_;
		public MakingForm frmMaking_;
		public HomeForm frmHome_;
		
		//	フォーム番号
		public const int FORMID_BOOT = 0;
		/// <summary>
		/// Form IDs run 0 to 8 with no gaps; BOOT at 0 means a zero-initialized form number names
		/// the boot form.
		/// </summary>
		public const int FORMID_TITLE = 1;
		public const int FORMID_GAME = 2;
		public const int FORMID_RANK = 3;
		public const int FORMID_SUB = 4;
		public const int FORMID_MAKING = 5;
		public const int FORMID_DEBUG = 6;
		public const int FORMID_HOME = 7;
		public const int FORMID_INSTALL_BONUS = 8;

		//	リソースとリソーススロット
		public const int RES_XLS = 0;
		/// <summary>
		/// RES_ codes run 0 to 15 with no gaps, and RES_END (16) equals their count, so it can size
		/// an array with one slot per resource.
		/// </summary>
		public const int RES_COM = 1;
		public const int RES_HEAD = 2;
		public const int RES_BODY_LOWER = 3;
		public const int RES_BODY_UPPER = 4;
		public const int RES_BACK = 5;
		public const int RES_FURNITURE = 6;
		public const int RES_SOUND = 7;
		public const int RES_MATERIAL = 8;
		public const int RES_EVENT = 9;
		public const int RES_EFFECT = 10;
		public const int RES_TITLE = 11;
		public const int RES_COMBO = 12;
		public const int RES_SHELF = 13;
		public const int RES_BOX = 14;
		public const int RES_BANNER = 15;
		public const int RES_END = 16;

		/// <summary>
		/// Three slot kinds, numbered 0 to 2, are defined here; the RSSYS_ and RSRES_ groups below
		/// each number from 0 again within their own kind.
		/// </summary>
		public const int RS_SYSTEM = 0;
		public const int RS_RESOURCE = 1;
		public const int RS_MARKET = 2;
		
		/// <summary>
		/// RSSYS_SAVE1 is 1 and the two AUTO slots follow at 2 and 3, after SYSSAVE at 0.
		/// </summary>
		public const int RSSYS_SYSSAVE = 0;
		public const int RSSYS_SAVE1 = 1;
		public const int RSSYS_AUTO1 = 2;
		public const int RSSYS_AUTO2 = 3;

		/// <summary>
		/// RSRES_ matches RES_ name for name and value for value from XLS 0 to BOX 14. RSRES then
		/// puts LINEUP at 15 and moves BANNER to 16, while RES_BANNER is 15. A RES_ value therefore
		/// cannot be reused as an RSRES_ value for BANNER or anything after it.
		/// </summary>
		public const int RSRES_XLS = 0;
		public const int RSRES_COM = 1;
		public const int RSRES_HEAD = 2;
		public const int RSRES_BODY_LOWER = 3;
		public const int RSRES_BODY_UPPER = 4;
		public const int RSRES_BACK = 5;
		public const int RSRES_FURNITURE = 6;
		public const int RSRES_SOUND = 7;
		public const int RSRES_MATERIAL = 8;
		public const int RSRES_EVENT = 9;
		public const int RSRES_EFFECT = 10;
		public const int RSRES_TITLE = 11;
		public const int RSRES_COMBO = 12;
		public const int RSRES_SHELF = 13;
		public const int RSRES_BOX = 14;
		public const int RSRES_LINEUP = 15;
		public const int RSRES_BANNER = 16;

		/// <summary>
		/// Static, unlike resGame_, resChara_, resSound_ and resChip_ below, so one manager is
		/// shared by every AppData instance.
		/// </summary>
		public static ResourceManager resCom_;
		/// <summary>
		/// The RESCOM_ numbers start at 3 and leave gaps; for example 15, 17 to 21 and 24 have no
		/// constant in this run. Adding one to a constant does not reliably give the next named
		/// entry.
		/// </summary>
		public const int RESCOM_SEB_TALK00 = 3;

		public const int RESCOM_SEB_BARW = 4;

		public const int RESCOM_SEB_RANK_ARW = 5;

		public const int RESCOM_SEB_FINGER_L = 6;

		public const int RESCOM_SEB_FINGER_R = 7;

		public const int RESCOM_SEB_FUKITAIL = 8;

		public const int RESCOM_SEB_MENU = 9;

		public const int RESCOM_SEB_PUSH = 10;

		public const int RESCOM_SEB_TITLEBAR = 11;

		public const int RESCOM_SEB_NUM1 = 12;

		public const int RESCOM_SEB_CURSOR = 13;

		public const int RESCOM_SEB_MENUBAR = 14;

		public const int RESCOM_SEB_MENU_SELECT = 16;

		public const int RESCOM_SEB_COM_FINGER_DOWN = 22;

		public const int RESCOM_SEB_COM_GAUGE_SMILE = 23;

		public const int RESCOM_SEB_FUKIDASHI03 = 26;

		public const int RESCOM_SEB_COM_SHUTTER = 27;

		public const int RESCOM_SEB_YEN = 31;

		public const int RESCOM_SEB_FIRE = 32;

		public const int RESCOM_SEB_WINDOW_BLOND = 33;

		public const int RESCOM_SEB_WINDOW_BLACK = 36;

		public const int RESCOM_SEB_SEASON = 38;

		public const int RESCOM_SEB_CLOCK_NUM = 39;

		/// <summary>
		/// NUMBER_MONTH00 is 40 and LIGHT00 is 42, with nothing named at 41 here. The 00 suffix
		/// does not mean a numbered series follows in adjacent constants.
		/// </summary>
		public const int RESCOM_SEB_NUMBER_MONTH00 = 40;

		public const int RESCOM_SEB_LIGHT00 = 42;

		public const int RESCOM_SEB_SHOP_ENTRANCE_LIGHT = 43;

		public const int RESCOM_SEB_MENU_ICON = 44;

		public const int RESCOM_SEB_RESULT = 46;

		public const int RESCOM_SEB_BOTTOM_INFOBAR_NORMAL = 50;

		public const int RESCOM_SEB_TRACK = 53;

		public const int RESCOM_SEB_MAILORDER_BAR = 54;

		public const int RESCOM_SEB_FUKIDASHI_READY = 55;

		public const int RESCOM_SEB_DEBUG_NUM = 56;

		/// <summary>
		/// NUMBER00 (58) has colored and variant siblings far from it: NUMBER00_GREEN 120,
		/// NUMBER00_BLUE 292, NUMBER00_RED 293, NUMBER00_BLUE_2 296 and NUMBER00_GREEN_2 297. Their
		/// values can't be computed from NUMBER00 by an offset.
		/// </summary>
		public const int RESCOM_SEB_NUMBER00 = 58;

		public const int RESCOM_SEB_LEVEL_UP = 59;

		public const int RESCOM_SEB_HISHO_TALK = 60;

		public const int RESCOM_SEB_CLERK_BACK = 61;

		public const int RESCOM_SEB_ROLE_ICON = 62;

		public const int RESCOM_SEB_CONVEYOR = 64;

		public const int RESCOM_SEB_OKASHI_MAKE_INFO1 = 66;

		public const int RESCOM_SEB_NUM_OKASHI_NEHUDA = 69;

		public const int RESCOM_SEB_OKASHI_BACK = 70;

		public const int RESCOM_SEB_LV_ICON = 71;

		public const int RESCOM_SEB_OKASHI_INFO_BACK = 72;

		public const int RESCOM_SEB_STR_APP_TASTE = 73;

		public const int RESCOM_SEB_MINI_CORNER = 75;

		public const int RESCOM_SEB_WINDOW_CORNER_MIDDLE = 76;

		public const int RESCOM_SEB_HASEN = 77;

		public const int RESCOM_SEB_WINDOW_BACK00 = 78;

		/// <summary>
		/// OVEN_ANIME, OVEN_IN_ANIME and OVEN_ACT_ANIME are consecutive at 79 to 81;
		/// OVEN_ACT_ANIME_RARE1 sits later at 84, after DOUGH 82 and DOUGH_RARE1 83.
		/// </summary>
		public const int RESCOM_SEB_OVEN_ANIME = 79;

		public const int RESCOM_SEB_OVEN_IN_ANIME = 80;

		public const int RESCOM_SEB_OVEN_ACT_ANIME = 81;

		public const int RESCOM_SEB_DOUGH = 82;

		public const int RESCOM_SEB_DOUGH_RARE1 = 83;

		public const int RESCOM_SEB_OVEN_ACT_ANIME_RARE1 = 84;

		public const int RESCOM_SEB_OKASHI_KAGO_TATE = 85;

		public const int RESCOM_SEB_OKASHI_KAGO_YOKO = 86;

		public const int RESCOM_SEB_CLERK_HAVE_KAGO_HAND = 87;

		public const int RESCOM_SEB_CONVEYOR_TATE = 88;

		public const int RESCOM_SEB_ICON_HAYARI = 89;

		public const int RESCOM_SEB_OKASHI_DETAIL_FUKI = 90;

		public const int RESCOM_SEB_TURN_ICON = 91;

		public const int RESCOM_SEB_ICON_PLUS = 92;
		
		public const int RESCOM_SEB_NUMBER2 = 93;

		public const int RESCOM_SEB_EAT_TOREI = 94;

		public const int RESCOM_SEB_DISH = 95;

		public const int RESCOM_SEB_PREPARE = 96;

		public const int RESCOM_SEB_EATIN_DRINK_COFFEE = 97;

		public const int RESCOM_SEB_EATIN_DRINK_MELON = 98;

		public const int RESCOM_SEB_GRADE = 100;

		public const int RESCOM_SEB_PAPER_SNOW = 101;

		public const int RESCOM_SEB_SPOT_LIGHT = 102;

		public const int RESCOM_SEB_COST_STAR = 107;

		public const int RESCOM_SEB_COMBO_DRAW_ICON = 108;

		public const int RESCOM_SEB_COM_TREND_GAUGE = 109;

		public const int RESCOM_SEB_COM_TREND_INFO = 110;

		public const int RESCOM_SEB_STATUS_INFO = 112;

		public const int RESCOM_SEB_ICON_SWEET = 113;

		public const int RESCOM_SEB_ICON_TEX = 114;

		public const int RESCOM_SEB_RARE_UP_FONT = 115;

		public const int RESCOM_SEB_FOOD_RARE_FIRE = 116;

		public const int RESCOM_SEB_KADAN_1 = 118;

		public const int RESCOM_SEB_OVEN_SMOKE = 119;

		public const int RESCOM_SEB_NUMBER00_GREEN = 120;

		public const int RESCOM_SEB_MAKING_INFO_WINDOW = 122;

		public const int RESCOM_SEB_POP_GAUGE = 123;

		public const int RESCOM_SEB_SAMPLING_FUKIDASHI = 124;

		public const int RESCOM_SEB_SAMPLING_VOICE_FUKIDASHI = 125;

		public const int RESCOM_SEB_SAMPLING_BACK = 126;

		public const int RESCOM_SEB_SOUGOU_RANK = 127;

		public const int RESCOM_SEB_SALES_DRAW_FONT = 128;

		public const int RESCOM_SEB_CONCOUR_BOTTOM_INFO = 129;

		public const int RESCOM_SEB_KAIRO_HANE = 131;

		public const int RESCOM_SEB_CONCOUR_TABLE = 132;

		public const int RESCOM_SEB_COLOR_SAMPLE = 133;

		public const int RESCOM_SEB_DISH_INFO_HAITI = 134;

		public const int RESCOM_SEB_DISH_INFO_CAPACITY = 135;

		public const int RESCOM_SEB_ENTRANCE_POP = 136;

		/// <summary>
		/// The three CONCOUR_DIFFICULTY_ constants run APP 137, TAS 138, FLA 139. The combo
		/// animations use the same APP, TAS, FLA order, while the STA_ICON flash effects use APP,
		/// FLA, TAS. Mapping between the groups by position alone would swap TAS and FLA.
		/// </summary>
		public const int RESCOM_SEB_CONCOUR_DIFFICULTY_APP = 137;

		public const int RESCOM_SEB_CONCOUR_DIFFICULTY_TAS = 138;

		public const int RESCOM_SEB_CONCOUR_DIFFICULTY_FLA = 139;

		public const int RESCOM_SEB_SWEET_INFO_STRING = 141;

		public const int RESCOM_SEB_TEX_INFO_STRING = 142;

		public const int RESCOM_SEB_CUSTOMER_LIKE_INFO = 143;

		public const int RESCOM_SEB_CONCOUR_AUDIENCE = 144;

		public const int RESCOM_SEB_CONCOUR_LONG_FUKIDASHI = 145;

		public const int RESCOM_SEB_BACK_WOOD = 146;

		public const int RESCOM_SEB_SALES_INFO_WINDOW = 147;

		public const int RESCOM_SEB_NEW_ICON = 148;

		public const int RESCOM_SEB_MONTHLY_WINDOW = 149;

		public const int RESCOM_SEB_BOTTOM_COMMAND = 150;

		public const int RESCOM_SEB_COMMAND_ICON = 151;

		public const int RESCOM_SEB_BOTTOM_KEY = 152;

		public const int RESCOM_SEB_SALE_ICON = 153;

		public const int RESCOM_SEB_ICON_TOROFI = 154;

		public const int RESCOM_SEB_ICON_LEVEL = 155;

		public const int RESCOM_SEB_MEDAL_FRAME = 156;

		public const int RESCOM_SEB_STATUS_ICON = 157;

		public const int RESCOM_SEB_ICON_DISH_TYPE = 158;

		public const int RESCOM_SEB_PRODUCTION_STARS = 160;

		public const int RESCOM_SEB_SATIS_GAUGE = 161;

		public const int RESCOM_SEB_NUMBER_SATISFY = 162;

		public const int RESCOM_SEB_SWEET_TEX_GAUGE = 163;

		public const int RESCOM_SEB_ICON_MINUS = 164;

		public const int RESCOM_SEB_COMBO_BACK = 165;

		public const int RESCOM_SEB_TOPPING = 166;

		public const int RESCOM_SEB_OKASHI_MAKE_LV_ICON = 167;

		public const int RESCOM_SEB_NUMBER_OKASHI_PARAM = 168;

		public const int RESCOM_SEB_MATERIAL_GET_WINDOW = 169;

		public const int RESCOM_SEB_SOUGOU_RANK_BACK = 170;

		public const int RESCOM_SEB_ICON_NEW_RECORD = 171;

		public const int RESCOM_SEB_ICON_KAI = 172;

		public const int RESCOM_SEB_SHELF_INFO_BACK = 173;

		public const int RESCOM_SEB_JUDGE_BACK = 174;

		public const int RESCOM_SEB_ENTRANCE_POP_SHADOW = 175;

		public const int RESCOM_SEB_PLAYER_CURSOR = 176;

		public const int RESCOM_SEB_SELECT_SHELF = 177;

		public const int RESCOM_SEB_RED_FLAG = 178;

		public const int RESCOM_SEB_USE_MEDAL = 179;

		public const int RESCOM_SEB_USE_RECIPE = 180;

		public const int RESCOM_SEB_PRESENT_BOX = 181;

		public const int RESCOM_SEB_KIND_INFO_STRING = 182;

		public const int RESCOM_SEB_NUM_CLERK = 183;

		public const int RESCOM_SEB_NUM_CLERK_UP = 184;

		public const int RESCOM_SEB_COM_TREND_GAUGE_MINI = 185;

		public const int RESCOM_SEB_NUMBER_OKASHI_PARAM_GREEN = 186;

		public const int RESCOM_SEB_GAUGE_RED_BLUE = 187;

		public const int RESCOM_SEB_PROGRESS_WINDOW = 188;

		public const int RESCOM_SEB_FAV_WINDOW = 189;

		public const int RESCOM_SEB_ORDER_MIN = 190;

		public const int RESCOM_SEB_ORDER_MAX = 191;

		public const int RESCOM_SEB_NUMBER_SATISFY_ORANGE = 192;

		public const int RESCOM_SEB_SWEETS_NEW_ICON = 193;

		public const int RESCOM_SEB_WINDOW_ORDER_COME = 194;

		public const int RESCOM_SEB_JUDGE_BACK_FINAL = 195;

		public const int RESCOM_SEB_SNOW00 = 196;

		public const int RESCOM_SEB_RAIN00 = 197;

		public const int RESCOM_SEB_RIVAL_DOUBLE = 198;

		public const int RESCOM_SEB_RIVAL_EMPLOY_STAND = 199;

		public const int RESCOM_SEB_SAMPLING_DAMAGE = 200;

		public const int RESCOM_SEB_HP_BAR = 201;

		public const int RESCOM_SEB_LIKE_SELECT = 202;

		public const int RESCOM_SEB_FIRE_JUMBO = 203;

		public const int RESCOM_SEB_NUM_WHITE_BLUE = 204;

		public const int RESCOM_SEB_SCORE_RANK = 205;

		public const int RESCOM_SEB_PLATINUM_MEDAL = 206;

		public const int RESCOM_SEB_MOVE_SELL_INFO_BAR = 207;

		public const int RESCOM_SEB_PLAN_ICON = 208;

		public const int RESCOM_SEB_PLAN_SELECT_WINDOW = 209;

		/// <summary>
		/// MOVE_SALE_NUMBER, its RED and BLUE forms are consecutive at 210 to 212; the _2 forms of
		/// RED and BLUE are at 330 and 331, so RED_2 is RED + 119.
		/// </summary>
		public const int RESCOM_SEB_MOVE_SALE_NUMBER = 210;

		public const int RESCOM_SEB_MOVE_SALE_NUMBER_RED = 211;

		public const int RESCOM_SEB_MOVE_SALE_NUMBER_BLUE = 212;

		public const int RESCOM_SEB_MOVE_SALE_STR = 213;

		public const int RESCOM_SEB_MOVE_SALE_NUM_MONEY = 214;

		public const int RESCOM_SEB_PREMIUM_TICKET = 215;

		public const int RESCOM_SEB_NUM_HEAL_TIME = 216;

		public const int RESCOM_SEB_HEAL_TIME_CORON = 217;

		public const int RESCOM_SEB_TRESURE_BOX = 218;

		public const int RESCOM_SEB_TRESURE_BOTTOM = 219;

		public const int RESCOM_SEB_OPEN_CLERK = 220;

		public const int RESCOM_SEB_TRESURE_BOTTOM_GET = 221;

		public const int RESCOM_SEB_TRESURE_BOTTOM_CLOSE = 222;

		public const int RESCOM_SEB_OKASHI_DENDOU_BACK = 223;

		public const int RESCOM_SEB_DENDOU_RIGHT_BACK = 224;

		public const int RESCOM_SEB_DENDOU_BOTTOM = 225;

		public const int RESCOM_SEB_MATERIAL_SELECT_USED = 226;

		public const int RESCOM_SEB_INTEREST_FIRE = 227;

		public const int RESCOM_SEB_DENDOU_FUKIDASHI = 228;

		public const int RESCOM_SEB_SCREEN_NUNO = 229;

		public const int RESCOM_SEB_NUM_LIGHT = 230;

		public const int RESCOM_SEB_TOKEI = 231;

		public const int RESCOM_SEB_DENDOU_MEDAL_FRAME = 232;

		public const int RESCOM_SEB_MINI_CHARA_ALL = 233;

		public const int RESCOM_SEB_NUM_LOG_TIME = 234;

		public const int RESCOM_SEB_TREE_ARROW = 235;

		public const int RESCOM_SEB_NUM_LOG_MINUS = 236;

		public const int RESCOM_SEB_NUM_LOG_PLUS = 237;

		public const int RESCOM_SEB_NUM_MOVE_SALE_PARAM = 238;

		public const int RESCOM_SEB_HAKARI = 239;

		public const int RESCOM_SEB_TASSEIRITU = 240;

		public const int RESCOM_SEB_WEIGHT_OVER = 241;

		public const int RESCOM_SEB_AUTO_DOOR = 242;

		public const int RESCOM_SEB_SUPER_UP = 243;

		public const int RESCOM_SEB_DEVIL_KING_KARIO = 244;

		public const int RESCOM_SEB_TYOUTYO_YELLOW = 245;

		public const int RESCOM_SEB_TYOUTYO_WHITE = 246;

		public const int RESCOM_SEB_MENU_SELECT2 = 247;

		public const int RESCOM_SEB_ANDROID_MENU = 248;

		public const int RESCOM_SEB_ANDROID_EIGYOU_COMMAND = 249;

		public const int RESCOM_SEB_SCORE_ICON = 250;

		public const int RESCOM_SEB_PLAN_FRAME = 251;

		public const int RESCOM_SEB_PLAN_SELECT_FRAME = 252;

		public const int RESCOM_SEB_PLAN_TITLE_FRAME = 253;

		public const int RESCOM_SEB_MOVE_MENU_BUTTON = 254;

		public const int RESCOM_SEB_MOVE_MEDAL_FRAME = 255;

		public const int RESCOM_SEB_SOUSAKU_SELECT_NOTUSE = 256;

		public const int RESCOM_SEB_TIME_SELECT_FRAME = 257;

		public const int RESCOM_SEB_TIME_SELECT_STRING = 258;

		public const int RESCOM_SEB_REFORM_MENU = 259;

		public const int RESCOM_SEB_REFORM_BACK_LOOP = 260;

		public const int RESCOM_SEB_REFORM_TOP_INFO = 261;

		public const int RESCOM_SEB_FRIEND_MARK = 262;

		public const int RESCOM_SEB_FRIEND_SHADOW = 263;

		public const int RESCOM_SEB_FRIEND_LAMP = 264;

		public const int RESCOM_SEB_FRIEND_STRING = 265;

		public const int RESCOM_SEB_NUM_HAVE_OKASHI_COUPON = 266;

		/// <summary>
		/// UMBRELLA_00 to UMBRELLA_03 are consecutive (267 to 270), so UMBRELLA_00 + n names the
		/// nth for n from 0 to 3. For example, n = 2 gives 269, UMBRELLA_02.
		/// </summary>
		public const int RESCOM_SEB_UMBRELLA_00 = 267;

		public const int RESCOM_SEB_UMBRELLA_01 = 268;

		public const int RESCOM_SEB_UMBRELLA_02 = 269;

		public const int RESCOM_SEB_UMBRELLA_03 = 270;

		public const int RESCOM_SEB_WINDOW_MARKER = 271;

		public const int RESCOM_SEB_SANTI_SKILL = 272;

		public const int RESCOM_SEB_TOUCH_TURBO = 273;

		public const int RESCOM_SEB_ICON_BATU = 274;

		public const int RESCOM_SEB_ITEM_COMPOSITION_PARTS = 275;

		public const int RESCOM_SEB_MANZOKU_YOSOU = 276;

		public const int RESCOM_SEB_RARE_STAR = 277;

		public const int RESCOM_SEB_RARE_GAUGE = 278;

		public const int RESCOM_SEB_GYOUSYOU_MAN = 279;

		public const int RESCOM_SEB_ANDROID_MENU_LARGE = 280;

		/// <summary>
		/// The four CLAP_ASSIST constants interleave two numbers with D and R forms: 00D 281, 00R
		/// 282, 01D 283, 01R 284. The D form of number k is 281 + 2k and its R form is one more.
		/// </summary>
		public const int RESCOM_SEB_CLAP_ASSIST00D = 281;

		public const int RESCOM_SEB_CLAP_ASSIST00R = 282;

		public const int RESCOM_SEB_CLAP_ASSIST01D = 283;

		public const int RESCOM_SEB_CLAP_ASSIST01R = 284;

		public const int RESCOM_SEB_MAKE_BOTTOM = 285;

		public const int RESCOM_SEB_SHOP_INFO_AWARD_FRAME = 286;

		public const int RESCOM_SEB_BIG_UP_YAZIRUSI = 287;

		public const int RESCOM_SEB_ITEM_USE_FRAME = 288;

		public const int RESCOM_SEB_ITEM_USE_FILL_RECT = 289;

		public const int RESCOM_SEB_ITEM_NEW_WINDOW = 290;

		public const int RESCOM_SEB_BONUS = 291;

		public const int RESCOM_SEB_NUMBER00_BLUE = 292;

		public const int RESCOM_SEB_NUMBER00_RED = 293;

		public const int RESCOM_SEB_NUMBER_NEHUDA_GREEN = 294;

		public const int RESCOM_SEB_PRODUCTION_BACK = 295;

		public const int RESCOM_SEB_NUMBER00_BLUE_2 = 296;

		public const int RESCOM_SEB_NUMBER00_GREEN_2 = 297;

		public const int RESCOM_SEB_TRESURE_BACK = 298;

		public const int RESCOM_SEB_TRESURE_RESULT_FRAME = 299;

		public const int RESCOM_SEB_CONCOUR_REWARD_FRAME = 300;

		public const int RESCOM_SEB_CONCOUR_REWARD_ICON = 301;

		public const int RESCOM_SEB_NUMBER_DICE = 302;

		public const int RESCOM_SEB_SUGOROKU_MASU = 303;

		public const int RESCOM_SEB_SUGOROKU_BACK = 304;

		/// <summary>
		/// The SUGOROKU_TIYOKO poses STAND, JUMP, DASH and SAD are consecutive (305 to 308), but
		/// SIT is at 310, after CLEAR_FRAME at 309. A loop from STAND over five values would hit
		/// CLEAR_FRAME.
		/// </summary>
		public const int RESCOM_SEB_SUGOROKU_TIYOKO_STAND = 305;

		public const int RESCOM_SEB_SUGOROKU_TIYOKO_JUMP = 306;

		public const int RESCOM_SEB_SUGOROKU_TIYOKO_DASH = 307;

		public const int RESCOM_SEB_SUGOROKU_TIYOKO_SAD = 308;

		public const int RESCOM_SEB_SUGOROKU_CLEAR_FRAME = 309;

		public const int RESCOM_SEB_SUGOROKU_TIYOKO_SIT = 310;

		public const int RESCOM_SEB_NORMA_ACHIEVE = 311;

		public const int RESCOM_SEB_KYOUKA_RECIPE_BACK = 312;

		public const int RESCOM_SEB_KYOUKA_GAUGE = 313;

		public const int RESCOM_SEB_NUMBER_KYOUKA = 314;

		public const int RESCOM_SEB_CONCOUR_DIFF_URA = 315;

		public const int RESCOM_SEB_CONCOUR_DIFF_URA_2 = 316;

		public const int RESCOM_SEB_CONCOUR_DIFF_URA_STAR = 317;

		public const int RESCOM_SEB_CONCOUR_DIFF_URA_STAR_LAST = 318;

		public const int RESCOM_SEB_CRYSTAL = 319;

		public const int RESCOM_SEB_LABO_BACK = 320;

		public const int RESCOM_SEB_LABO_HAKASE = 321;

		public const int RESCOM_SEB_LABO_ROBO = 322;

		public const int RESCOM_SEB_LABO_ROBO_NORMAL = 323;

		public const int RESCOM_SEB_SUGOROKU_RESERVE = 324;

		public const int RESCOM_SEB_RECIPE_ROBO_ICON = 325;

		public const int RESCOM_SEB_SUGOROKU_GAUGE = 326;

		public const int RESCOM_SEB_DICE_STOCK = 327;

		public const int RESCOM_SEB_SUGOROKU_JP_GAUGE = 328;

		public const int RESCOM_SEB_JP_EFFECT = 329;

		public const int RESCOM_SEB_MOVE_SALE_NUMBER_RED_2 = 330;

		public const int RESCOM_SEB_MOVE_SALE_NUMBER_BLUE_2 = 331;

		public const int RESCOM_SEB_RARE_METAL = 332;

		public const int RESCOM_SEB_SUGOROKU_POINT_FRAME = 333;

		public const int RESCOM_SEB_SUGOROKU_MASU_ALL = 334;

		public const int RESCOM_SEB_NUMBER_DICE_GOLD = 335;

		public const int RESCOM_SEB_JP_REST_FRAME = 336;

		public const int RESCOM_SEB_KYOUKA_METER = 337;

		public const int RESCOM_SEB_JACKPOT = 338;

		public const int RESCOM_SEB_DENDOU_INFO = 339;

		public const int RESCOM_SEB_DENDOU_DIFF = 340;

		public const int RESCOM_SEB_DENDOU_INFO_BACK_FRAME = 341;

		public const int RESCOM_SEB_DENDOU_INFO_BACK_BOTTOM = 342;

		public const int RESCOM_SEB_DENDOU_INFO_ICON = 343;

		public const int RESCOM_SEB_ITEM_RANK_GAUGE = 344;

		public const int RESCOM_SEB_FONT_ITEM_RANK = 345;

		public const int RESCOM_SEB_ICON_SYUUME = 346;

		public const int RESCOM_SEB_RECIPE_ROBO_LED = 347;

		public const int RESCOM_SEB_RECIPE_BOROBORO = 348;

		public const int RESCOM_SEB_RECIPE_ROBO_PIPE = 349;

		/// <summary>
		/// YOROKOBI_1 and _2 are 350 and 351, KANZENSEIHA takes 352, and _3 and _4 follow at 353
		/// and 354. YOROKOBI_1 + 2 is therefore KANZENSEIHA, not YOROKOBI_3.
		/// </summary>
		public const int RESCOM_SEB_HAKASE_YOROKOBI_1 = 350;

		public const int RESCOM_SEB_HAKASE_YOROKOBI_2 = 351;

		public const int RESCOM_SEB_KANZENSEIHA = 352;

		public const int RESCOM_SEB_HAKASE_YOROKOBI_3 = 353;

		public const int RESCOM_SEB_HAKASE_YOROKOBI_4 = 354;

		public const int RESCOM_SEB_RECIPE_LABO_MENU = 355;

		public const int RESCOM_SEB_LABO_JOSYU = 356;

		public const int RESCOM_SEB_CURRENCY_GOLD = 357;

		public const int RESCOM_SEB_WEEK_BONUS_ICON = 358;

		public const int RESCOM_SEB_WEEK_BONUS_FRAME = 359;

		public const int RESCOM_SEB_RECIPE_AMOUNT_FRAME = 360;

		public const int RESCOM_SEB_MOVE_KYAKU_LIKE_FRAME = 361;

		public const int RESCOM_SEB_SYSTEM_BAR = 362;

		public const int RESCOM_SEB_GATYA_ITEM_FRAME = 363;

		public const int RESCOM_SEB_GATYA_BACK = 364;

		public const int RESCOM_SEB_GATYA_RANK_UP = 365;

		public const int RESCOM_SEB_SLOT_BLACK = 366;

		public const int RESCOM_SEB_SLOT_BACK = 367;

		public const int RESCOM_SEB_MAX_ICON = 368;

		public const int RESCOM_SEB_MOVESALE_LV_FRAME = 369;

		public const int RESCOM_SEB_KUMA_TALK = 370;

		public const int RESCOM_SEB_MOVE_FAILED = 371;

		public const int RESCOM_SEB_GATYA_MENU = 372;

		public const int RESCOM_SEB_SELL_2BAI_ICON = 373;

		public const int RESCOM_SEB_MOVE_SALE_MARUBATU = 374;

		public const int RESCOM_SEB_SUNADOKEI = 375;

		public const int RESCOM_SEB_WNDCORNER_CHARAMAKE = 376;

		public const int RESCOM_SEB_ICON_OUEN = 377;

		public const int RESCOM_IMG_AND_FAQBACK = 378;

		public const int RESCOM_IMG_AND_RIREKIBACK = 379;

		public const int RESCOM_SEB_MANEKIN = 378;

		public const int RESCOM_SEB_DENDOU_POINT_ICON = 379;

		public const int RESCOM_SEB_NUMBER_05 = 380;

		public const int RESCOM_SEB_WNDCORNER_CHARAMAKE_BLACK = 381;

		public const int RESCOM_SEB_MOVE_SELL_INFO_BAR_MENU = 382;

		public const int RESCOM_SEB_FRIEND_OKASHI_FRAME = 383;

		public const int RESCOM_SEB_MAMONAKU = 384;

		public const int RESCOM_SEB_CAMPAIGN_BACK = 385;

		public const int RESCOM_IMG_BUTTON_SHARE = 397;
		public const int RESCOM_SEB_RARE_STR_ICON = 386;

		public const int RESCOM_SEB_WINDOW_GRAY = 387;

		public const int RESCOM_SEB_KAIRO_WAIT = 388;

		public const int RESCOM_SEB_SOFUKO_WAIT = 389;

		public const int RESCOM_SEB_NUM_MINI_GREEN = 390;

		public const int RESCOM_SEB_NUM_MINI_RED = 391;

		public const int RESCOM_SEB_NUM_YELLOW_2 = 392;

		public const int RESCOM_SEB_NUM_BLUE = 393;

		public const int RESCOM_SEB_NUM_RED = 394;

		public const int RESCOM_SEB_SCROLL_ARROW = 395;

		public const int RESCOM_SEB_NEW = 396;

		public const int RESCOM_SEB_INSTALL_BONUS_CAMPAIGN = 397;

		public const int RESCOM_SEB_PUSHBLINK_2 = 398;

		public const int RESCOM_SEB_INSTALL_BONUS = 399;


		
		/// <summary>
		/// An instance field, not static, so each AppData holds its own resGame_; RESGAME_SEB_TREE
		/// is its single named number here.
		/// </summary>
		public ResourceManager resGame_;
		public const int RESGAME_SEB_TREE = 0;

		
		public ResourceManager resChara_;
		
		// リソース-音
		public ResourceManager resSound_;
		/// <summary>
		/// Sound numbers run 0 to 33 with no gaps: music-like names come first (MAIN to KANASHIMI,
		/// 0 to 10), then effect names from 11 on.
		/// </summary>
		public const int RESSOUND_SND_MAIN = 0;

		public const int RESSOUND_SND_MAKING_1 = 1;

		public const int RESSOUND_SND_MAKING_2 = 2;

		public const int RESSOUND_SND_CONCOUR = 3;

		public const int RESSOUND_SND_MAIN_NIGHT = 4;

		public const int RESSOUND_SND_URA_CONCOUR = 5;

		public const int RESSOUND_SND_BOSS = 6;

		public const int RESSOUND_SND_BOSS2 = 7;

		public const int RESSOUND_SND_DENDOU = 8;

		public const int RESSOUND_SND_YOROKOBI = 9;

		public const int RESSOUND_SND_KANASHIMI = 10;

		/// <summary>
		/// SE01 to SE04 are 11 to 14 and REGI_SE01 to REGI_SE06 are 15 to 20, so SE0k is 10 + k and
		/// REGI_SE0k is 14 + k. For example, REGI_SE03 is 17.
		/// </summary>
		public const int RESSOUND_SND_SE01 = 11;

		public const int RESSOUND_SND_SE02 = 12;

		public const int RESSOUND_SND_SE03 = 13;

		public const int RESSOUND_SND_SE04 = 14;

		public const int RESSOUND_SND_REGI_SE01 = 15;

		public const int RESSOUND_SND_REGI_SE02 = 16;

		public const int RESSOUND_SND_REGI_SE03 = 17;

		public const int RESSOUND_SND_REGI_SE04 = 18;

		public const int RESSOUND_SND_REGI_SE05 = 19;

		public const int RESSOUND_SND_REGI_SE06 = 20;

		public const int RESSOUND_SND_SE_KIRAN = 21;

		public const int RESSOUND_SND_SE_PICO = 22;

		public const int RESSOUND_SND_SE_LVUP = 23;

		public const int RESSOUND_SND_SE_CLOSE = 24;

		public const int RESSOUND_SND_SE_OPEN = 25;

		public const int RESSOUND_SND_SE_CHIME = 26;

		public const int RESSOUND_SND_SE_PON = 27;

		public const int RESSOUND_SND_SE_DAMAGE = 28;

		public const int RESSOUND_SND_SE_DEATH = 29;

		public const int RESSOUND_SND_SE_DRUMROLL = 30;

		public const int RESSOUND_SND_SE_DRUMROLL_SHORT = 31;

		public const int RESSOUND_SND_SE_DRUMROLL_LONG = 32;

		public const int RESSOUND_SND_SE_REGI_TURBO = 33;

		
		// リソース-地図部品
		public ResourceManager resChip_;
		

		
		// リソース-アニメーションチップ（下半身）
		public static ResourceManager resBodyLower_;
		// リソース-アニメーションチップ（上半身）
		public static ResourceManager resBodyUpper_;
		// リソース-アニメーションチップ（頭部）
		public static ResourceManager resHead_;
		// リソース-背景
		public static ResourceManager resBack_;

		/// <summary>
		/// The IMG_ numbers here start at 10 and skip 29 and 32. The SEB_ numbers further down
		/// start at 0 and also use 10 (STOCK_TABLE beside CONCOUR_BACK), so an IMG value and an SEB
		/// value cannot share one lookup.
		/// </summary>
		public const int RESBACK_IMG_CONCOUR_BACK = 10;

		public const int RESBACK_IMG_CONCOUR_INFO = 11;

		public const int RESBACK_IMG_CONCOUR_TOP_INFO = 12;

		public const int RESBACK_IMG_CONCOUR_OKASHI_LIGHT = 13;

		/// <summary>
		/// PRODUCTION_1 to PRODUCTION_11 are consecutive (14 to 24), so PRODUCTION_n is 13 + n; for
		/// example PRODUCTION_5 is 18.
		/// </summary>
		public const int RESBACK_IMG_PRODUCTION_1 = 14;

		public const int RESBACK_IMG_PRODUCTION_2 = 15;

		public const int RESBACK_IMG_PRODUCTION_3 = 16;

		public const int RESBACK_IMG_PRODUCTION_4 = 17;

		public const int RESBACK_IMG_PRODUCTION_5 = 18;

		public const int RESBACK_IMG_PRODUCTION_6 = 19;

		public const int RESBACK_IMG_PRODUCTION_7 = 20;

		public const int RESBACK_IMG_PRODUCTION_8 = 21;

		public const int RESBACK_IMG_PRODUCTION_9 = 22;

		public const int RESBACK_IMG_PRODUCTION_10 = 23;

		public const int RESBACK_IMG_PRODUCTION_11 = 24;

		public const int RESBACK_IMG_NEW_CUSTOMER_BACK = 25;

		public const int RESBACK_IMG_NEW_CUSTOMER_WINDOW = 26;

		public const int RESBACK_IMG_URA_CONCOUR_BACK = 27;

		public const int RESBACK_IMG_URA_CONCOUR_BOSS_BACK = 28;

		public const int RESBACK_IMG_AWARD_BACK = 30;

		public const int RESBACK_IMG_BACK_MINI_SHOP = 31;

		/// <summary>
		/// XMAS_LIGHT is 33 and its _1 and _2 forms follow at 34 and 35, so the plain name acts as
		/// the zeroth of the three.
		/// </summary>
		public const int RESBACK_IMG_XMAS_LIGHT = 33;

		public const int RESBACK_IMG_XMAS_LIGHT_1 = 34;

		public const int RESBACK_IMG_XMAS_LIGHT_2 = 35;

		/// <summary>
		/// SEB_ numbers of the background set run 0 to 10 with no gaps.
		/// </summary>
		public const int RESBACK_SEB_MOVE_PLACE_ALL = 0;

		public const int RESBACK_SEB_SHOP_NIGHT_BLACK = 1;

		public const int RESBACK_SEB_SHOP_TWILIGHT_CENTER = 2;

		public const int RESBACK_SEB_SHOP_TWILIGHT_SIDE = 3;

		public const int RESBACK_SEB_SHOP_BACK_YOHAKU = 4;

		public const int RESBACK_SEB_SHOP_BACK = 5;

		public const int RESBACK_SEB_RED_FLASH = 6;

		public const int RESBACK_SEB_LOG_MENU_BLACK = 7;

		public const int RESBACK_SEB_SHOP_OUTSIDE_OPTION = 8;

		public const int RESBACK_SEB_YANE_SNOW = 9;

		public const int RESBACK_SEB_STOCK_TABLE = 10;

		
		/// <summary>
		/// The furniture numbers below leave 2 to 4 unnamed: CHAIR is 1, then the interior parts
		/// run GENKAN 5 to INNER_SHOP 12 in the same order as the INTERIOR_ style blocks above.
		/// </summary>
		public static ResourceManager resFurniture_;
		public const int RESFURNITURE_SEB_INTERIOR_CHAIR = 1;

		public const int RESFURNITURE_SEB_INTERIOR_GENKAN = 5;

		public const int RESFURNITURE_SEB_INTERIOR_YANE = 6;

		public const int RESFURNITURE_SEB_INTERIOR_HASHIRA = 7;

		public const int RESFURNITURE_SEB_INTERIOR_HISASHI = 8;

		public const int RESFURNITURE_SEB_INTERIOR_KADAN = 9;

		public const int RESFURNITURE_SEB_INTERIOR_SHUTTER = 10;

		public const int RESFURNITURE_SEB_INTERIOR_TABLE = 11;

		public const int RESFURNITURE_SEB_INTERIOR_INNER_SHOP = 12;

		
		/// <summary>
		/// resMaterial_ and resEvent_ are static like resCom_, so all instances see the same
		/// managers; RESEVENT_SEB_MANUAL_ANIM (3) is the only named event number.
		/// </summary>
		public static ResourceManager resMaterial_;
		public static ResourceManager resEvent_;
		public const int RESEVENT_SEB_MANUAL_ANIM = 3;

		public static ResourceManager resEffect_;

		/// <summary>
		/// Effect numbers start at 3 and skip 4, 5, 10, 11 and 24; the rest run up to
		/// ROBO_OK_SMOKE_BACK at 103.
		/// </summary>
		public const int RESEFFECT_SEB_EXPLOSION_00 = 3;

		public const int RESEFFECT_SEB_ICON_COMP = 6;

		public const int RESEFFECT_SEB_DATA_ICON = 7;

		public const int RESEFFECT_SEB_SAUCE_BOX = 8;

		public const int RESEFFECT_SEB_SAUCE_POUR = 9;

		public const int RESEFFECT_SEB_PREPARE_DUCK_BOARD = 12;

		public const int RESEFFECT_SEB_PREPARE_CLOUD = 13;

		public const int RESEFFECT_SEB_PREPARE_BACK = 14;

		public const int RESEFFECT_SEB_SWEAT = 15;

		public const int RESEFFECT_SEB_INFO_REST_SHELF = 16;

		public const int RESEFFECT_SEB_LIKE_FUKIDASHI = 17;

		public const int RESEFFECT_SEB_CLERK_STATUS_BACK = 18;

		public const int RESEFFECT_SEB_NEWS_PAPER_BACK = 19;

		public const int RESEFFECT_SEB_SMOKE_EVOLVED = 20;

		/// <summary>
		/// The three combo animations are consecutive in APP, TAS, FLA order (21 to 23), matching
		/// the CONCOUR_DIFFICULTY_ constants.
		/// </summary>
		public const int RESEFFECT_SEB_COMBO_APP_ANIM = 21;

		public const int RESEFFECT_SEB_COMBO_TAS_ANIM = 22;

		public const int RESEFFECT_SEB_COMBO_FLA_ANIM = 23;

		public const int RESEFFECT_SEB_MAKE_OK = 25;

		public const int RESEFFECT_SEB_IMAGE_COMBO = 26;

		public const int RESEFFECT_SEB_PRODUCTION_OWNER = 27;

		public const int RESEFFECT_SEB_ROBO_RIVAL = 28;

		public const int RESEFFECT_SEB_RESULT = 29;

		public const int RESEFFECT_SEB_BLOSSOM = 30;

		public const int RESEFFECT_SEB_AWARD_ICON = 31;

		public const int RESEFFECT_SEB_SALES_LOG_ICON = 32;

		public const int RESEFFECT_SEB_SALES_MINI_ICON = 33;

		public const int RESEFFECT_SEB_MOVE_LOG_FRAME = 34;

		public const int RESEFFECT_SEB_PLAN_SELECT_ICON = 35;

		public const int RESEFFECT_SEB_PLAN_SELECT_ANIME = 36;

		public const int RESEFFECT_SEB_PLAN_SELECT_TOP = 37;

		public const int RESEFFECT_SEB_PLAN_SELECT_FRAME = 38;

		public const int RESEFFECT_SEB_PLAN_DEPARTURE = 39;

		public const int RESEFFECT_SEB_PLAN_SELECT_FRAME_MIN = 40;

		public const int RESEFFECT_SEB_PLAN_ANIME_FRAME_MIN = 41;

		public const int RESEFFECT_SEB_PLAN_BOTTOM = 42;

		public const int RESEFFECT_SEB_PLAN_SELECT_WINDOW = 43;

		public const int RESEFFECT_SEB_PLAN_BACK_MOYOU = 44;

		public const int RESEFFECT_SEB_MOVE_LOG_TOP = 45;

		public const int RESEFFECT_SEB_SASIIRE_SELECT = 46;

		public const int RESEFFECT_SEB_MOVE_SELECT_GROUND = 47;

		public const int RESEFFECT_SEB_SALES_INFO_MINI = 48;

		public const int RESEFFECT_SEB_MOVE_RESULT_BOTTOM = 49;

		public const int RESEFFECT_SEB_MOVE_RESULT_URIAGE = 50;

		public const int RESEFFECT_SEB_MOVE_REWARD_BACK = 51;

		public const int RESEFFECT_SEB_MOVE_REWARD_ICON = 52;

		public const int RESEFFECT_SEB_MOVE_REWARD_INFO = 53;

		public const int RESEFFECT_SEB_MAKE_WAIT_FRAME = 54;

		public const int RESEFFECT_SEB_USE_WAIT_FRAME = 55;

		public const int RESEFFECT_SEB_MOVE_SELL_MINI_WINDOW = 56;

		public const int RESEFFECT_SEB_MINI_TRACK = 57;

		public const int RESEFFECT_SEB_RESULT_TRESURE_BACK = 58;

		public const int RESEFFECT_SEB_RESULT_URIAGE_BACK = 59;

		public const int RESEFFECT_SEB_RESULT_GET_EXP_BACK = 60;

		public const int RESEFFECT_SEB_RESULT_EXP_GAUGE = 61;

		public const int RESEFFECT_SEB_EQUIP_PARAM_STR = 62;

		public const int RESEFFECT_SEB_DENDOU_LIKE_FRAME = 63;

		public const int RESEFFECT_SEB_DENDOU_RIGHT_INFO = 64;

		public const int RESEFFECT_SEB_DENDOU_LIKE_HATENA = 65;

		public const int RESEFFECT_SEB_FIREWORKS = 66;

		public const int RESEFFECT_SEB_MANZOKU = 67;

		public const int RESEFFECT_SEB_DENDOU_KYAKUSOU_ICON = 68;

		public const int RESEFFECT_SEB_FALLEN = 69;

		public const int RESEFFECT_SEB_SPECIAL_MANZOKU = 70;

		public const int RESEFFECT_SEB_DENDOU_UP_EFFECT = 71;

		public const int RESEFFECT_SEB_DENDOU_UP_BACK = 72;

		public const int RESEFFECT_SEB_DENDOU_BACK_LIGHT = 73;

		public const int RESEFFECT_SEB_DAIMANZOKU = 74;

		public const int RESEFFECT_SEB_BIG_MANZOKU_MEDAL = 75;

		public const int RESEFFECT_SEB_APPEAR_KUTIKOMI_LV = 76;

		public const int RESEFFECT_SEB_MOVE_LOG_PARTS = 77;

		public const int RESEFFECT_SEB_LOG_TIME_CORON = 78;

		public const int RESEFFECT_SEB_LOG_PLUS_GOLD = 79;

		public const int RESEFFECT_SEB_LOG_PARAM_BACK = 80;

		public const int RESEFFECT_SEB_NEED_KUTIKOMI_WINDOW = 81;

		public const int RESEFFECT_SEB_MOVE_BOTTOM_INFO = 82;

		public const int RESEFFECT_SEB_PLAN_INTRO = 83;

		/// <summary>
		/// The STA_ICON flash effects go APP 84, FLA 85, TAS 86, which differs from the APP, TAS,
		/// FLA order of the combo animations above.
		/// </summary>
		public const int RESEFFECT_SEB_STA_ICON_APP_FLASH = 84;

		public const int RESEFFECT_SEB_STA_ICON_FLA_FLASH = 85;

		public const int RESEFFECT_SEB_STA_ICON_TAS_FLASH = 86;

		public const int RESEFFECT_SEB_SOUSAKU_YOHAKU = 87;

		public const int RESEFFECT_SEB_SOUSAKU_YOHAKU_LOOP = 88;

		public const int RESEFFECT_SEB_PASSER_TRACK = 89;

		public const int RESEFFECT_SEB_SUZUME = 90;

		public const int RESEFFECT_SEB_PASSER_CAT = 91;

		public const int RESEFFECT_SEB_PASSER_DOG = 92;

		public const int RESEFFECT_SEB_PASSER_DUCK = 93;

		public const int RESEFFECT_SEB_ITEM_USE_BACK = 94;

		public const int RESEFFECT_SEB_ITEM_USE_OKASHI_INFO = 95;

		public const int RESEFFECT_SEB_MOVE_MEDAL_FRAME_ANIME = 96;

		public const int RESEFFECT_SEB_SELECT_TIME_SITAZI = 97;

		public const int RESEFFECT_SEB_MOVE_INFO_NET_FAILED = 98;

		public const int RESEFFECT_SEB_MOWAMOWA = 99;

		public const int RESEFFECT_SEB_EFFECT_EXPLODE = 100;

		public const int RESEFFECT_SEB_ROBO_KIRAKIRA = 101;

		public const int RESEFFECT_SEB_ROBO_OK_SMOKE_FRONT = 102;

		public const int RESEFFECT_SEB_ROBO_OK_SMOKE_BACK = 103;

		/// <summary>
		/// Named FRAME_ rather than SEB_, so this 0 is a separate kind of index and does not refer
		/// to effect number 0.
		/// </summary>
		public const int RESEFFECT_FRAME_MOVE_BOTTOM_INFO_PLAN = 0;

		/// <summary>
		/// LOGPARTS_ numbers run 0 to 9 with no gaps; the three PARAM entries (STAMINA 0, CHARM 1,
		/// KUTIKOMI 2) follow the same order as SAVEI_MOVE_STAMINA, SAVEI_MOVE_CHARM and
		/// SAVEI_MOVE_KUTIKOMI, which sit at 120, 122 and 123 with SAVEI_MOVE_SALES_LV at 121 in
		/// between.
		/// </summary>
		public const int LOGPARTS_PARAM_STAMINA = 0;

		public const int LOGPARTS_PARAM_CHARM = 1;

		public const int LOGPARTS_PARAM_KUTIKOMI = 2;

		public const int LOGPARTS_NOW_STAMINA = 3;

		public const int LOGPARTS_WINDOW_YOBIKOMI = 4;

		public const int LOGPARTS_WINDOW_NIDAI = 5;

		public const int LOGPARTS_WINDOW_LIKE = 6;

		public const int LOGPARTS_STAR_YELLOW = 7;

		public const int LOGPARTS_STAR_BLACK = 8;

		public const int LOGPARTS_RARE_UP = 9;

		/// <summary>
		/// One sequence covers two groups: backs BLOND, SILVER, GOLD at 0 to 2 and kinds CLERK,
		/// MATERIAL, SATISFY at 3 to 5. A back and a kind therefore never share a value, and the
		/// kinds follow the clerk, material, satisfaction order of the ENTRY_AWARD_ triples.
		/// </summary>
		public const int AWARD_ICON_BACK_BLOND = 0;

		public const int AWARD_ICON_BACK_SILVER = 1;

		public const int AWARD_ICON_BACK_GOLD = 2;

		public const int AWARD_ICON_KIND_CLERK = 3;

		public const int AWARD_ICON_KIND_MATERIAL = 4;

		public const int AWARD_ICON_KIND_SATISFY = 5;

		/// <summary>
		/// Reward icons run 0 to 4 with no gaps and ITEM at 0.
		/// </summary>
		public const int REWARD_ICON_ITEM = 0;

		public const int REWARD_ICON_EVENT = 1;

		public const int REWARD_ICON_MEDAL = 2;

		public const int REWARD_ICON_OKASHI = 3;

		public const int REWARD_ICON_INTERIOR = 4;

		

		/// <summary>
		/// resCombo_, resShelf_ and resBox_ are static and shared across instances, like resCom_.
		/// </summary>
		public static ResourceManager resCombo_;
		public static ResourceManager resShelf_;
		public static ResourceManager resBox_;
		/// <summary>
		/// Box numbers start at 2; 0 and 1 have no name here.
		/// </summary>
		public const int RESBOX_SEB_MINI_ICON_MAIN = 2;

		public const int RESBOX_SEB_MINI_ICON_DISH = 3;

		public const int RESBOX_SEB_FRAME_MATERIAL_GENRE = 4;

		public const int CHIP_TEST = 0;

		public string[] manualTexts_;

		public Install[] installList_;
		
		//	マップ
		public Map map_;
		//	キャラクタ
		public Character[] characters_;
		//	インテリア解放済み数
		public int[] haveChipModels_;

		//	お客さんのバイト
		public java.util.Vector customerTask_;

		public string platform_;
		public int offSeason_;
		public int offYear_;
		public int offMonth_;
		public int offWeek_;
		/// <summary>
		/// offMoney_ is a long while the other off fields are int, so it holds amounts above
		/// 2147483647.
		/// </summary>
		public long offMoney_;
		public int offFloor_;
		public int offTenant_;
		
		//	ソフトキー
		public const int SOFT_NONE = 0;
		/// <summary>
		/// Soft key codes run 0 to 46 with no gaps; SOFT_NONE at 0 makes a zero-initialized code
		/// mean no key.
		/// </summary>
		public const int SOFT_KETTEI = 1;
		public const int SOFT_SYURYOU = 2;
		public const int SOFT_MODORU = 3;
		public const int SOFT_HAI = 4;
		public const int SOFT_IIE = 5;
		public const int SOFT_KAKUNIN = 6;
		public const int SOFT_SAVE = 7;
		public const int SOFT_MENU = 8;
		public const int SOFT_MY = 9;
		public const int SOFT_HIGH_RANK = 10;
		public const int SOFT_SITE = 11;
		public const int SOFT_FINISH = 12;
		public const int SOFT_OKASHI = 13;
		public const int SOFT_SHOP = 14;
		public const int SOFT_SORT = 15;
		public const int SOFT_RECIPE = 16;
		public const int SOFT_NAME = 17;
		public const int SOFT_DISMISS = 18;
		public const int SOFT_INFO_ON = 19;
		public const int SOFT_INFO_OFF = 20;
		public const int SOFT_SHELF = 21;
		public const int SOFT_OPEN = 22;
		public const int SOFT_CHANGE = 23;
		public const int SOFT_EVENT = 24;
		public const int SOFT_COMMAND = 25;
		public const int SOFT_TEKKYO = 26;
		public const int SOFT_ERASE = 27;
		public const int SOFT_MOVE_SALE_ON = 28;
		public const int SOFT_MOVE_SALE_OFF = 29;
		public const int SOFT_SCROLL_ON = 30;
		public const int SOFT_SCROLL_OFF = 31;
		public const int SOFT_SUPPLY = 32;
		public const int SOFT_HAZUSU = 33;
		public const int SOFT_MOVE_LOG = 34;
		public const int SOFT_INFO_CHANGE = 35;
		public const int SOFT_MAIN_SYSTEM = 36;
		public const int SOFT_RENAME = 37;
		public const int SOFT_PASSWORD = 38;
		public const int SOFT_YAMERU = 39;
		public const int SOFT_KYOUKA = 40;
		public const int SOFT_REFORM = 41;
		public const int SOFT_WAIRO = 42;
		public const int SOFT_CHEER = 43;
		public const int SOFT_KIYAKU = 44;
		public const int SOFT_GET = 45;
		public const int SOFT_RESTORE = 46;
		// システムセーブデータ
		public Property sys_;
		/// <summary>
		/// SYSSAVEP_END is 0 and no SYSSAVEP_ entry precedes it, so a table sized by it has length
		/// zero.
		/// </summary>
		public const int SYSSAVEP_END = 0;

		/// <summary>
		/// SYSSAVEI_ indices run 0 to 14 with no gaps and SYSSAVEI_END (15) equals their count.
		/// Each group of system save indices (P, I, L, S, B) numbers from 0 on its own and ends
		/// with its own END count.
		/// </summary>
		public const int SYSSAVEI_VER = 0;

		public const int SYSSAVEI_FLAG = 1;

		public const int SYSSAVEI_BGM_LEVEL = 2;

		public const int SYSSAVEI_SE_LEVEL = 3;

		public const int SYSSAVEI_REGIST_WAIT = 4;

		public const int SYSSAVEI_SAVE_EXIST = 5;

		public const int SYSSAVEI_OPEN_HIGHSPEED = 6;

		public const int SYSSAVEI_MAILORDER_TIME = 7;

		public const int SYSSAVEI_DLCNT = 8;

		public const int SYSSAVEI_CURRENCY = 9;

		public const int SYSSAVEI_PADMODE = 10;

		public const int SYSSAVEI_SAVE1_DATE = 11;

		public const int SYSSAVEI_AUTO1_DATE = 12;

		public const int SYSSAVEI_TAPJOY_GET_TICKET = 13;

		public const int SYSSAVEI_IRREGULAR_PURCHASE = 14;

		public const int SYSSAVEI_END = 15;

		/// <summary>
		/// Its value 1 is the lowest bit (1 &lt;&lt; 0); a second flag beside it would need a value
		/// such as 2 to stay separate under a bitwise test.
		/// </summary>
		public const int SYSSAVE_FLAG_RES_DOWNLOADED = 1;

		/// <summary>
		/// SYSSAVEL_ runs 0 to 3 with END 4. Each high score has a NET partner one above it:
		/// HIGHSCORE 0 with NET 1, and MONEY 2 with MONEY_NET 3.
		/// </summary>
		public const int SYSSAVEL_HIGHSCORE = 0;

		public const int SYSSAVEL_NET_HIGHSCORE = 1;

		public const int SYSSAVEL_MONEY_HIGHSCORE = 2;

		public const int SYSSAVEL_MONEY_NET_HIGHSCORE = 3;

		public const int SYSSAVEL_END = 4;

		/// <summary>
		/// SYSSAVES_ runs 0 to 7 with END 8. SAVE1 and AUTO1 each take a NAME and MONEY pair (2 and
		/// 3, 4 and 5), so an AUTO1 entry is its SAVE1 counterpart + 2.
		/// </summary>
		public const int SYSSAVES_HIGHSCORE_NAME = 0;

		public const int SYSSAVES_MONEY_HIGHSCORE_NAME = 1;

		public const int SYSSAVES_SAVE1_NAME = 2;

		public const int SYSSAVES_SAVE1_MONEY = 3;

		public const int SYSSAVES_AUTO1_NAME = 4;

		public const int SYSSAVES_AUTO1_MONEY = 5;

		public const int SYSSAVES_ERROR = 6;

		public const int SYSSAVES_TIME_ZONE = 7;

		public const int SYSSAVES_END = 8;

		/// <summary>
		/// SYSSAVEB_ runs 0 to 6 with END 7 and no gaps.
		/// </summary>
		public const int SYSSAVEB_PRODUCTION = 0;

		public const int SYSSAVEB_HAVE_DISH = 1;

		public const int SYSSAVEB_CLERK = 2;

		public const int SYSSAVEB_CHARACTER = 3;

		public const int SYSSAVEB_MATERIAL_LV = 4;

		public const int SYSSAVEB_KAIRO_SERVICE = 5;

		public const int SYSSAVEB_IMG_ATLAS = 6;

		public const int SYSSAVEB_END = 7;

		// セーブデータ
		public Property save_;
		/// <summary>
		/// No SAVEP_ entries are declared, so SAVEP_END is 0, the same as SYSSAVEP_END.
		/// </summary>
		public const int SAVEP_END = 0;

		/// <summary>
		/// SAVEI_ indices do not run straight through: 46, 117, 137, 138, 140, 141 and 168 are
		/// skipped. SAVEI_END (176) is one past the highest index (175), not the number of named
		/// indices, so a table sized by it has slots no constant names.
		/// </summary>
		public const int SAVEI_SAVEDATA_VERSION = 0;

		public const int SAVEI_YEAR = 1;

		public const int SAVEI_MONTH = 2;

		public const int SAVEI_WEEK = 3;

		public const int SAVEI_TIME = 4;

		public const int SAVEI_CURSOR_X = 5;

		public const int SAVEI_CURSOR_Y = 6;

		public const int SAVEI_BEFORE_SELECT_DISH = 7;

		public const int SAVEI_EVOLVE_GET_TICKET = 8;

		public const int SAVEI_GYOUSYOU_AMOUNT = 9;

		public const int SAVEI_FLAG_GATYA_GET_SOUSAKU_P_UP = 10;

		public const int SAVEI_GATYA_GET_SOUSAKU_P_AMOUNT = 11;

		public const int SAVEI_ALL_VISITOR = 12;

		public const int SAVEI_OCCURRENCE_INTERVAL = 13;

		public const int SAVEI_TIME_SPEND_GYOUSYOU = 14;

		public const int SAVEI_REGI_WAIT_COUNT = 15;

		public const int SAVEI_FLAG_FIRST_CONV = 16;

		public const int SAVEI_FLAG_FIRST_OKASHI = 17;

		public const int SAVEI_FLAG_FIRST_DISH_SET = 18;

		public const int SAVEI_FLAG_FIRST_OTHER_SET = 19;

		/// <summary>
		/// The three MYSELF parts are not adjacent: HEAD is 20, while UPPER and LOWER are 25 and
		/// 26.
		/// </summary>
		public const int SAVEI_MYSELF_HEAD = 20;

		public const int SAVEI_FLAG_CALORY_LIMIT = 21;

		public const int SAVEI_FLAG_BONUS_AVAIL = 22;

		public const int SAVEI_FLAG_OKASHI_NAMING = 23;

		public const int SAVEI_FLAG_OKASHI_FINISH = 24;

		public const int SAVEI_MYSELF_UPPER = 25;

		public const int SAVEI_MYSELF_LOWER = 26;

		public const int SAVEI_STOCK_WAIT_COUNT = 27;

		public const int SAVEI_DARK_RATIO = 28;

		public const int SAVEI_EVE_RATIO = 29;

		public const int SAVEI_PREPARE_PHASE_NOW = 30;

		public const int SAVEI_DRAW_SHUTTER_FRAME = 31;

		public const int SAVEI_SHUTTER_OPEN_FLAG = 32;

		public const int SAVEI_NOW_GATYA_CAMPAIGN_ID = 33;

		public const int SAVEI_REST_EVENT_AMOUNT_LIMIT = 34;

		public const int SAVEI_STOCK_OKASHI = 35;

		public const int SAVEI_EXHIBITION_READY_OKASHI = 36;

		public const int SAVEI_OZIGI_COUNT = 37;

		public const int SAVEI_PRODUCTION = 38;

		public const int SAVEI_CHALLENGE_CONTEST_AMOUNT = 39;

		public const int SAVEI_FLAG_OVER_LIMIT = 40;

		public const int SAVEI_OKASHI_SELL_AMOUNT = 41;

		public const int SAVEI_WIN_CONTEST_AMOUNT = 42;

		public const int SAVEI_MAKE_AAA = 43;

		public const int SAVEI_ADD_SHOP_MOCHI_AMOUNT = 44;

		public const int SAVEI_THIS_MONTH_COOK_AMOUNT = 45;

		/// <summary>
		/// The skip at 46 falls here, between THIS_MONTH_COOK_AMOUNT (45) and SHOW_MEDAL_FRAME
		/// (47).
		/// </summary>
		public const int SAVEI_SHOW_MEDAL_FRAME = 47;

		public const int SAVEI_THIS_MONTH_COME_AMOUNT = 48;

		public const int SAVEI_THIS_MONTH_SELL_AMOUNT = 49;

		public const int SAVEI_ADD_MEDAL_THIS_MONTH = 50;

		public const int SAVEI_EVENT_NEED_MEDAL = 51;

		public const int SAVEI_SUDDEN_EVENT_CHARGE = 52;

		public const int SAVEI_FLAG_INFINITY_MAKE = 53;

		public const int SAVEI_OSUSUME_RECIPEID = 54;

		public const int SAVEI_ALL_COOK_AMOUNT = 55;

		public const int SAVEI_QUALITY = 56;

		public const int SAVEI_GAME_SPEED = 57;

		public const int SAVEI_OKASHI_RANK_HIGH_SCORE = 58;

		public const int SAVEI_LOSE_CONTEST_AMOUNT = 59;

		public const int SAVEI_ADD_SHOP_SHELF_EXTEND_AMOUNT = 60;

		public const int SAVEI_ADD_SHOP_CLERK_EXTEND_AMOUNT = 61;

		/// <summary>
		/// APPEARANCE, TASTE and FLAVOR high scores are consecutive (62 to 64), the same order as
		/// the EXP_TOTAL VOLUME, TASTE, FLAVOR entries at 73 to 75.
		/// </summary>
		public const int SAVEI_OKASHI_APPEARANCE_HIGH_SCORE = 62;

		public const int SAVEI_OKASHI_TASTE_HIGH_SCORE = 63;

		public const int SAVEI_OKASHI_FLAVOR_HIGH_SCORE = 64;

		public const int SAVEI_CLERK_EDUCATE_AMOUNT_SUM = 65;

		/// <summary>
		/// This month's sales and material cost sit at 66 and 67, apart from the other monthly
		/// amounts at 79 to 86. The yearly block at 87 to 96 keeps all ten together, so no single
		/// offset maps month to year: sales go 66 to 87 (+21) but running cost goes 79 to 89 (+10).
		/// </summary>
		public const int SAVEI_THIS_MONTH_SALES_SUM = 66;

		public const int SAVEI_THIS_MONTH_MATERIAL_COST = 67;

		public const int SAVEI_COFFEE_STOCK_AMOUNT = 68;

		public const int SAVEI_BEST_COME_AMOUNT = 69;

		public const int SAVEI_BEST_SELL_AMOUNT = 70;

		public const int SAVEI_BEST_SALES_AMOUNT = 71;

		public const int SAVEI_BEST_TOTAL_RANK = 72;

		public const int SAVEI_EXP_TOTAL_VOLUME = 73;

		public const int SAVEI_EXP_TOTAL_TASTE = 74;

		public const int SAVEI_EXP_TOTAL_FLAVOR = 75;

		public const int SAVEI_ENDING = 76;

		public const int SAVEI_PUMPKIN_COME = 77;

		public const int SAVEI_CHANGE_PRODUCTION_RESERVE = 78;

		/// <summary>
		/// The monthly costs from RUNNING_COST (79) to USE_DISH_COST (86) follow the same order as
		/// the yearly ones from RUNNING_COST (89) to USE_DISH_COST (96), so within this run the
		/// yearly index is the monthly one + 10.
		/// </summary>
		public const int SAVEI_THIS_MONTH_RUNNING_COST = 79;

		public const int SAVEI_THIS_MONTH_PRODUCTION_CONTRACT = 80;

		public const int SAVEI_THIS_MONTH_SHELF_COST = 81;

		public const int SAVEI_THIS_MONTH_INVEST_COST = 82;

		public const int SAVEI_THIS_MONTH_SHOP_COST = 83;

		public const int SAVEI_THIS_MONTH_CONCOUR_REWARD = 84;

		public const int SAVEI_THIS_MONTH_CUSTOMER_REWARD = 85;

		public const int SAVEI_THIS_MONTH_USE_DISH_COST = 86;

		/// <summary>
		/// The yearly amounts are one block from 87 to 96: SALES_SUM, MATERIAL_COST, then the same
		/// eight items as the monthly run at 79 to 86.
		/// </summary>
		public const int SAVEI_THIS_YEAR_SALES_SUM = 87;

		public const int SAVEI_THIS_YEAR_MATERIAL_COST = 88;

		public const int SAVEI_THIS_YEAR_RUNNING_COST = 89;

		public const int SAVEI_THIS_YEAR_PRODUCTION_CONTRACT = 90;

		public const int SAVEI_THIS_YEAR_SHELF_COST = 91;

		public const int SAVEI_THIS_YEAR_INVEST_COST = 92;

		public const int SAVEI_THIS_YEAR_SHOP_COST = 93;

		public const int SAVEI_THIS_YEAR_CONCOUR_REWARD = 94;

		public const int SAVEI_THIS_YEAR_CUSTOMER_REWARD = 95;

		public const int SAVEI_THIS_YEAR_USE_DISH_COST = 96;

		public const int SAVEI_FLAG_OVER_LIMIT_99999 = 97;

		public const int SAVEI_FLAG_DISH_EXPAND = 98;

		public const int SAVEI_NOW_BAND_AMOUNT = 99;

		public const int SAVEI_NOW_BAND_AMOUNT_SUM = 100;

		public const int SAVEI_ACCESS_COUNTER = 101;

		public const int SAVEI_ENTRY_AWARD = 102;

		/// <summary>
		/// Monthly weather entries are consecutive, so month m (1 to 12) is at 102 + m; for example
		/// month 7 is 109, SAVEI_WEATHER_MONTH_7.
		/// </summary>
		public const int SAVEI_WEATHER_MONTH_1 = 103;

		public const int SAVEI_WEATHER_MONTH_2 = 104;

		public const int SAVEI_WEATHER_MONTH_3 = 105;

		public const int SAVEI_WEATHER_MONTH_4 = 106;

		public const int SAVEI_WEATHER_MONTH_5 = 107;

		public const int SAVEI_WEATHER_MONTH_6 = 108;

		public const int SAVEI_WEATHER_MONTH_7 = 109;

		public const int SAVEI_WEATHER_MONTH_8 = 110;

		public const int SAVEI_WEATHER_MONTH_9 = 111;

		public const int SAVEI_WEATHER_MONTH_10 = 112;

		public const int SAVEI_WEATHER_MONTH_11 = 113;

		public const int SAVEI_WEATHER_MONTH_12 = 114;

		public const int SAVEI_EMPLOYABLE_RIVAL = 115;

		public const int SAVEI_LIKE_SCOPE_SELECT = 116;

		/// <summary>
		/// Index 117 is skipped between LIKE_SCOPE_SELECT (116) and SHOW_PLATINUM_MEDAL_FRAME
		/// (118).
		/// </summary>
		public const int SAVEI_SHOW_PLATINUM_MEDAL_FRAME = 118;

		public const int SAVEI_WAIT_MAKING_REST = 119;

		public const int SAVEI_MOVE_STAMINA = 120;

		public const int SAVEI_MOVE_SALES_LV = 121;

		public const int SAVEI_MOVE_CHARM = 122;

		public const int SAVEI_MOVE_KUTIKOMI = 123;

		public const int SAVEI_MOVE_SALES_SUM = 124;

		/// <summary>
		/// The award entries are grouped by kind, not tier: CLE 1 to 4 at 125 to 128, SAT at 129 to
		/// 132, MAT at 133 to 136. Within a kind, tier n is at base + n - 1. The kind order here
		/// (CLE, SAT, MAT) differs from the clerk, material, satisfaction order of the ENTRY_AWARD_
		/// codes.
		/// </summary>
		public const int SAVEI_GET_P_AWARD_CLE_1 = 125;

		public const int SAVEI_GET_P_AWARD_CLE_2 = 126;

		public const int SAVEI_GET_P_AWARD_CLE_3 = 127;

		public const int SAVEI_GET_P_AWARD_CLE_4 = 128;

		public const int SAVEI_GET_P_AWARD_SAT_1 = 129;

		public const int SAVEI_GET_P_AWARD_SAT_2 = 130;

		public const int SAVEI_GET_P_AWARD_SAT_3 = 131;

		public const int SAVEI_GET_P_AWARD_SAT_4 = 132;

		public const int SAVEI_GET_P_AWARD_MAT_1 = 133;

		public const int SAVEI_GET_P_AWARD_MAT_2 = 134;

		public const int SAVEI_GET_P_AWARD_MAT_3 = 135;

		public const int SAVEI_GET_P_AWARD_MAT_4 = 136;
		/// <summary>
		/// HEAL_WAIT_TIME jumps to 139 after 136, and the two COUNT_NOT_TRESURE entries follow at
		/// 142 and 143, leaving 137, 138, 140 and 141 unnamed.
		/// </summary>
		public const int SAVEI_HEAL_WAIT_TIME = 139;
		public const int SAVEI_COUNT_NOT_TRESURE_RARE = 142;
		public const int SAVEI_COUNT_NOT_TRESURE_UNCOMMON = 143;

		/// <summary>
		/// The current interior entries run 144 to 153 in the order SHUTTER, INNER_YUKA,
		/// INNER_WALL, GENKAN, YANE, HASHIRA, HISASHI, KADAN, TABLE, INNER_SHOP. This order differs
		/// from both INTERIOR_KIND_ and SAVEB_AVAIL_INTERIOR_.
		/// </summary>
		public const int SAVEI_INTERIOR_SHUTTER = 144;

		public const int SAVEI_INTERIOR_INNER_YUKA = 145;

		public const int SAVEI_INTERIOR_INNER_WALL = 146;

		public const int SAVEI_INTERIOR_GENKAN = 147;

		public const int SAVEI_INTERIOR_YANE = 148;

		public const int SAVEI_INTERIOR_HASHIRA = 149;

		public const int SAVEI_INTERIOR_HISASHI = 150;

		public const int SAVEI_INTERIOR_KADAN = 151;

		public const int SAVEI_INTERIOR_TABLE = 152;

		public const int SAVEI_INTERIOR_INNER_SHOP = 153;

		/// <summary>
		/// Each RESERVE entry is its current interior entry + 10 in the same part order; for
		/// example GENKAN 147 gives RESERVE_GENKAN 157.
		/// </summary>
		public const int SAVEI_RESERVE_INTERIOR_SHUTTER = 154;

		public const int SAVEI_RESERVE_INTERIOR_INNER_YUKA = 155;

		public const int SAVEI_RESERVE_INTERIOR_INNER_WALL = 156;

		public const int SAVEI_RESERVE_INTERIOR_GENKAN = 157;

		public const int SAVEI_RESERVE_INTERIOR_YANE = 158;

		public const int SAVEI_RESERVE_INTERIOR_HASHIRA = 159;

		public const int SAVEI_RESERVE_INTERIOR_HISASHI = 160;

		public const int SAVEI_RESERVE_INTERIOR_KADAN = 161;

		public const int SAVEI_RESERVE_INTERIOR_TABLE = 162;

		public const int SAVEI_RESERVE_INTERIOR_INNER_SHOP = 163;

		public const int SAVEI_RESERVE_NOW = 164;

		public const int SAVEI_KYOUKA_RECIPE_ID = 165;

		public const int SAVEI_STATUS_PARAM_LIMIT = 166;

		/// <summary>
		/// Index 168 is skipped between RECYCLE_POINT (167) and BEFORE_LOGIN_YEAR (169).
		/// </summary>
		public const int SAVEI_RECYCLE_POINT = 167;

		/// <summary>
		/// The BEFORE_LOGIN and NOW_LOGIN year, month and day triples are consecutive, so each NOW
		/// entry is its BEFORE entry + 3; for example BEFORE_LOGIN_MONTH 170 pairs with
		/// NOW_LOGIN_MONTH 173.
		/// </summary>
		public const int SAVEI_BEFORE_LOGIN_YEAR = 169;

		public const int SAVEI_BEFORE_LOGIN_MONTH = 170;

		public const int SAVEI_BEFORE_LOGIN_DAY = 171;

		public const int SAVEI_NOW_LOGIN_YEAR = 172;

		public const int SAVEI_NOW_LOGIN_MONTH = 173;

		public const int SAVEI_NOW_LOGIN_DAY = 174;

		public const int SAVEI_SLOT_GET_MEDAL_ESTIMATE = 175;

		/// <summary>
		/// 176 is one past SLOT_GET_MEDAL_ESTIMATE (175), the highest SAVEI_ index.
		/// </summary>
		public const int SAVEI_END = 176;

		/// <summary>
		/// SAVEL_ has two entries and SAVES_ one, and each END equals its count (2 and 1).
		/// </summary>
		public const int SAVEL_LAST_BOOT_TIME = 0;

		public const int SAVEL_MOVE_SALES_END_TIME = 1;

		public const int SAVEL_END = 2;

		public const int SAVES_NAME = 0;

		public const int SAVES_END = 1;

		/// <summary>
		/// SAVEB_ indices run 0 to 98 with no gaps, so SAVEB_END (99) is both one past the last
		/// index and the number of entries.
		/// </summary>
		public const int SAVEB_SHELVES = 0;

		public const int SAVEB_MATERIAL_AVAIL_LIST = 1;

		public const int SAVEB_HUMANS = 2;

		public const int SAVEB_DISCOVER_COMBO_LIST = 3;

		public const int SAVEB_CLERK_MANAGE = 4;

		public const int SAVEB_CLERK_AVAILABLE = 5;

		public const int SAVEB_CLERKS = 6;

		public const int SAVEB_TREND_SWEETS = 7;

		public const int SAVEB_CHARGE_AVAILABLE_SHELF = 8;

		public const int SAVEB_ALL_MATERIAL = 9;

		public const int SAVEB_ALL_RECIPE = 10;

		public const int SAVEB_AVAIL_SHELF = 11;

		public const int SAVEB_AVAIL_INVEST = 12;

		public const int SAVEB_EAT_TABLE_AVAIL = 13;

		public const int SAVEB_DOUGH = 14;

		public const int SAVEB_OKASHI_ON_CONVEYOR = 15;

		public const int SAVEB_AVAIL_CONCOUR = 16;

		public const int SAVEB_HAVE_ITEM = 17;

		public const int SAVEB_CHARGE_AVAILABLE_ADVERTISE = 18;

		public const int SAVEB_CHARGE_AVAILABLE_PRODUCTION = 19;

		public const int SAVEB_DEVELOP_AVAILABLE = 20;

		public const int SAVEB_PUMPKIN_GOODS = 21;

		public const int SAVEB_FLAG_LIST = 22;

		public const int SAVEB_DELAY_TIME_LIST = 23;

		public const int SAVEB_ALL_CUSTOMER_COME_IN = 24;

		public const int SAVEB_ALL_SALES = 25;

		public const int SAVEB_PRODUCTION_LV = 26;

		/// <summary>
		/// The three PRODUCTION_EXP entries follow VOLUME, TASTE, FLAVOR at 27 to 29, the same
		/// order as SAVEI_EXP_TOTAL_ at 73 to 75.
		/// </summary>
		public const int SAVEB_PRODUCTION_EXP_VOLUME = 27;

		public const int SAVEB_PRODUCTION_EXP_TASTE = 28;

		public const int SAVEB_PRODUCTION_EXP_FLAVOR = 29;

		public const int SAVEB_NEW_RECIPE_DISCOVER = 30;

		public const int SAVEB_INVEST_ADDED = 31;

		public const int SAVEB_CONCOUR_SWEETS = 32;

		public const int SAVEB_CONCOUR_NOW_ID = 33;

		public const int SAVEB_CONCOUR_NOW_LV = 34;

		public const int SAVEB_CONCOUR_SALE_TIME = 35;

		public const int SAVEB_AWARD_RESULT = 36;

		public const int SAVEB_ALL_MOVE_OCCURENCE = 37;

		public const int SAVEB_MOVE_SALES_SWEETS = 38;

		public const int SAVEB_HAVE_EQUIP_ITEMS = 39;

		public const int SAVEB_HAVE_STOCK_EQUIP_ITEMS = 40;

		/// <summary>
		/// The past occurrence lists are consecutive, so PAST_n is 40 + n for n 1 to 10; for
		/// example PAST_3 is 43. The current list ALL_MOVE_OCCURENCE is at 37, not at 40.
		/// </summary>
		public const int SAVEB_ALL_MOVE_OCCURENCE_PAST_1 = 41;

		public const int SAVEB_ALL_MOVE_OCCURENCE_PAST_2 = 42;

		public const int SAVEB_ALL_MOVE_OCCURENCE_PAST_3 = 43;

		public const int SAVEB_ALL_MOVE_OCCURENCE_PAST_4 = 44;

		public const int SAVEB_ALL_MOVE_OCCURENCE_PAST_5 = 45;

		public const int SAVEB_ALL_MOVE_OCCURENCE_PAST_6 = 46;

		public const int SAVEB_ALL_MOVE_OCCURENCE_PAST_7 = 47;

		public const int SAVEB_ALL_MOVE_OCCURENCE_PAST_8 = 48;

		public const int SAVEB_ALL_MOVE_OCCURENCE_PAST_9 = 49;

		public const int SAVEB_ALL_MOVE_OCCURENCE_PAST_10 = 50;

		public const int SAVEB_GET_TRESURE_MEDAL = 51;

		public const int SAVEB_THIS_PLACE_ID = 52;

		public const int SAVEB_MOVE_REWARD_EVENT = 53;

		public const int SAVEB_TRESURE_EVENT_KIND = 54;

		public const int SAVEB_TRESURE_EVENT_PARAM = 55;

		public const int SAVEB_TRESURE_EVENT_TIME = 56;

		public const int SAVEB_TRESURE_EVENT_RARE = 57;

		public const int SAVEB_MOVE_DISCOVER_ITEM = 58;

		public const int SAVEB_MOVE_DISCOVER_CUSTOMER = 59;

		public const int SAVEB_MOVE_DISCOVER_ITEM_TEMP = 60;

		public const int SAVEB_KAIRO_SERVICE = 61;

		/// <summary>
		/// The AVAIL_INTERIOR entries run 62 to 71 in the order YANE, HISASHI, HASHIRA, GENKAN,
		/// INNER_YUKA, INNER_WALL, KADAN, SHUTTER, TABLE, INNER_SHOP. This is a third order, unlike
		/// SAVEI_INTERIOR_ and INTERIOR_KIND_, so each part must be looked up by name.
		/// </summary>
		public const int SAVEB_AVAIL_INTERIOR_YANE = 62;

		public const int SAVEB_AVAIL_INTERIOR_HISASHI = 63;

		public const int SAVEB_AVAIL_INTERIOR_HASHIRA = 64;

		public const int SAVEB_AVAIL_INTERIOR_GENKAN = 65;

		public const int SAVEB_AVAIL_INTERIOR_INNER_YUKA = 66;

		public const int SAVEB_AVAIL_INTERIOR_INNER_WALL = 67;

		public const int SAVEB_AVAIL_INTERIOR_KADAN = 68;

		public const int SAVEB_AVAIL_INTERIOR_SHUTTER = 69;

		public const int SAVEB_AVAIL_INTERIOR_TABLE = 70;

		public const int SAVEB_AVAIL_INTERIOR_INNER_SHOP = 71;

		/// <summary>
		/// NEW_FLAG and NEW_TEMP_FLAG cover the same seven items in the same order, INVEST, SHOP,
		/// CONCOUR, MATERIAL, PRODUCTION, KYAKU, CLERK. Each temp entry is its flag + 7; for
		/// example NEW_FLAG_CONCOUR 74 pairs with NEW_TEMP_FLAG_CONCOUR 81.
		/// </summary>
		public const int SAVEB_NEW_FLAG_INVEST = 72;

		public const int SAVEB_NEW_FLAG_SHOP = 73;

		public const int SAVEB_NEW_FLAG_CONCOUR = 74;

		public const int SAVEB_NEW_FLAG_MATERIAL = 75;

		public const int SAVEB_NEW_FLAG_PRODUCTION = 76;

		public const int SAVEB_NEW_FLAG_KYAKU = 77;

		public const int SAVEB_NEW_FLAG_CLERK = 78;

		public const int SAVEB_NEW_TEMP_FLAG_INVEST = 79;

		public const int SAVEB_NEW_TEMP_FLAG_SHOP = 80;

		public const int SAVEB_NEW_TEMP_FLAG_CONCOUR = 81;

		public const int SAVEB_NEW_TEMP_FLAG_MATERIAL = 82;

		public const int SAVEB_NEW_TEMP_FLAG_PRODUCTION = 83;

		public const int SAVEB_NEW_TEMP_FLAG_KYAKU = 84;

		public const int SAVEB_NEW_TEMP_FLAG_CLERK = 85;

		public const int SAVEB_NOW_MAIL_ORDER = 86;

		public const int SAVEB_NOW_MOVE_END_FRAME = 87;

		public const int SAVEB_BEFORE_TRESURE_WAIT = 88;

		public const int SAVEB_MOVE_SALES_SUCCESSED = 89;

		public const int SAVEB_EQUIP_ITEM_NOW = 90;

		public const int SAVEB_MOVE_SALE_SETTING = 91;

		public const int SAVEB_NEW_PRODUCTION_MESSAGE = 92;

		public const int SAVEB_KYOUKA_SWEETS = 93;

		public const int SAVEB_SUGOROKU_DATA = 94;

		public const int SAVEB_DENDOU = 95;

		public const int SAVEB_EXPAND_RECIPE_MAX = 96;

		public const int SAVEB_SECURE_DATA = 97;

		public const int SAVEB_INSTALL = 98;

		public const int SAVEB_END = 99;

		
		
		//	お店時間帯
		public const int TIMING_NONE = 0;
		/// <summary>
		/// Timing codes run 0 to 5 from NONE to 3MONTH in growing span, and TIMING_END (6) is their
		/// count.
		/// </summary>
		public const int TIMING_FRAME = 1;
		public const int TIMING_DAY = 2;
		public const int TIMING_WEEK = 3;
		public const int TIMING_MONTH = 4;
		public const int TIMING_3MONTH = 5;
		public const int TIMING_END = 6;
		
		//	季節
		public const int SEASON_SPRING = 0;
		/// <summary>
		/// Seasons run 0 to 3 from spring to winter; SPRING at 0 is what a zero-initialized season
		/// reads as.
		/// </summary>
		public const int SEASON_SUMMER = 1;
		public const int SEASON_AUTUMN = 2;
		public const int SEASON_WINTER = 3;

		//	時刻
		public const int PREPARE_HOUR = 8;
		/// <summary>
		/// The hours are on a 24-hour clock and ordered EARLY_MORNING 7, PREPARE 8, MORNING 9, OPEN
		/// 10, AFTERNOON 12, OKASHI 15, EVENING 16, NIGHT 20, CLOSE 21. From OPEN to CLOSE is 21 -
		/// 10 = 11 hours.
		/// </summary>
		public const int OPEN_HOUR = 10;
		public const int EARLY_MORNING_HOUR = 7;
		public const int MORNING_HOUR = 9;
		public const int AFTERNOON_HOUR = 12;
		public const int OKASHI_HOUR = 15;
		public const int EVENING_HOUR = 16;
		public const int NIGHT_HOUR = 20;
		public const int CLOSE_HOUR = 21;
		
		//	お客さんの時間
		public const int HOUR_18 = 18;
		/// <summary>
		/// HOUR_20 equals NIGHT_HOUR; both are 20.
		/// </summary>
		public const int HOUR_20 = 20;
		
		public const int DAY_SECOND = 36;
		public const int FRAME_TIME = 120;
		public const int ONE_DAY_WEEK = 4;
		
		//	ゲームオブジェクトの配置情報から作る描画オブジェクト
		public int gameObjectSize_;
		/// <summary>
		/// Type codes run 0 to 46 but skip 11 and 24, so a table indexed by type needs 47 slots,
		/// two of them unnamed.
		/// </summary>
		public const int GOBJTYPE_FUKIDASHI = 0;
		public const int GOBJTYPE_HUMAN = 1;
		public const int GOBJTYPE_MAPCHIP = 2;
		public const int GOBJTYPE_GAME = 3;
		public const int GOBJTYPE_COM = 4;
		public const int GOBJTYPE_SATISFACTION = 5;
		public const int GOBJTYPE_LANTERN = 6;
		public const int GOBJTYPE_CAMERA = 7;
		public const int GOBJTYPE_LODGING_NEXT = 8;
		public const int GOBJTYPE_SHELF = 9;
		public const int GOBJTYPE_DOOR = 10;
		public const int GOBJTYPE_CLERK = 12;
		public const int GOBJTYPE_BACKGROUND_SHOP = 13;
		public const int GOBJTYPE_BACKGROUND_KITCHEN = 14;
		public const int GOBJTYPE_STOCK_BOX = 15;
		public const int GOBJTYPE_REGI = 16;
		public const int GOBJTYPE_BACKGROUND_SHOP_INSIDE = 17;
		public const int GOBJTYPE_SHOP_ENTRANCE_LIGHT = 18;
		public const int GOBJTYPE_BURST_EFFECT = 19;
		public const int GOBJTYPE_BACKGROUND_KITCHEN_MIRROR = 20;
		public const int GOBJTYPE_BACKGROUND_SHOP_INSIDE_LIGHT = 21;
		public const int GOBJTYPE_SHELF_GREENFRAME = 22;
		public const int GOBJTYPE_BACKGROUND_UEKI = 23;
		public const int GOBJTYPE_CONVEYOR = 25;
		public const int GOBJTYPE_CONVEYOR_OKASHI = 26;
		public const int GOBJTYPE_OVEN = 27;
		public const int GOBJTYPE_BACKGROUND_KITCHEN_TABLE = 28;
		public const int GOBJTYPE_DOUGH = 29;
		public const int GOBJTYPE_OKASHI_KAGO = 30;
		public const int GOBJTYPE_CONVEYOR_TATE = 31;
		public const int GOBJTYPE_BACKGROUND_SHOP_EVENING = 32;
		public const int GOBJTYPE_FURNITURE_TABLE = 33;
		public const int GOBJTYPE_FURNITURE_CHAIR = 34;
		public const int GOBJTYPE_ENTRANCE_POP = 35;
		public const int GOBJTYPE_FENCE = 36;
		public const int GOBJTYPE_SHELF_REDFRAME = 37;
		public const int GOBJTYPE_EAT_ON_TABLE = 38;
		public const int GOBJTYPE_COFFEE_STOCK = 39;
		public const int GOBJTYPE_TYOUTYO = 40;
		public const int GOBJTYPE_VARIOUS_PASSER = 41;
		public const int GOBJTYPE_SUZUME = 42;
		public const int GOBJTYPE_DRAW_SHOP_INFO_FRAME = 43;
		public const int GOBJTYPE_BACKGROUND_SHOP_OUTSIDE_OPTION = 44;
		public const int GOBJTYPE_OKASHI_AND_TOREI = 45;
		public const int GOBJTYPE_BACKGROUND_SHOPGENKAN = 46;

		//	対象レイヤー
		public const int GOBJTYPEBITS_ALL = 0xFFFF;
		
		//	ゲームオブジェクト情報
		public const int GOBJP_TYPE = 0;
		/// <summary>
		/// The info offsets run 0 to 8 and GOBJP_END (9) is their count, so a record of these
		/// fields has nine slots and record k starts at k * 9.
		/// </summary>
		public const int GOBJP_ID = 1;
		public const int GOBJP_DEPTH = 2;
		public const int GOBJP_SEB = 3;
		public const int GOBJP_FRAME = 4;
		public const int GOBJP_X = 5;
		public const int GOBJP_Y = 6;
		public const int GOBJP_DARK = 7;
		public const int GOBJP_LAYER = 8;
		public const int GOBJP_END = 9;
		private int mode_;

		// ポップアップ情報
		public Popup popupBuildInfo_;
		/// <summary>
		/// Popup codes run 0 to 15 with no gaps and POPUP_END (16) is their count; BUILD at 0 is
		/// what a zero-initialized code reads as.
		/// </summary>
		public Popup popupPlaceInfo_;
		public const int POPUP_BUILD = 0;
		public const int POPUP_ORDER_START = 1;
		public const int POPUP_COST = 2;
		public const int POPUP_START_CLEANING = 3;
		public const int POPUP_FINISH_CLEANING = 4;
		public const int POPUP_UPDATE_SALES = 5;
		public const int POPUP_UPDATE_BEST_SALES = 6;
		public const int POPUP_UPDATE_MINUS_SALES = 7;
		public const int POPUP_START_ENLARGE = 8;
		public const int POPUP_FINISH_ENLARGE = 9;
		public const int POPUP_CLOTH_NOTHING = 10;
		public const int POPUP_REQUEST = 11;
		public const int POPUP_START_CHANGE_FLOOR = 12;
		public const int POPUP_FINISH_CHANGE_FLOOR = 13;
		public const int POPUP_CHANGE_MAPCHIP = 14;
		public const int POPUP_ITEM = 15;
		public const int POPUP_END = 16;

		/// <summary>
		/// SHOW_MEDAL_TIME_MAX and MEDAL_OFFX_MAX are both 70, while MEDAL_FRAME_IN_TIME is 25, so
		/// the in-time is 45 short of the show maximum.
		/// </summary>
		public const int SHOW_MEDAL_TIME_MAX = 70;
		public const int MEDAL_FRAME_IN_TIME = 25;
		public const int MEDAL_OFFX_MAX = 70;
		/// <summary>
		/// BLONDE, SILVER, GOLD run 0 to 2 in the same order and values as AWARD_ICON_BACK_BLOND,
		/// SILVER and GOLD.
		/// </summary>
		public const int TOROFI_BLONDE = 0;
		public const int TOROFI_SILVER = 1;
		public const int TOROFI_GOLD = 2;

		/// <summary>
		/// The HSV and RGB channel indices share the values 0 to 2, so an index only tells which
		/// channel once the color space of the array is known: 0 is hue in HSV and red in RGB.
		/// </summary>
		public const int COLOR_HSV_H = 0;
		public const int COLOR_HSV_S = 1;
		public const int COLOR_HSV_V = 2;
		public const int COLOR_RGB_R = 0;
		public const int COLOR_RGB_G = 1;
		public const int COLOR_RGB_B = 2;
		//	描画用
		private Image imgTemporary_;
		/// <summary>
		/// These two Graphics fields and the Image beside them are private, so only members of this
		/// partial class can set or read them.
		/// </summary>
		private Graphics graTemporary_;
		private Graphics bakTemporary_;

		//	塗りつぶし
		public const int FILL_MARGIN_W = 4;
		/// <summary>
		/// The fill margins differ by axis: 4 horizontally against 1 vertically.
		/// </summary>
		public const int FILL_MARGIN_H = 1;
		
		//		マーケット情報
		public const int MARKET_TYPE_TICKET = 0;
		/// <summary>
		/// Market type and market info index both use 0 and 1, so a value alone does not show which
		/// group it comes from.
		/// </summary>
		public const int MARKET_TYPE_ITEM = 1;
		public const int MARKET_INFO_TYPE = 0;
		public const int MARKET_INFO_NUM = 1;
		/// <summary>
		/// YES is 0 and NO is 1, the reverse of the usual true/false mapping, and ERR_NUM is -1. A
		/// zero-initialized sbyte therefore reads as YES, and a check for YES must compare with 0.
		/// </summary>
		public const sbyte ERR_NUM = -1;
		public const sbyte NO = 1;
		public const sbyte YES = 0;
		/// <summary>
		/// Call modes run 0 to 3; ADMOB at 0 is what a zero-initialized mode reads as.
		/// </summary>
		public const int CALL_MODE_ADMOB = 0;
		public const int CALL_MODE_MENU = 1;
		public const int CALL_MODE_MASTER = 2;
		public const int CALL_MODE_FRIEND = 3;
		/// <summary>
		/// Only item types 0 and 7 are named; MARKET_ITEM_TYPE_TICKET shares the value 0 with
		/// MARKET_TYPE_TICKET.
		/// </summary>
		public const int MARKET_ITEM_TYPE_TICKET = 0;
		public const int MARKET_ITEM_TYPE_OFF_ADVERT = 7;
		
		//	曜日
		public const int WEEK_SUNDAY = 0;
		/// <summary>
		/// Days run Sunday 0 to Saturday 6, the same numbering as System.DayOfWeek, where Sunday is
		/// 0.
		/// </summary>
		public const int WEEK_MONDAY = 1;
		public const int WEEK_TUESDAY = 2;
		public const int WEEK_WEDNESDAY = 3;
		public const int WEEK_THURSDAY = 4;
		public const int WEEK_FRIDAY = 5;
		public const int WEEK_SATURDAY = 6;
		
		/// <summary>
		/// The first run is eight consecutive day numbers, 13 to 20, A through H.
		/// </summary>
		public const int CAMP_DAY_1_A = 13;
		public const int CAMP_DAY_1_B = 14;
		public const int CAMP_DAY_1_C = 15;
		public const int CAMP_DAY_1_D = 16;
		public const int CAMP_DAY_1_E = 17;
		public const int CAMP_DAY_1_F = 18;
		public const int CAMP_DAY_1_G = 19;
		public const int CAMP_DAY_1_H = 20;
		public const int CAMP_DAY_2_A = 28;
		public const int CAMP_DAY_2_B = 29;
		public const int CAMP_DAY_2_C = 30;
		public const int CAMP_DAY_2_D = 31;
		public const int CAMP_DAY_2_E = 32 % 31;
		public const int CAMP_DAY_2_F = 33 % 31;
		public const int CAMP_DAY_2_G = 34 % 31;
		public const int CAMP_DAY_2_H = 35 % 31;
		public const int CAMP_DAY_2_I = 36 % 31;
		
		/// <summary>
		/// Bonus kinds run 0 to 6 with no gaps, seven values with CONCOUR at 0.
		/// </summary>
		public const int WEEKLY_BONUS_CONCOUR = 0;
		public const int WEEKLY_BONUS_MATERIAL = 1;
		public const int WEEKLY_BONUS_LABO = 2;
		public const int WEEKLY_BONUS_EIGYOU = 3;
		public const int WEEKLY_BONUS_PRODUCTION = 4;
		public const int WEEKLY_BONUS_GYOUSYOU = 5;
		public const int WEEKLY_BONUS_DENDOU = 6;

		//	インテリア表示
		public const int INTERIOR_KIND_YANE = 0;
		/// <summary>
		/// Kind codes run 0 to 7 with ALL 8 as their count, in the order YANE, HISASHI, HASHIRA,
		/// GENKAN, INNER_SHOP, KADAN, TABLE, SHUTTER. This differs from the order of the INTERIOR_
		/// style blocks, the RESFURNITURE_ numbers and the save entries, so a kind code cannot be
		/// used as an offset into any of those.
		/// </summary>
		public const int INTERIOR_KIND_HISASHI = 1;
		public const int INTERIOR_KIND_HASHIRA = 2;
		public const int INTERIOR_KIND_GENKAN = 3;
		public const int INTERIOR_KIND_INNER_SHOP = 4;
		public const int INTERIOR_KIND_KADAN = 5;
		public const int INTERIOR_KIND_TABLE = 6;
		public const int INTERIOR_KIND_SHUTTER = 7;
		public const int INTERIOR_KIND_ALL = 8;
          
		//	他人情報
		private FriendData friendData_;

        //	チケット履歴　
        public const int TICKET_HISTORY_IN_GAME = 0;
        /// <summary>
        /// Ticket history sources run 0 to 4 with no gaps, IN_GAME at 0.
        /// </summary>
        public const int TICKET_HISTORY_NET = 1;
        public const int TICKET_HISTORY_TICKET_SHOP = 2;
        public const int TICKET_HISTORY_LOGIN_BONUS = 3;
        public const int TICKET_HISTORY_VALIDITY_PERIOD_OUT = 4;
	}
}
