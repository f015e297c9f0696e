/*
 * Sets up the single AppData object: a lazily built instance whose private constructor fills
 * default save and system arrays, loads any stored system record over them, and sets both clocks
 * from the machine time. LoadGame runs InitializeData, then CreateGameObjects, then the slot read.
 * InitializeData empties and replaces shelf_, allRecipe_ and the other lists and only empties
 * oven_, so objects built before it would be wiped. Around this sit tuning constants, soft-key
 * labels and small accessors over numbered save_ integer slots.
 */
using System;
using java.util;
using kairo.unity.io;
using kairo.unity.ui;
using kairo.unity.util;
using game;
using data;

namespace main
{
	/// <summary>
	/// The instance, the records, the clock and the fixed figures the game reads.
	/// </summary>
	public partial class AppData
	{
		/// <summary>
		/// Null until the first GetInstance call, which builds it and runs the constructor's
		/// storage read.
		/// </summary>
		private static AppData instance_;

		//	時間帯ごとの１フレームの経過秒数
		public const int EARLY_MORNING_FRAME_TIME = 20;
		public const int MORNING_FRAME_TIME = 12;
		public const int AFTERNOON_FRAME_TIME = 12;
		public const int OKASHI_FRAME_TIME = 12;
		public const int EVENING_FRAME_TIME = 12;
		public const int NIGHT_FRAME_TIME = 15;
		public const int CLOSE_FRAME_TIME = 60;

		//	時間帯ごとの通行人の上限
		public const int EARLY_MORNING_PASSER_COUNT = 1;
		public const int MORNING_PASSER_COUNT = 3;
		public const int AFTERNOON_PASSER_COUNT = 4;
		public const int EVENING_PASSER_COUNT = 3;
		public const int NIGHT_PASSER_COUNT = 2;
		public const int CLOSE_PASSER_COUNT = 0;
		//	通行人が現れる割合(%)
		public const int PASSER_RATIO = 5;

		//	来店間隔の基準フレーム
		public const int OCCURRENCE_INTERVAL_DEFAULT = 40;
		//	店員一人あたりの１日の人件費
		public const int CLERK_RUNNING_COST = 1000;

		//	色
		public const int COLOR_TEXT_BLACK = 0x000000;
		public const int COLOR_TEXT_WHITE = 0xFFFFFF;
		public const int COLOR_TEXT_RED = 0xFF0000;
		public const int COLOR_TEXT_BLUE = 0x0000FF;
		public const int COLOR_TEXT_GRAY = 0x808080;
		public const int COLOR_COMMAND_BG = 0xFFF8E0;
		public const int COLOR_COMMAND_TEXT = 0x603000;
		public const int COLOR_SELECT_FILL = 0xFFE080;

		//	ソフトキーの表示名(SOFT_*の順)
		public static string[] softLabels_ = {
			"", "決定", "終了", "戻る", "はい", "いいえ", "確認", "ｾｰﾌﾞ", "ﾒﾆｭｰ", "ﾏｲ",
			"ﾗﾝｷﾝｸﾞ", "ｻｲﾄ", "おわる", "お菓子", "ｼｮｯﾌﾟ", "並替", "ﾚｼﾋﾟ", "名前", "解雇", "情報ON",
			"情報OFF", "棚", "開店", "変更", "ｲﾍﾞﾝﾄ", "ｺﾏﾝﾄﾞ", "撤去", "消去", "行商ON", "行商OFF",
			"ｽｸﾛｰﾙON", "ｽｸﾛｰﾙOFF", "補充", "外す", "行商ﾛｸﾞ", "表示切替", "ｼｽﾃﾑ", "名前変更", "ﾊﾟｽﾜｰﾄﾞ", "やめる",
			"強化", "改装", "ﾁｹｯﾄ", "応援", "規約", "受取", "復元",
		};

		//	サウンド番号
		public int[] BGM = { 0, 1, 2, 3, 4 };
		public int[] SE = { 20, 21, 22, 23, 24, 25 };

		public static bool culcRealTime_;
		public static bool gatyaCampaignNow_;
		/// <summary>
		/// Static, yet written by the instance method SetNewGatya and read by the static
		/// CheckNewGatya, so every caller shares one value.
		/// </summary>
		private static bool newGatya_;
		public static int nowWeek_;
		public static JRandom random_ = new JRandom();

