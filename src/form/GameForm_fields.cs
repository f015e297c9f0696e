// Shop screen state: the fields the other pieces read and write (AppData_init resets them for a
// new game, AppData_save and AppData_load save and load the lasting ones).
namespace form
{
	public partial class GameForm : MyFormBase
	{
#region 画面
		public static int ANDROID_Y_ADJUST = -10;
		public static int android_zureY = 0;
		// Current view size; Init and Draw refresh them from the view.
		public static int VIEW_W = 240;
		public static int VIEW_H = 240;
		// How far past the shutter corner a tap still counts as the shutter, not a person.
		const int SHUTTER_TOUCH_EXPAND_W = 10;
		const int SHUTTER_TOUCH_EXPAND_H = 10;
		public static bool drawMenuBlack = true;
		public static bool alphaEnable_ = true;
		public static bool allMenuOpen_ = false;
		public static bool dialogNow_ = false;
		public static bool forceEnd = false;
		public static bool firstInit_ = false;
		public static bool checkLogin_ = false;
		// Last step Update reached (1000, 1001, ...), kept for error reports.
		public static int errCode_ = 0;
		bool frameSkipNow_;
		bool drawRealTimeData_;
		bool enableAllUpdate_ = false;
		bool enableDrawAll = false;
		public static bool beforeMakeSantiInfo_ = false;
		public static int flashShopArea_ = 0;
#endregion

#region コマンドバー
		public static bool bottom_command_show = false;
		public static int bottom_command_frame = 0;
		public static int command_select = 0;
		public static int beforeSelectCommand_ = -1;
		public static bool beforeSelectChelfFlag_ = false;
		public static int beforeSelectShelf = -1;
		public static int clerkSelectNow2_ = 0;
#endregion

#region デバッグ
		bool debugDraw_ = false;
		bool debugCustomerLv_ = false;
		int debugCustomerSelect_ = 21;
		bool debugSeeCustomer_ = false;
		int debugSeeCustomerSelect_ = 21;
		bool debugRegiConfig_ = false;
		bool debugFPS_ = false;
		bool debugSoundTestMode_ = false;
		int debugDrawRivalSweetsSelect_ = 0;
		public static bool drawDebugInfo_ = false;
		bool drawDebugMemory_ = false;
		public static int debugSleepTimeShow_ = 0;
		public static long debugSleepTime_ = 0;
		public static bool allWeekly_ = false;
		// Tunable frame counts of the money pop-up and the customer's bow (debug keys move them).
		int TEST_money_apper_frame = 10;
		public static int TEST_money_frame = 20;
		int TEST_ozigi_frame = 10;
		int TEST_regi_time = 30;
		int TEST_ozigi_end_frame = 10;
		// Rise of the money pop-up by frames shown (DrawEffect draws at 82 - f2[n] / 2 - 4).
		int[] f2 = {
			0, 4, 8, 12, 15, 18, 21, 23, 25, 27, 28, 29, 30, 31, 31, 32, 32, 32, 32, 32, 32,
			32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32, 32,
		};
#endregion

#region エフェクト
		public static int[] effect_ = GfaNewFilledEffect();
		public static int[] effectValue_ = new int[32];
		public static int[] effectFrame_ = new int[32];
		public static java.util.Vector effectBurstMedal_ = new java.util.Vector();
		public static java.util.Vector effectTrendPoint_ = new java.util.Vector();
		public static int[] blossom_ = new int[20];
		public static int[] blossomX_ = new int[20];
		public static int[] blossomY_ = new int[20];
		public static int drawUpJPEffect_ = 0;
		public static int autoDoorOpenFrame_ = 0;
		public static int autoDoorOpenFullFrame_ = 0;
		public static bool doorOpenFlag_ = false;
		// Seats at an eat table, x offset of each; the draw arrays hold one entry a seat.
		public static readonly int[] eatOkashiPosX = { -6, 6 };
		public static int[] drawEatOkashiPosX_1 = new int[2];
		public static int[] drawEatOkashiPosX_2 = new int[2];
		public static int[] drawEatOkashiPosX_3 = new int[2];
		public static int[] drawEatOkashiPosX_4 = new int[2];
		// 100 = table not owned; slots 0 and 3 start without one.
		public static int[] eatTableAvailable = { 100, -1, -1, 100 };
		// Sale popup over the register (DrawSalesInfo).
		public static int drawSalesInfoFlag_ = 0;
		public static string drawSalesName_ = "";
		public static int drawSalesAmount_ = 0;
		public static int drawSalesPrice_ = 0;
		public static int drawSalesKind_ = 0;
		public static int drawSalesTrend_ = 0;

