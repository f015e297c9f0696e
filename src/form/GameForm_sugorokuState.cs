namespace form
{
	// The recipe lab's dice board (sugoroku): the board, the chick's points, scrolling, the
	// jackpot mode, and the prompts of a run. AppData saves and resets most of these.
	public partial class GameForm : MyFormBase
	{
		// The board, one SUGOROKU_ kind a square, from the start square.
		public static int[] sugorokuMap_ = {
			SUGOROKU_START, SUGOROKU_PLUS_1, SUGOROKU_RANDOM_PLUS_2, SUGOROKU_MINUS_1,
			SUGOROKU_MAG_1, SUGOROKU_JP_PLUS_1, SUGOROKU_PLUS_2, SUGOROKU_HATENA,
			SUGOROKU_RANDOM_MINUS_2, SUGOROKU_DIV_1, SUGOROKU_PLUS_3, SUGOROKU_RANDOM_PLUS_JP
		};
		// Per square: the frame, colour and kind it stopped on; -1 while it still cycles.
		public static int[] sugorokuMapRandomStopFrame_ = { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
		public static int[] sugorokuMapRandomStopColor_ = { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
		public static int[] sugorokuMapRandomStopKind_ = { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
		// The jackpot mode's board
		public static int[] sugorokuJPMap_ = {
			SUGOROKU_JP_MASU_1, SUGOROKU_JP_MASU_2, SUGOROKU_JP_MASU_3,
			SUGOROKU_JP_MASU_4, SUGOROKU_JP_MASU_5, SUGOROKU_JP_MASU_6
		};
		public static bool[] sugorokuJPMapSafe_ = new bool[6];

		// 進行
		public static bool sugorokuNow_;
		public static bool sugorokuReserverStart_;
		public static bool sugorokuStartRealtime_ = true;
		public static int sugorokuTimeEla_ = -1;
		public static bool sugorokuNormaClear_;
		public static int sugorokuNeedMakePoint_;
		public static int sugorokuRewardPoint_;
		public static int sugorokuFrame_;
		public static int nowSugorokuLoop_;
		public static int nowSugorokuMasu_;
		public static int thisTurnSaikoro_;
		public static int sugorokuLoopExtendEffect_;
		public static bool sugorokuHatenaAllRandomMag_;
		public static bool sugorokuHatenaAllRandomPlus_;
		public static bool sugorokuHatenaAllRandomMinus_;
		public static bool sugorokuHatenaAllRandomPlusMinus1_;
		public static bool sugorokuHatenaAllRandomPlusMinus2_;
		public static bool sugorokuHatenaAllRandomJP_;

		// ちよこ (the chick) and its points
		public static int tiyokoPointNorma_;
		public static int tiyokoHavePoint_;
		public static int tiyokoState_;
		public static int tiyokoFrame_;
		public static int tiyokoJumpFrame_;
		public static int tiyokoSadFrame_;
		public static int plusAmount;
		public static int showPlusAmountFrame_;
		public static int tempRestMedalDraw_;
		public static int tempRestUpMetal_;
		public static int tempRestUpMetalVal_;

		// スクロール: 40 units a square
		public static int zureMasu_;
		public static int zureFrame_ = -1;
		public static int zureMasuScrollAll_;
		public static int zureMasuScrollTempSum_;
		public static int zureJPMasuScrollAll_;
		public static int zureJPMasuScrollTempSum_;

		// 人気度＆新製品モード (jackpot)
		public static int sugorokuJpPoint_;
		public static int sugorokuJpPointBefore_;
		public static int showBeJPMode_;
		public static int[] jpEffect_ = new int[20];
		public static double[] jpEffectX_ = new double[20];
		public static double[] jpEffectY_ = new double[20];
		public static int[] jpEffectDir_ = new int[20];

		// 創作ポイント回復・続行の確認
		int sugorokuDialog;
		public static bool sugorokuHealNow_;
		public static bool sugorokuGameOverCheck_;
		public static bool reservDialogHealMakePoint_;
		public static bool reservDialogContinue_;
		public static bool useTicketToHealMakePoint_;
		public static bool useTicketToHealMakePoint2_;

		// 殿堂: the needs of the judges, in the slot order SetTempAddMaterial reads
		public static int[] survivalSeekNow_ = new int[15];
	}
}