		/// <summary>
		/// These sizes match the newFlagInterior arrays in InitializeData, 8 each and 9 for
		/// InnerShop, so a change to one count must be made in both places.
		/// </summary>
		public static bool[] interiorAvailYane_ = new bool[8];
		public static bool[] interiorAvailHisashi_ = new bool[8];
		public static bool[] interiorAvailHashira_ = new bool[8];
		public static bool[] interiorAvailGenkan_ = new bool[8];
		public static bool[] interiorAvailKadan_ = new bool[8];
		public static bool[] interiorAvailShutter_ = new bool[8];
		public static bool[] interiorAvailTable_ = new bool[8];
		public static bool[] interiorAvailInnerShop_ = new bool[9];

		public Canvas canvas_;

		/// <summary>
		/// These zero values only last until InitializeData replaces every counter with a new
		/// object.
		/// </summary>
		public SecureLong secureMoney_ = new SecureLong(0);
		public SecureInt secureMedal_ = new SecureInt(0);
		public SecureInt secureTicket_ = new SecureInt(0);
		public SecureInt secureMakePNow_ = new SecureInt(0);
		public SecureInt secureMakePLimit_ = new SecureInt(0);
		public SecureInt secureMoveLevel_ = new SecureInt(0);
		public SecureInt secureMoveExp_ = new SecureInt(0);
		public SecureInt secureTotalLogin_ = new SecureInt(0);
		public SecureInt secureDendouP_ = new SecureInt(0);

		/// <summary>
		/// InitializeData reallocates both at the same ENDING_YEAR length.
		/// </summary>
		public int[] allAwardResult_ = new int[ENDING_YEAR];
		public int[] allAwardResultScore_ = new int[ENDING_YEAR];

		public java.util.Vector popupBuffer_ = new java.util.Vector();
		public int medal_frame_off_x;
		public long offlineAppliTime;
		public int[] drawCommand_tmp = new int[4];
		public int[] getEvenlyDivisionArea_tmp_ = new int[2];
		public int[] tmpInt4_ = new int[4];

		//	セーブデータの初期値
		public int[] defSaveP_ = new int[SAVEP_END];
		public int[] defSaveI_ = new int[SAVEI_END];
		public long[] defSaveL_ = { -1L, 0L };
		//	店の名前(SAVES_NAME): 名前を入力する場面はないので、この版の決まった名前
		public string[] defSaveS_ = { "スイーツ工房" };
		/// <summary>
		/// Every entry starts null; the constructor gives each one an empty array.
		/// </summary>
		public sbyte[][] defSaveB_ = new sbyte[SAVEB_END][];

		public int[] defSysP_ = new int[SYSSAVEP_END];
		public int[] defSysI_ = new int[SYSSAVEI_END];
		public long[] defSysL_ = new long[SYSSAVEL_END];
		public string[] defSysS_ = { "", "", "", "", "", "", "", "" };
		public sbyte[][] defSysB_ = new sbyte[SYSSAVEB_END][];

		private AppData()
		{
			// No default byte slot is left null after these two loops.
			for (int i = 0; i < defSaveB_.Length; i++)
			{
				defSaveB_[i] = new sbyte[0];
			}
			for (int i = 0; i < defSysB_.Length; i++)
			{
				defSysB_[i] = new sbyte[0];
			}
			defSaveI_[SAVEI_SAVEDATA_VERSION] = APPLI_VERSION;
			// The first day opens at 7:00 in April (months count from 0) of year 0.
			defSaveI_[SAVEI_MONTH] = 3;
			// 7 * 3600 is 25200 seconds after midnight, the value GetTime reports on a fresh save.
			defSaveI_[SAVEI_TIME] = 7 * 3600;
			defSaveI_[SAVEI_DARK_RATIO] = 255;
			defSaveI_[SAVEI_EVE_RATIO] = 255;
			// No production change is pending (-1 means none).
			defSaveI_[SAVEI_CHANGE_PRODUCTION_RESERVE] = -1;
			// The shelf kit's arrivals (GameForm.CheckShopAddShelfExtend) start at their first stage.
			defSaveI_[SAVEI_ADD_SHOP_SHELF_EXTEND_AMOUNT] = 2;
			defSysI_[SYSSAVEI_VER] = APPLI_VERSION;
			defSysI_[SYSSAVEI_BGM_LEVEL] = 3;
			defSysI_[SYSSAVEI_SE_LEVEL] = 3;
			// Built from the defaults first, so when the stored record is null or empty these
			// defaults stay in use.
			sys_ = new Property(defSysP_, defSysI_, defSysL_, defSysS_, defSysB_);
			try
			{
				byte[] stored = RecordStore.ReadRecord(RS_SYSTEM, RSSYS_SYSSAVE);
				if (stored != null && stored.Length > 0)
				{
					sys_.Load(stored);
				}
			}
			catch (Exception e)
			{
				// A cut-short store or a damaged system record: the settings start from the
				// defaults, and the title offers to continue, so its load shows the error.
				Log.Info(e);
				sys_ = new Property(defSysP_, defSysI_, defSysL_, defSysS_, defSysB_);
				// With this flag at 1, LoadGame passes its first check and attempts the read.
				sys_.ints[SYSSAVEI_SAVE_EXIST] = 1;
			}
			// サーバー時刻(機械の時計)を取得し、アプリ内時刻を合わせる
			serverUnixTime_ = GetNowTime();
			// The app clock starts equal to the machine time; GetNowRealTime asks GetNowTime again
			// on each call instead of reading this field.
			appliUnixTime_ = serverUnixTime_;
			// No install bonus entries are handed out in this build; the save writes an empty list.
			installList_ = new Install[0];
		}

