using System;
using kairo.unity.util;

namespace form
{
	// The shop screen's start, its frame, and the state of its screen: soft keys per state, the
	// bottom menu's layout and selection, touch, and the debug switches.
	public partial class GameForm : MyFormBase
	{
		// Steps run in one frame while the debug fast-forward key holds frameSkipNow_.
		const int DEBUG_FRAME_SKIP = 4;

		public GameForm() : base(main.AppData.FORMID_GAME)
		{
			apdat_ = main.AppData.GetInstance();
			// Draw copies the shop view from here; Finish disposes it, so a new form makes it again.
			if(offGameScreen_ == null) {
				offGameScreen_ = new kairo.unity.graphics.Offscreen(view_.GetGameWidth(), view_.GetGameHeight());
			}
			// Never replaced by the game data: the friend shop's display shelf and the recipe handed
			// back when a selection runs past the list.
			if(temp_shelf_friend == null) {
				temp_shelf_friend = new data.Shelf();
			}
			if(tempSweets2 == null) {
				tempSweets2 = new data.Sweets();
			}
		}

		/// <summary>
		/// One frame: _update once per frame-skip step, step 0 first (dialogs and one-shot input are
		/// read on step 0 only). Steps stop once a window covers the shop. The autosave that
		/// SetAutoSave asks for runs at the end of the frame, like the save on Suspend.
		/// </summary>
		public override bool Update()
		{
			bool ret = false;
			// The layout was drawn for a 240-pixel-high view; on a taller one the popups and the
			// bottom band move down by the difference.
			android_zureY = view_.GetGameHeight() - 240;
			CheckLogin();
			int steps = frameSkipNow_ ? DEBUG_FRAME_SKIP : 1;
			for(int i = 0; i < steps; i++) {
				ret = _update(i);
				if(formMan_.GetTopForm() != this) {
					break;
				}
			}
			AskMoveSalesTow();
			CheckEnding();
			if(autoSave_) {
				autoSave_ = false;
				try {
					apdat_.SaveGame(true);
				} catch(Exception ex) {
					Log.Info(ex);
				}
			}
			return ret;
		}

		/// <summary>
		/// Once a session (checkLogin_), on the shop screen: a new real day counts a login
		/// (AppData.CheckLoginBonus), then the login totals' unlocks, the special day's gift and
		/// the weekday's bonus follow. The day a game begins is its first login, with no gifts
		/// (the opening talk greets it).
		/// </summary>
		void CheckLogin()
		{
			if(checkLogin_ || formMan_.GetTopForm() != this) {
				return;
			}
			checkLogin_ = true;
			bool first = apdat_.GetTotalLoginAmount() == 0;
			if(apdat_.CheckLoginBonus() == -1 || first) {
				return;
			}
			CheckLoginAmount();
			CheckSpecialDayEvent();
			ShowWeeklyBonus();
		}

		// Soft keys of each state (STATE_MAIN .. STATE_PREPARE) as indexes into AppData.softLabels_;
		// null keeps the labels shown.
		int[][] softLabels_ = {
			new int[] { 0, 36 },
			new int[] { 0, 3 },
			new int[] { 0, 3 },
			new int[] { 0, 3 },
			null
		};

		// 画面・フラグ
		public static bool titleNow_;
		bool showLikeIcon_;
		bool notCountRealTime_;
		public static bool notDraw_;
		public static bool notTouchShowMainMenu_;
		public static bool openMenuNow_;
		public static bool resumeNow_;
		public static bool infoViewNow_;
		public static bool setSweetsNow_;
		public static bool nowReformMode_;
		public static bool nowAddMaterialToReserv_;
		public static bool selectChelfFlag_;
		public static bool selectChelfRealTime_ = true;
		public static bool showCommandEffect_;
		public static bool thisCommandIgnore;
		public static bool swapAllNewFlag_;
		public static bool showMoveSellInfo_;
		public static bool showTresureEventNow_;
		public static bool showWeeklyBonus_;
		public static bool padDebugShow_;
		public static int nowBottomInfoMode;
		public static int nowSelectCommand_ = -1;
		public static int nowSelectShelf = -1;
		public static int showEigyouInfo;
		public static int showMakePoint_;
		public static int showMailOrderResult_;
		public static int regularCount_;
		public static int monthNewsFrame_;
		public static int shutter_x;
		public static int shutter_y;
		public static int popY;
		public static int oldPopY;
		public static int newPopY;
		public static int trackX;
		int mailDrawFrame;
		int shelfMax_ = 7;

		// 下部メニュー: buttons 73 wide and 26 high, stacked upwards without a gap
		int menu_w = 73;
		int menu_h = 26;
		int menu_step = 26;
		int menu_x_2;
		int menu_x_3;
		int menu_x_4;
		int menu_x_5;
		bool[] nowMenu1_List = new bool[5];
		bool[] nowMenu2_List = new bool[5];
		bool[] nowMenu3_List = new bool[3];
		bool[] nowMenu4_List = new bool[4];
		bool[] nowMenu5_List = new bool[4];
		public static bool mainMenuOn_;
		public static int mainMenuSelect_ = -1;
		public static int subMenuSelect_ = -1;
		public static int nowMainMenuTouchIn_ = -1;
		public static int nowAndroidMenuSelect_ = -1;

		// タッチ
		public static game.Human touchHuman_;
		public static int touchHumanTime;
		public static int touchXNow;
		public static int touchYNow;
		public static int nowTouchSelectIn_ = -1;
		public static int nowTouchSelectOut_ = -1;

		// The renovation bear's speech balloon: rises 22 px, stays, sinks (one 160-frame round).
		int[] kuma_move = {
			0, 2, 4, 6, 8, 10, 12, 14, 16, 18, 20, 22, 22, 22, 22, 22, 22, 22, 22, 22,
			22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22,
			22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22,
			22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22,
			22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22,
			22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22,
			22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22, 22,
			22, 22, 22, 22, 22, 22, 22, 22, 22, 20, 18, 16, 14, 12, 10, 8, 6, 4, 2, 0
		};

		// 乱数 (passers-by): the game's one random source, so SetRandomSeed seeds it too
		java.util.JRandom random_ = main.AppData.random_;

		// デバッグ
		int slowFrame_;
		int slowStep_ = 4;
		public static bool timeChangeEnable_;
		public static long timeChangeValue_;
	}
}