		static int[] GfaNewFilledEffect()
		{
			int[] e = new int[32];
			for (int i = 0; i < e.Length; i++)
			{
				e[i] = int.MaxValue;
			}
			return e;
		}
#endregion

#region 時間・イベント
		// Hourly event slots per time span (set by the weather and season).
		public static int EVENT_OCCUR_PER_TIME = 3;
		// When set, event rates count seconds instead of minutes (a debug speed-up).
		public static bool event_minute_to_second = false;
		// Calls a shelf may stay uncharged before it is charged again.
		public static int RESET_TIME = 200;
		// [0] kind of event added (-1 none, 0, 1, 2), [1] its index.
		public static int[] addEvent_ = { -1, -1 };
		public static bool addNewMoveItem_ = false;
		public static bool buyAmount2bai_ = false;
		public static int coffeeTime_ = 0;
		public static bool contestNow_ = false;
		public static bool ExamNow_ = false;
		public static data.Sweets contestSweets_;
		public static data.Sweets concour_sweets;
		public static int[] availConcours_ = new int[24];
		public static bool[] chargeAvailableShelf_ = new bool[7];
		public static int[] checkShelfNothingTime = new int[7];
		public static int[] arrangeShelfSales_result = new int[7];
		public static int[] arrangeShelfSales_tmp = new int[7];
		public static short[] delay_time_list = new short[18];
		public static bool[] flag_list = new bool[main.AppData.RESCOM_SEB_NUMBER_OKASHI_PARAM];
		public static int doCheckNewCustomer_ = 0;
#endregion

#region 店・お客・店員
		public static java.util.Vector charas_ = new java.util.Vector();
		public static java.util.Vector clerk_ = new java.util.Vector();
		// Six clerk posts, each the id of the clerk on it or -1.
		public static int[] clerkManage_ = { -1, -1, -1, -1, -1, -1 };
		// Clerk ids 1..20; negative = not yet available.
		public static int[] availableClerkList_ = {
			1, 2, 3, 4, -5, -6, -7, -8, -9, -10, -11, -12, -13, -14, -15, -16, -17, -18, -19, -20,
		};
		public static bool existRegiClerk_ = false;
		// Per customer id: 0 never came, 1 greeting due, 2 greeted.
		public static int[] checkFirstComeInCustomer_ = new int[86];
		public static bool[] availShelfKind_ = new bool[10];
		public static bool[] developAvailableList_ = new bool[25];
#endregion

#region 素材・レシピ
		public static java.util.Vector allRecipe_ = new java.util.Vector();
		public static java.util.Vector allMoveSellOccurenece_ = new java.util.Vector();
		public static java.util.Vector availDeco_ = new java.util.Vector();
		public static java.util.Vector availDish_ = new java.util.Vector();
		public static java.util.Vector availMain_ = new java.util.Vector();
		public static java.util.Vector availSauce_ = new java.util.Vector();
		public static java.util.Vector availDecoTurn_ = new java.util.Vector();
		public static java.util.Vector availDishTurn_ = new java.util.Vector();
		public static java.util.Vector availMainTurn_ = new java.util.Vector();
		public static java.util.Vector availSauceTurn_ = new java.util.Vector();
		public static java.util.Vector availDendouAll_ = new java.util.Vector();
		public static java.util.Vector doughStock_ = new java.util.Vector();
		public static bool[] availList_ = new bool[162];
		public static bool[] discoverComboList_ = new bool[23];
		// One discovery tick a material (UpdateDiscoverNewRecipe).
		public static int[] disc_ret = new int[162];
		public static int doughProductGauge_ = 0;
		public static int expandRecipeMaxAmount_ = 0;
		// Turn counter of SetAllNeedMaterial: every third turn adds a material.
		public static int addTurn = 0;
#endregion

#region 殿堂(審査員の好み)
		public static int denChocoNeed_;
		public static int denFruitNeed_;
		public static int denHeightNeed_;
		public static int denWahuuNeed_;
		public static int denSweetNeed_;
		public static int denTexHardNeed_;
		public static int denTexSoftNeed_;
		public static int denColorNeed_;
		public static int denBitterNeed_;
		public static int denCreamNeed_;
		public static int denHotNeed_;
		public static int denColdNeed_;
		public static int denRichNeed_;
		public static int denGorgeousNeed_;
		public static int denSimpleNeed_;
		public static bool dendouFailed_ = false;
#endregion

#region すごろく・ガチャ
		public static int JPDiceRest_ = 0;
		public static int actWaitDiceCount_ = 0;
		public static int[] diceStock_ = new int[6];
		public static int beforeZureMasuScrollAll_ = 0;
		public static int beforeTresureWait_ = 0;
		int continueMakePoint = 0;
		int countGatyaAvail_ = 0;
#endregion

#region フレンド
		public static data.Sweets friendSweets_1;
		public static data.Sweets friendSweets_2;
		public static data.Sweets friendSweets_3;
		public static data.Sweets friendSweets_10;
		public static int friendDendouPoint_1, friendDendouPoint_2, friendDendouPoint_3, friendDendouPoint_4, friendDendouPoint_5;
		public static int friendDendouPoint_6, friendDendouPoint_7, friendDendouPoint_8, friendDendouPoint_9, friendDendouPoint_10;
		public static int friend1_head = -1, friend1_upper = -1, friend1_lower = -1, friend1_friendId = -1;
		public static int friend2_head = -1, friend2_upper = -1, friend2_lower = -1, friend2_friendId = -1;
		public static int friend3_head = -1, friend3_upper = -1, friend3_lower = -1, friend3_friendId = -1;
		public static int friend4_head = -1, friend4_upper = -1, friend4_lower = -1, friend4_friendId = -1;
		public static int friend5_head = -1, friend5_upper = -1, friend5_lower = -1, friend5_friendId = -1;
		public static int friend6_head = -1, friend6_upper = -1, friend6_lower = -1, friend6_friendId = -1;
		public static int friend7_head = -1, friend7_upper = -1, friend7_lower = -1, friend7_friendId = -1;
		public static int friend8_head = -1, friend8_upper = -1, friend8_lower = -1, friend8_friendId = -1;
		public static int friend9_head = -1, friend9_upper = -1, friend9_lower = -1, friend9_friendId = -1;
		public static int friend10_head = -1, friend10_upper = -1, friend10_lower = -1, friend10_friendId = -1;
		public static string friend1_name = "", friend2_name = "", friend3_name = "", friend4_name = "", friend5_name = "";
		public static string friend6_name = "", friend7_name = "", friend8_name = "", friend9_name = "", friend10_name = "";
		public static string friend1_shopName = "", friend2_shopName = "", friend3_shopName = "", friend4_shopName = "", friend5_shopName = "";
		public static string friend6_shopName = "", friend7_shopName = "", friend8_shopName = "", friend9_shopName = "", friend10_shopName = "";
		// Each friend's shop parts, one a part (8 parts).
		public static int[] friend1_interior = GfaNewNoInterior();
		public static int[] friend2_interior = GfaNewNoInterior();
		public static int[] friend3_interior = GfaNewNoInterior();
		public static int[] friend4_interior = GfaNewNoInterior();
		public static int[] friend5_interior = GfaNewNoInterior();
		public static int[] friend6_interior = GfaNewNoInterior();
		public static int[] friend7_interior = GfaNewNoInterior();
		public static int[] friend8_interior = GfaNewNoInterior();
		public static int[] friend9_interior = GfaNewNoInterior();
		public static int[] friend10_interior = GfaNewNoInterior();

		static int[] GfaNewNoInterior()
		{
			return new int[] { -1, -1, -1, -1, -1, -1, -1, -1 };
		}
#endregion
	}
}