		public static AppData GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new AppData();
			}
			return instance_;
		}

		/**
		 * システムデータを保存
		 */
		public void SaveSystem()
		{
			RecordStore store = RecordStore.OpenRecordStore(RS_SYSTEM);
			try
			{
				// If WriteRecord throws, the finally block still closes the store and the
				// exception reaches the caller.
				store.WriteRecord(RSSYS_SYSSAVE, sys_.ToByteArray());
			}
			finally
			{
				store.CloseRecordStore();
			}
		}

		public void SaveGame()
		{
			// The no-argument form passes false.
			SaveGame(false);
		}

		public void SaveGame(bool autoauto)
		{
			_saveGame(autoauto);
		}

		/**
		 * ゲームデータを読み込む。失敗したときは false(読んでいた区画は TitleForm.SetErrorId に残る)
		 */
		public bool LoadGame()
		{
			// Without a save flagged, the game state is not touched at all.
			if (sys_.ints[SYSSAVEI_SAVE_EXIST] != 1)
			{
				return false;
			}
			try
			{
				// The reset must come before CreateGameObjects, because it empties the lists that
				// the next call fills.
				InitializeData();
				CreateGameObjects();
				_loadGame(RSSYS_SAVE1);
				return true;
			}
			catch (Exception e)
			{
				// Any exception, from the reset as well as the read, ends here; the reset already
				// done is not undone.
				Log.Info(e);
				return false;
			}
		}

		/**
		 * 店の棚(7)、オーブン(2)、素材(162)、レシピ枠(96)を作る。読み込みはこれらを上書きする
		 */
		private void CreateGameObjects()
		{
			// Seven shelves with ids 0 to 6, matching the length-7 shelf arrays in InitializeData
			// such as shelfReserve_ and shelfInterest_.
			for (int i = 0; i < 7; i++)
			{
				form.GameForm.shelf_.AddElement(new Shelf(i));
			}
			// Two ovens one above the other beside the dough stock (count and places are invented),
			// so their sweets reach the tray in the order they were baked.
			form.GameForm.oven_.AddElement(new Oven(56, 62));
			form.GameForm.oven_.AddElement(new Oven(56, 80));
			// One Material per id below MATERIAL_MAX; the material arrays in InitializeData use
			// 162, the count the comment above gives.
			for (int i = 0; i < Material.MATERIAL_MAX; i++)
			{
				form.GameForm.materialAll_.AddElement(new Material(i));
			}
			for (int i = 0; i < 96; i++)
			{
				form.GameForm.allRecipe_.AddElement(new Sweets());
			}
		}

		/**
		 * 現在のゲーム内時刻(その日の0時からの秒数)
		 */
		public int GetTime()
		{
			return save_.ints[SAVEI_TIME];
		}

		/**
		 * アプリ内時刻(秒)
		 */
		public long GetAppliTime()
		{
			return appliUnixTime_;
		}

		/**
		 * 現実の時刻(秒)
		 */
		public long GetNowRealTime()
		{
			return GetNowTime();
		}

		public void UpdateFrameCount()
		{
			frameCount_++;
		}

		/**
		 * 来店率(%): 雨の日は客足が減り、雪の日はさらに減る
		 */
		public int GetOccurrenceRatio()
		{
			// Rain cuts the rate to 70 and snow to 50; any other weather gives 100.
			switch (GetThisMonthWeather())
			{
			case WEATHER_RAIN:
				return 70;
			case WEATHER_SNOW:
				return 50;
			default:
				return 100;
			}
		}

		/**
		 * 来店間隔(フレーム)。reset が true なら基準値から数え直す
		 */
		public int GetOccurrenceInterval(bool reset)
		{
			// A stored value of zero or less is also reset, so the result is never below 1; for
			// example a stored 0 returns 40.
			if (reset || save_.ints[SAVEI_OCCURRENCE_INTERVAL] <= 0)
			{
				save_.ints[SAVEI_OCCURRENCE_INTERVAL] = OCCURRENCE_INTERVAL_DEFAULT;
			}
			return save_.ints[SAVEI_OCCURRENCE_INTERVAL];
		}

		/**
		 * 雇っている店員の１日の人件費
		 */
		public long GetRunningCostHuman()
		{
			// Each clerkManage_ slot at 0 or above adds 1000, and -1 marks an empty slot; two
			// hired clerks give 2000.
			long cost = 0;
			for (int i = 0; i < form.GameForm.clerkManage_.Length; i++)
			{
				if (form.GameForm.clerkManage_[i] >= 0)
				{
					cost += CLERK_RUNNING_COST;
				}
			}
			return cost;
		}

		public int GetEvolveGetTicket()
		{
			return save_.ints[SAVEI_EVOLVE_GET_TICKET];
		}

		public void InitEvolveGetTicket()
		{
			save_.ints[SAVEI_EVOLVE_GET_TICKET] = 0;
		}

		public bool GetFlagGatyaGetSousakuPointUp()
		{
			return save_.ints[SAVEI_FLAG_GATYA_GET_SOUSAKU_P_UP] == 1;
		}

		public void SetFlagGatyaGetSousakuPointUp(bool flag)
		{
			save_.ints[SAVEI_FLAG_GATYA_GET_SOUSAKU_P_UP] = flag ? 1 : 0;
		}

		public static bool CheckNewGatya()
		{
			return newGatya_;
		}

		public void SetNewGatya(bool flag)
		{
			newGatya_ = flag;
		}

		public int GetMyselfHead()
		{
			return save_.ints[SAVEI_MYSELF_HEAD];
		}

		public int GetMyselfUpper()
		{
			return save_.ints[SAVEI_MYSELF_UPPER];
		}

		public int GetMyselfLower()
		{
			return save_.ints[SAVEI_MYSELF_LOWER];
		}

		/**
		 * 奥行き順に並べて描く物の一覧を空にする
		 */
		public void ClearZSortObjects()
		{
			zSortObjects_.RemoveAllElements();
		}

		/// <summary>
		/// Emptied in place by ClearZSortObjects, so the same vector instance is kept.
		/// </summary>
		private java.util.Vector zSortObjects_ = new java.util.Vector();

		/**
		 * 渡された値を数値に変換して描画(VM_Faceの絵だけの時)
		 */
		public void DrawNehudaNumImage(Graphics g, int seb, String header, long value,
			String footer, int x, int y, int padding, int anchor)
		{
			DrawNumImage(g, seb, header, value, footer, x, y, padding, anchor);
		}

		/**
		 * チケットの枚数を表示言語のレートに換算
		 */
		public static int TicketRate(int n)
		{
			// A plain multiply by the rate for the display language, with no overflow check.
			return n * (form.MyFormBase.Jp() ? JAPANESE_TACKET_RATE : ENGLISH_TICKET_RATE);
		}

		/**
		 * 文中のチケット枚数(n枚)を表示言語のレートに換算して置き換える
		 */
		public static string ReplaceRate(string text, int n)
		{
			// The full-width form is built by offsetting each digit from '0' to '０'; for example
			// 12 becomes "１２".
			string half = "" + n;
			string full = "";
			for (int i = 0; i < half.Length; i++)
			{
				full += (char)('０' + (half[i] - '0'));
			}
			string rate = TicketRate(n) + "枚";
			// The full-width "n枚" is replaced first, then the half-width one, both with the
			// converted count.
			return StringUtil.Replace(StringUtil.Replace(text, full + "枚", rate), half + "枚", rate);
		}

		public enum GET_COIN_TYPE
		{
			NONE,
			PURCHASE,
			TAPJOY,
		}

		/**
		 * ストアの商品情報(課金は使えないので中身はない)
		 */
		public class MarketInfo
		{
		}

		/**
		 * 画面上部に流れるお知らせ
		 */
		public class Popup
		{
			public int type_;
			public string text_;
			public int frame_;
			public int frameEnd_;
			public int y_;
			public Material material_;
			public int drawIconId_;
			public string charaName_;
			public int lvupMoney_;
			public Human lvupChara = new Human();
		}
	}
}
