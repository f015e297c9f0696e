using java.io;
using kairo.unity.io;
using kairo.unity.ui;

namespace data
{
	/// <summary>
	/// One ingredient: a main sweet (genre 3), a topping (1), a sauce (2) or a dish (4). The 162
	/// ingredients and their figures are the table below; materialAll_ holds one Material per id,
	/// in id order.
	/// </summary>
	public class Material
	{
		public const int MATERIAL_MAX = 162;

		public const int GENRE_DECO = 1;
		public const int GENRE_SAUCE = 2;
		public const int GENRE_MAIN = 3;
		public const int GENRE_DISH = 4;

		// Columns of TABLE_.
		private const int COL_GENRE = 0;
		private const int COL_SIZE = 1;
		private const int COL_PRICE = 2;
		private const int COL_CALORY = 3;
		private const int COL_SWEET = 4;
		private const int COL_TEX = 5;
		private const int COL_TEMPERATURE = 6;
		private const int COL_WAYOU = 7;
		private const int COL_CHOCOLATE = 8;
		private const int COL_FRUIT = 9;
		private const int COL_CREAM = 10;
		private const int COL_OKASHI_KIND = 11;
		private const int COL_IMAGE_COLOR = 12;
		private const int COL_IMG_DEPTH = 13;
		private const int COL_MAKE_POINT = 14;

		// A plain table made for this build. From the code: the genre-3 ids (the kind-item switch of
		// GameForm.CheckAvailableOkashi), the dish ids (GameForm.GetHaveMaterialWithoutDishAmount)
		// and the ranges the hall-of-fame picks test; the main sweets are named after the code's
		// discovery-flag names (DISCOVER_PROG_*), but main 2 is the jelly the June talk brings
		// (GameForm.CheckActEvent). The rest is invented, plain and consistent.
		private static readonly string[] NAME_ = {
			"プレーン生地", "プリン", "ぷるるんゼリー", "白い小皿", "いちご", "ガトーショコラ",
			"レアチーズケーキ", "バナナ", "さくらんぼ", "キウイ", "みかん", "ブルーベリー",
			"丸いお皿", "ラズベリー", "メロン", "大きなお皿", "もも", "パイナップル",
			"りんご", "ガラスの器", "ぶどう", "ザッハトルテ", "マンゴー", "レモン",
			"オレンジ", "洋なし", "いちじく", "栗", "くるみ", "三段ケーキ",
			"シュークリーム", "アーモンド", "ピスタチオ", "ココナッツ", "ババロア", "ミルフィーユ",
			"チョコチップ", "ホワイトチョコ", "板チョコ", "和風パフェ", "マカロンタワー", "フルーツタルト",
			"ワッフル", "ロールケーキ", "バニラアイス", "ティラミス", "グラニテ", "ブッシュドノエル",
			"バケツプリン", "カイロまんじゅう", "パンナコッタ", "ドーナツ", "バウムクーヘン", "ういろう",
			"チョコレートケーキ", "木のお皿", "チョコプレート", "生クリーム", "ホイップクリーム", "カスタードクリーム",
			"バタークリーム", "チーズクリーム", "アイスクリーム", "マシュマロ", "クッキー", "ビスケット",
			"ウエハース", "マカロン", "プレッツェル", "グラノーラ", "ミント", "金箔",
			"アラザン", "カラースプレー", "花柄のお皿", "砂糖菓子", "飴細工", "金のお皿",
			"ゼリー", "寒天", "白玉", "あんこ", "こしあん", "抹茶パウダー",
			"きなこ", "黒豆", "甘栗", "求肥", "桜の花", "和風の器",
			"ハートのお皿", "銀の大皿", "ゆず皮", "黒ごま", "ナタデココ", "キャラメル",
			"プチプリン", "カステラ", "スポンジ", "パイ生地", "プチシュー", "ドライフルーツ",
			"レーズン", "オレンジピール", "ヨーグルト", "コーヒーゼリー", "杏仁豆腐", "タピオカ",
			"わらび餅", "綿あめ", "グミ", "ラムネ", "金平糖", "ポップコーン",
			"ソフトクリーム", "シャーベット", "チョコアイス", "抹茶アイス", "クレープ", "ミニドーナツ",
			"大きないちご", "大きな板チョコ", "大きなメロン", "特大マカロン", "砂糖のお城", "大きなクッキー",
			"チョコの家", "大きな栗", "花束の飴細工", "シュガー人形", "大きなハート", "フルーツの山",
			"チョコソース", "いちごソース", "キャラメルソース", "カスタードソース", "メープルシロップ", "はちみつ",
			"黒蜜", "練乳", "ブルーベリーソース", "マンゴーソース", "抹茶ソース", "きなこ蜜",
			"ラズベリーソース", "オレンジソース", "レモンシロップ", "ミルクソース", "ホワイトチョコソース", "コーヒーソース",
			"ラムシロップ", "みたらし", "あんこソース", "ゆずシロップ", "ミントシロップ", "メロンシロップ",
			"白桃ソース", "キウイソース", "ヨーグルトソース", "ホットチョコソース", "たっぷりチョコソース", "虹色シロップ",
		};

		// genre, size, price, calory, sweet, tex, temperature, wayou, chocolate, fruit, cream,
		// okashiKind, imageColor, imgDepth, make point (dishes)
		private static readonly int[,] TABLE_ = {
			{ 3, 1, 50, 200, 1, 1, 10, 0, 0, 0, 0, 0, 1, 0, 0 }, // 0 プレーン生地
			{ 3, 1, 120, 250, 3, -2, 6, -1, 0, 0, 1, 1, 3, 0, 0 }, // 1 プリン
			{ 3, 1, 130, 150, 2, -2, 5, -1, 0, 1, 0, 1, 5, 0, 0 }, // 2 ぷるるんゼリー (the June jelly)
			{ 4, 1, 10, 0, 0, 0, 10, 0, 0, 0, 0, 0, 1, 0, 3 }, // 3 白い小皿
			{ 1, 1, 80, 40, 1, -1, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 4 いちご
			{ 3, 1, 220, 420, 3, 2, 10, -1, 1, 0, 0, 4, 4, 0, 0 }, // 5 ガトーショコラ
			{ 3, 1, 200, 320, 2, -1, 6, -1, 0, 0, 1, 0, 7, 0, 0 }, // 6 レアチーズケーキ
			{ 1, 2, 100, 70, 1, -1, 8, -1, 0, 1, 0, 5, 2, 1, 0 }, // 7 バナナ
			{ 1, 1, 70, 50, 1, -1, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 8 さくらんぼ
			{ 1, 2, 120, 60, 1, -1, 8, -1, 0, 1, 0, 5, 2, 1, 0 }, // 9 キウイ
			{ 1, 1, 40, 40, 1, -1, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 10 みかん
			{ 1, 2, 90, 80, 1, -1, 8, -1, 0, 1, 0, 5, 2, 1, 0 }, // 11 ブルーベリー
			{ 4, 2, 30, 0, 0, 0, 10, 0, 0, 0, 0, 0, 1, 0, 4 }, // 12 丸いお皿
			{ 1, 2, 110, 70, 1, -1, 8, -1, 0, 1, 0, 5, 2, 1, 0 }, // 13 ラズベリー
			{ 1, 1, 80, 50, 1, -1, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 14 メロン
			{ 4, 3, 60, 0, 0, 0, 10, 0, 0, 0, 0, 0, 1, 0, 5 }, // 15 大きなお皿
			{ 1, 1, 50, 40, 1, -1, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 16 もも
			{ 1, 2, 100, 80, 1, -1, 8, -1, 0, 1, 0, 5, 2, 1, 0 }, // 17 パイナップル
			{ 1, 1, 70, 30, 1, -1, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 18 りんご
			{ 4, 1, 40, 0, 0, 0, 10, 0, 0, 0, 0, 0, 5, 0, 3 }, // 19 ガラスの器
			{ 1, 1, 40, 50, 1, -1, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 20 ぶどう
			{ 3, 1, 260, 450, 4, 2, 10, -1, 1, 1, 0, 4, 4, 0, 0 }, // 21 ザッハトルテ
			{ 1, 1, 60, 40, 1, -1, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 22 マンゴー
			{ 1, 2, 110, 80, 1, -1, 8, -1, 0, 1, 0, 5, 2, 1, 0 }, // 23 レモン
			{ 1, 1, 80, 30, 1, -1, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 24 オレンジ
			{ 1, 2, 80, 70, 1, -1, 8, -1, 0, 1, 0, 5, 2, 1, 0 }, // 25 洋なし
			{ 1, 1, 50, 50, 1, -1, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 26 いちじく
			{ 1, 2, 120, 160, 0, 2, 10, 0, 0, 0, 0, 2, 3, 1, 0 }, // 27 栗
			{ 1, 1, 80, 90, 0, 2, 10, 0, 0, 0, 0, 2, 3, 0, 0 }, // 28 くるみ
			{ 3, 1, 400, 600, 3, 0, 8, -1, 0, 1, 1, 0, 1, 0, 0 }, // 29 三段ケーキ
			{ 3, 1, 120, 280, 3, -1, 8, -1, 0, 0, 1, 2, 3, 0, 0 }, // 30 シュークリーム
			{ 1, 2, 110, 170, 0, 2, 10, 0, 0, 0, 0, 2, 3, 1, 0 }, // 31 アーモンド
			{ 1, 1, 70, 100, 0, 2, 10, 0, 0, 0, 0, 2, 3, 0, 0 }, // 32 ピスタチオ
			{ 1, 2, 130, 160, 0, 2, 10, 0, 0, 0, 0, 2, 3, 1, 0 }, // 33 ココナッツ
			{ 3, 1, 180, 260, 2, -2, 5, -1, 0, 0, 1, 1, 2, 0, 0 }, // 34 ババロア
			{ 3, 1, 240, 380, 3, 2, 10, -1, 0, 1, 1, 2, 3, 0, 0 }, // 35 ミルフィーユ
			{ 1, 1, 70, 120, 2, 1, 10, -1, 1, 0, 0, 4, 4, 0, 0 }, // 36 チョコチップ
			{ 1, 2, 140, 250, 2, 1, 10, -1, 1, 0, 0, 4, 4, 1, 0 }, // 37 ホワイトチョコ
			{ 1, 1, 90, 140, 2, 1, 10, -1, 1, 0, 0, 4, 4, 0, 0 }, // 38 板チョコ
			{ 3, 1, 260, 400, 3, 0, 3, 2, 0, 0, 1, 5, 6, 0, 0 }, // 39 和風パフェ
			{ 3, 1, 380, 500, 4, 1, 10, -1, 0, 1, 0, 2, 2, 0, 0 }, // 40 マカロンタワー
			{ 3, 1, 280, 360, 2, 2, 9, -1, 0, 1, 0, 2, 5, 0, 0 }, // 41 フルーツタルト
			{ 3, 1, 160, 330, 2, 1, 13, -1, 0, 0, 1, 2, 3, 0, 0 }, // 42 ワッフル
			{ 3, 1, 170, 310, 3, -1, 8, -1, 0, 0, 1, 0, 1, 0, 0 }, // 43 ロールケーキ
			{ 3, 1, 140, 240, 3, -1, 1, -1, 0, 0, 1, 5, 1, 0, 0 }, // 44 バニラアイス
			{ 3, 1, 230, 340, 2, -1, 6, -1, 1, 0, 1, 1, 4, 0, 0 }, // 45 ティラミス
			{ 3, 1, 150, 120, 1, 1, 1, -1, 0, 1, 0, 5, 5, 0, 0 }, // 46 グラニテ
			{ 3, 1, 300, 480, 3, 0, 8, -1, 1, 0, 1, 4, 4, 0, 0 }, // 47 ブッシュドノエル
			{ 3, 1, 350, 900, 4, -2, 6, 0, 0, 0, 1, 1, 3, 0, 0 }, // 48 バケツプリン
			{ 3, 1, 100, 260, 3, 1, 14, 2, 0, 0, 0, 3, 4, 0, 0 }, // 49 カイロまんじゅう
			{ 3, 1, 190, 270, 2, -2, 5, -1, 0, 0, 1, 1, 1, 0, 0 }, // 50 パンナコッタ
			{ 3, 1, 90, 300, 3, 1, 13, 0, 0, 0, 0, 2, 3, 0, 0 }, // 51 ドーナツ
			{ 3, 1, 260, 380, 2, 2, 10, -1, 0, 0, 0, 2, 3, 0, 0 }, // 52 バウムクーヘン
			{ 3, 1, 140, 200, 2, 0, 10, 2, 0, 0, 0, 3, 2, 0, 0 }, // 53 ういろう
			{ 3, 1, 250, 430, 4, 0, 9, -1, 1, 0, 1, 4, 4, 0, 0 }, // 54 チョコレートケーキ
			{ 4, 2, 40, 0, 0, 0, 10, 0, 0, 0, 0, 0, 3, 0, 4 }, // 55 木のお皿
			{ 1, 1, 70, 140, 2, 1, 10, -1, 1, 0, 0, 4, 4, 0, 0 }, // 56 チョコプレート
			{ 1, 2, 120, 300, 2, -2, 7, -1, 0, 0, 1, 0, 1, 1, 0 }, // 57 生クリーム
			{ 1, 1, 80, 160, 2, -2, 7, -1, 0, 0, 1, 0, 1, 0, 0 }, // 58 ホイップクリーム
			{ 1, 2, 140, 320, 2, -2, 7, -1, 0, 0, 1, 0, 1, 1, 0 }, // 59 カスタードクリーム
			{ 1, 1, 50, 150, 2, -2, 7, -1, 0, 0, 1, 0, 1, 0, 0 }, // 60 バタークリーム
			{ 1, 2, 110, 310, 2, -2, 7, -1, 0, 0, 1, 0, 1, 1, 0 }, // 61 チーズクリーム
			{ 1, 1, 80, 140, 2, -1, 2, -1, 0, 0, 1, 5, 1, 0, 0 }, // 62 アイスクリーム
			{ 1, 2, 70, 100, 3, 2, 10, 0, 0, 0, 0, 2, 2, 1, 0 }, // 63 マシュマロ
			{ 1, 1, 80, 110, 1, 2, 12, -1, 0, 0, 0, 2, 3, 0, 0 }, // 64 クッキー
			{ 1, 2, 80, 220, 1, 2, 12, -1, 0, 0, 0, 2, 3, 1, 0 }, // 65 ビスケット
			{ 1, 1, 50, 100, 1, 2, 12, -1, 0, 0, 0, 2, 3, 0, 0 }, // 66 ウエハース
			{ 1, 2, 100, 210, 1, 2, 12, -1, 0, 0, 0, 2, 3, 1, 0 }, // 67 マカロン
			{ 1, 1, 70, 120, 1, 2, 12, -1, 0, 0, 0, 2, 3, 0, 0 }, // 68 プレッツェル
			{ 1, 2, 120, 200, 1, 2, 12, -1, 0, 0, 0, 2, 3, 1, 0 }, // 69 グラノーラ
			{ 1, 1, 80, 15, 0, 0, 10, 0, 0, 0, 0, 0, 7, 0, 0 }, // 70 ミント
			{ 1, 2, 170, 30, 0, 0, 10, 0, 0, 0, 0, 0, 7, 1, 0 }, // 71 金箔
			{ 1, 1, 100, 5, 0, 0, 10, 0, 0, 0, 0, 0, 7, 0, 0 }, // 72 アラザン
			{ 1, 2, 190, 20, 0, 0, 10, 0, 0, 0, 0, 0, 7, 1, 0 }, // 73 カラースプレー
			{ 4, 2, 60, 0, 0, 0, 10, 0, 0, 0, 0, 0, 2, 0, 4 }, // 74 花柄のお皿
			{ 1, 2, 40, 100, 3, 2, 10, 0, 0, 0, 0, 2, 2, 1, 0 }, // 75 砂糖菓子
			{ 1, 1, 30, 60, 3, 2, 10, 0, 0, 0, 0, 2, 2, 0, 0 }, // 76 飴細工
			{ 4, 3, 150, 0, 0, 0, 10, 0, 0, 0, 0, 0, 7, 0, 5 }, // 77 金のお皿
			{ 1, 1, 60, 40, 1, -2, 5, 0, 0, 0, 0, 1, 5, 0, 0 }, // 78 ゼリー
			{ 1, 2, 100, 90, 1, -2, 5, 0, 0, 0, 0, 1, 5, 1, 0 }, // 79 寒天
			{ 1, 1, 40, 80, 1, 0, 10, 2, 0, 0, 0, 3, 6, 0, 0 }, // 80 白玉
			{ 1, 2, 90, 120, 1, 0, 10, 2, 0, 0, 0, 3, 6, 1, 0 }, // 81 あんこ
			{ 1, 1, 60, 70, 1, 0, 10, 2, 0, 0, 0, 3, 6, 0, 0 }, // 82 こしあん
			{ 1, 2, 110, 140, 1, 0, 10, 2, 0, 0, 0, 3, 6, 1, 0 }, // 83 抹茶パウダー
			{ 1, 1, 80, 60, 1, 0, 10, 2, 0, 0, 0, 3, 6, 0, 0 }, // 84 きなこ
			{ 1, 2, 80, 130, 1, 0, 10, 2, 0, 0, 0, 3, 6, 1, 0 }, // 85 黒豆
			{ 1, 1, 60, 110, 2, 0, 15, 0, 0, 0, 0, 2, 3, 0, 0 }, // 86 甘栗
			{ 1, 2, 100, 120, 1, 0, 10, 2, 0, 0, 0, 3, 6, 1, 0 }, // 87 求肥
			{ 1, 1, 70, 70, 1, 0, 10, 2, 0, 0, 0, 3, 6, 0, 0 }, // 88 桜の花
			{ 4, 1, 50, 0, 0, 0, 10, 0, 0, 0, 0, 0, 6, 0, 3 }, // 89 和風の器
			{ 4, 2, 80, 0, 0, 0, 10, 0, 0, 0, 0, 0, 2, 0, 4 }, // 90 ハートのお皿
			{ 4, 3, 120, 0, 0, 0, 10, 0, 0, 0, 0, 0, 1, 0, 5 }, // 91 銀の大皿
			{ 1, 1, 60, 80, 1, 0, 10, 2, 0, 0, 0, 3, 6, 0, 0 }, // 92 ゆず皮
			{ 1, 2, 110, 120, 1, 0, 10, 2, 0, 0, 0, 3, 6, 1, 0 }, // 93 黒ごま
			{ 1, 1, 70, 50, 1, -2, 5, 0, 0, 0, 0, 1, 5, 0, 0 }, // 94 ナタデココ
			{ 1, 2, 40, 120, 3, 2, 10, 0, 0, 0, 0, 2, 2, 1, 0 }, // 95 キャラメル
			{ 1, 1, 60, 150, 2, -2, 7, -1, 0, 0, 1, 0, 1, 0, 0 }, // 96 プチプリン
			{ 1, 2, 100, 210, 1, 2, 12, -1, 0, 0, 0, 2, 3, 1, 0 }, // 97 カステラ
			{ 1, 1, 70, 120, 1, 2, 12, -1, 0, 0, 0, 2, 3, 0, 0 }, // 98 スポンジ
			{ 1, 2, 120, 200, 1, 2, 12, -1, 0, 0, 0, 2, 3, 1, 0 }, // 99 パイ生地
			{ 1, 1, 40, 110, 1, 2, 12, -1, 0, 0, 0, 2, 3, 0, 0 }, // 100 プチシュー
			{ 1, 2, 90, 80, 1, -1, 8, -1, 0, 1, 0, 5, 2, 1, 0 }, // 101 ドライフルーツ
			{ 1, 1, 60, 30, 1, -1, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 102 レーズン
			{ 1, 2, 110, 70, 1, -1, 8, -1, 0, 1, 0, 5, 2, 1, 0 }, // 103 オレンジピール
			{ 1, 1, 90, 170, 2, -2, 7, -1, 0, 0, 1, 0, 1, 0, 0 }, // 104 ヨーグルト
			{ 1, 2, 60, 80, 1, -2, 5, 0, 0, 0, 0, 1, 5, 1, 0 }, // 105 コーヒーゼリー
			{ 1, 1, 40, 50, 1, -2, 5, 0, 0, 0, 0, 1, 5, 0, 0 }, // 106 杏仁豆腐
			{ 1, 2, 80, 100, 1, -2, 5, 0, 0, 0, 0, 1, 5, 1, 0 }, // 107 タピオカ
			{ 1, 1, 70, 60, 1, 0, 10, 2, 0, 0, 0, 3, 6, 0, 0 }, // 108 わらび餅
			{ 1, 2, 80, 110, 3, 2, 10, 0, 0, 0, 0, 2, 2, 1, 0 }, // 109 綿あめ
			{ 1, 1, 20, 70, 3, 2, 10, 0, 0, 0, 0, 2, 2, 0, 0 }, // 110 グミ
			{ 1, 2, 50, 100, 3, 2, 10, 0, 0, 0, 0, 2, 2, 1, 0 }, // 111 ラムネ
			{ 1, 1, 40, 60, 3, 2, 10, 0, 0, 0, 0, 2, 2, 0, 0 }, // 112 金平糖
			{ 1, 2, 110, 220, 1, 2, 12, -1, 0, 0, 0, 2, 3, 1, 0 }, // 113 ポップコーン
			{ 1, 1, 100, 120, 2, -1, 2, -1, 0, 0, 1, 5, 1, 0, 0 }, // 114 ソフトクリーム
			{ 1, 2, 120, 250, 2, -1, 2, -1, 0, 0, 1, 5, 1, 1, 0 }, // 115 シャーベット
			{ 1, 1, 70, 140, 2, -1, 2, -1, 0, 0, 1, 5, 1, 0, 0 }, // 116 チョコアイス
			{ 1, 2, 140, 240, 2, -1, 2, -1, 0, 0, 1, 5, 1, 1, 0 }, // 117 抹茶アイス
			{ 1, 1, 80, 100, 2, 0, 15, 0, 0, 0, 0, 2, 3, 0, 0 }, // 118 クレープ
			{ 1, 2, 120, 220, 1, 2, 12, -1, 0, 0, 0, 2, 3, 1, 0 }, // 119 ミニドーナツ
			{ 1, 3, 120, 90, 1, -1, 8, -1, 0, 1, 0, 5, 2, 1, 0 }, // 120 大きないちご
			{ 1, 3, 190, 370, 2, 1, 10, -1, 1, 0, 0, 4, 4, 1, 0 }, // 121 大きな板チョコ
			{ 1, 3, 140, 110, 1, -1, 8, -1, 0, 1, 0, 5, 2, 1, 0 }, // 122 大きなメロン
			{ 1, 3, 150, 300, 1, 2, 12, -1, 0, 0, 0, 2, 3, 1, 0 }, // 123 特大マカロン
			{ 1, 3, 100, 160, 3, 2, 10, 0, 0, 0, 0, 2, 2, 1, 0 }, // 124 砂糖のお城
			{ 1, 3, 120, 320, 1, 2, 12, -1, 0, 0, 0, 2, 3, 1, 0 }, // 125 大きなクッキー
			{ 1, 3, 190, 360, 2, 1, 10, -1, 1, 0, 0, 4, 4, 1, 0 }, // 126 チョコの家
			{ 1, 3, 170, 250, 0, 2, 10, 0, 0, 0, 0, 2, 3, 1, 0 }, // 127 大きな栗
			{ 1, 3, 90, 170, 3, 2, 10, 0, 0, 0, 0, 2, 2, 1, 0 }, // 128 花束の飴細工
			{ 1, 3, 100, 150, 3, 2, 10, 0, 0, 0, 0, 2, 2, 1, 0 }, // 129 シュガー人形
			{ 1, 3, 240, 25, 0, 0, 10, 0, 0, 0, 0, 0, 7, 1, 0 }, // 130 大きなハート
			{ 1, 3, 130, 110, 1, -1, 8, -1, 0, 1, 0, 5, 2, 1, 0 }, // 131 フルーツの山
			{ 2, 2, 140, 240, 2, 0, 10, -1, 1, 0, 0, 4, 4, 0, 0 }, // 132 チョコソース
			{ 2, 1, 70, 40, 1, -2, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 133 いちごソース
			{ 2, 1, 60, 70, 3, 1, 10, 0, 0, 0, 0, 2, 2, 0, 0 }, // 134 キャラメルソース
			{ 2, 2, 100, 300, 2, -3, 7, -1, 0, 0, 1, 0, 1, 0, 0 }, // 135 カスタードソース
			{ 2, 1, 30, 60, 3, 1, 10, 0, 0, 0, 0, 2, 2, 0, 0 }, // 136 メープルシロップ
			{ 2, 1, 40, 70, 3, 1, 10, 0, 0, 0, 0, 2, 2, 0, 0 }, // 137 はちみつ
			{ 2, 2, 110, 120, 1, -1, 10, 2, 0, 0, 0, 3, 6, 0, 0 }, // 138 黒蜜
			{ 2, 1, 90, 160, 2, -3, 7, -1, 0, 0, 1, 0, 1, 0, 0 }, // 139 練乳
			{ 2, 1, 40, 50, 1, -2, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 140 ブルーベリーソース
			{ 2, 2, 90, 60, 1, -2, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 141 マンゴーソース
			{ 2, 1, 60, 70, 1, -1, 10, 2, 0, 0, 0, 3, 6, 0, 0 }, // 142 抹茶ソース
			{ 2, 1, 70, 80, 1, -1, 10, 2, 0, 0, 0, 3, 6, 0, 0 }, // 143 きなこ蜜
			{ 2, 2, 120, 60, 1, -2, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 144 ラズベリーソース
			{ 2, 1, 40, 40, 1, -2, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 145 オレンジソース
			{ 2, 1, 50, 50, 1, -2, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 146 レモンシロップ
			{ 2, 2, 120, 300, 2, -3, 7, -1, 0, 0, 1, 0, 1, 0, 0 }, // 147 ミルクソース
			{ 2, 1, 90, 130, 2, 0, 10, -1, 1, 0, 0, 4, 4, 0, 0 }, // 148 ホワイトチョコソース
			{ 2, 1, 70, 60, 1, -3, 5, 0, 0, 0, 0, 1, 5, 0, 0 }, // 149 コーヒーソース
			{ 2, 2, 40, 100, 3, 1, 10, 0, 0, 0, 0, 2, 2, 0, 0 }, // 150 ラムシロップ
			{ 2, 1, 60, 100, 2, -1, 15, 0, 0, 0, 0, 2, 3, 0, 0 }, // 151 みたらし
			{ 2, 1, 60, 80, 1, -1, 10, 2, 0, 0, 0, 3, 6, 0, 0 }, // 152 あんこソース
			{ 2, 2, 110, 120, 1, -1, 10, 2, 0, 0, 0, 3, 6, 0, 0 }, // 153 ゆずシロップ
			{ 2, 1, 120, 15, 0, -1, 10, 0, 0, 0, 0, 0, 7, 0, 0 }, // 154 ミントシロップ
			{ 2, 1, 40, 50, 1, -2, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 155 メロンシロップ
			{ 2, 2, 90, 60, 1, -2, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 156 白桃ソース
			{ 2, 1, 60, 40, 1, -2, 8, -1, 0, 1, 0, 5, 2, 0, 0 }, // 157 キウイソース
			{ 2, 1, 80, 170, 2, -3, 7, -1, 0, 0, 1, 0, 1, 0, 0 }, // 158 ヨーグルトソース
			{ 2, 2, 140, 180, 2, -1, 15, 0, 0, 0, 0, 2, 3, 0, 0 }, // 159 ホットチョコソース
			{ 2, 3, 180, 370, 2, 0, 10, -1, 1, 0, 0, 4, 4, 0, 0 }, // 160 たっぷりチョコソース
			{ 2, 3, 70, 170, 3, 1, 10, 0, 0, 0, 0, 2, 2, 0, 0 }, // 161 虹色シロップ
		};

		public int id_;
		public string name_;
		public int genre_;
		public int size_;
		public int price_;
		public int foodCost_;
		public int calory_;
		public int sweet_;
		public int tex_;
		public int temperature_;
		public int wayou_;
		public int chocolate_;
		public int fruit_;
		public int cream_;
		public int okashiKind_;
		public int imageColor_;
		public int imgId_;
		public int imgDepth_;

		public Material()
		{
			SetData(0);
		}

		public Material(int id)
		{
			SetData(id);
		}

		/// <summary>Fills every field from the table row of id; an id outside it gives an empty material.</summary>
		private void SetData(int id)
		{
			id_ = id;
			imgId_ = id;
			if (id < 0 || id >= MATERIAL_MAX)
			{
				name_ = string.Empty;
				genre_ = 0;
				size_ = 0;
				price_ = 0;
				foodCost_ = 0;
				calory_ = 0;
				sweet_ = 0;
				tex_ = 0;
				temperature_ = 0;
				wayou_ = 0;
				chocolate_ = 0;
				fruit_ = 0;
				cream_ = 0;
				okashiKind_ = 0;
				imageColor_ = 0;
				imgDepth_ = 0;
				return;
			}
			name_ = NAME_[id];
			genre_ = TABLE_[id, COL_GENRE];
			size_ = TABLE_[id, COL_SIZE];
			price_ = TABLE_[id, COL_PRICE];
			foodCost_ = price_;
			calory_ = TABLE_[id, COL_CALORY];
			sweet_ = TABLE_[id, COL_SWEET];
			tex_ = TABLE_[id, COL_TEX];
			temperature_ = TABLE_[id, COL_TEMPERATURE];
			wayou_ = TABLE_[id, COL_WAYOU];
			chocolate_ = TABLE_[id, COL_CHOCOLATE];
			fruit_ = TABLE_[id, COL_FRUIT];
			cream_ = TABLE_[id, COL_CREAM];
			okashiKind_ = TABLE_[id, COL_OKASHI_KIND];
			imageColor_ = TABLE_[id, COL_IMAGE_COLOR];
			imgDepth_ = TABLE_[id, COL_IMG_DEPTH];
		}

		/// <summary>Copies every field of this material into target.</summary>
		public void CopyMaterial(Material target)
		{
			target.id_ = id_;
			target.name_ = name_;
			target.genre_ = genre_;
			target.size_ = size_;
			target.price_ = price_;
			target.foodCost_ = foodCost_;
			target.calory_ = calory_;
			target.sweet_ = sweet_;
			target.tex_ = tex_;
			target.temperature_ = temperature_;
			target.wayou_ = wayou_;
			target.chocolate_ = chocolate_;
			target.fruit_ = fruit_;
			target.cream_ = cream_;
			target.okashiKind_ = okashiKind_;
			target.imageColor_ = imageColor_;
			target.imgId_ = imgId_;
			target.imgDepth_ = imgDepth_;
		}

		public static string GetName(int id)
		{
			if (id < 0 || id >= MATERIAL_MAX)
			{
				return string.Empty;
			}
			return NAME_[id];
		}

		public static int GetGenre(int id)
		{
			if (id < 0 || id >= MATERIAL_MAX)
			{
				return 0;
			}
			return TABLE_[id, COL_GENRE];
		}

		/// <summary>The creation points a dish costs; 0 for anything that is not a dish.</summary>
		public static int GetDishMakePoint(int id)
		{
			if (GetGenre(id) != GENRE_DISH)
			{
				return 0;
			}
			return TABLE_[id, COL_MAKE_POINT];
		}

		/// <summary>
		/// Whether the hall-of-fame challenge may hand out this material: a real, named material
		/// other than the plain base 0.
		/// </summary>
		public static bool GetOkashiDendouAvailable(int id)
		{
			if (id <= 0 || id >= MATERIAL_MAX)
			{
				return false;
			}
			return NAME_[id].Length > 0;
		}

		/// <summary>Theme colour n (1 to 7) as a colour value; anything else is grey.</summary>
		public static int GetImageColor(int imageColor)
		{
			switch (imageColor)
			{
			case 1: return Graphics.GetColorOfRGB(255, 255, 255);
			case 2: return Graphics.GetColorOfRGB(255, 150, 180);
			case 3: return Graphics.GetColorOfRGB(250, 210, 90);
			case 4: return Graphics.GetColorOfRGB(130, 80, 40);
			case 5: return Graphics.GetColorOfRGB(120, 200, 250);
			case 6: return Graphics.GetColorOfRGB(110, 180, 90);
			case 7: return Graphics.GetColorOfRGB(170, 110, 220);
			}
			return Graphics.GetColorOfRGB(160, 160, 160);
		}

		/// <summary>A 12 x 12 swatch of the theme colour with a dark frame, top-left at (x, y).</summary>
		public static void DrawColorSample(Graphics g, int imageColor, int x, int y)
		{
			g.SetColor(GetImageColor(imageColor));
			g.FillRect(x, y, 12, 12);
			g.SetColor(64, 64, 64);
			g.DrawRect(x, y, 12, 12);
			g.SetColor(0, 0, 0);
		}

		public void DrawImageColorSample(Graphics g, int x, int y)
		{
			DrawColorSample(g, imageColor_, x, y);
		}

		/// <summary>
		/// Stores the figures that can change in play (production area, levels); the name and
		/// genre come back from the table through the id.
		/// </summary>
		public void Serialize(ByteArrayOutputStream os)
		{
			StreamUtil.WriteInt(os, id_);
			StreamUtil.WriteInt(os, size_);
			StreamUtil.WriteInt(os, price_);
			StreamUtil.WriteInt(os, foodCost_);
			StreamUtil.WriteInt(os, calory_);
			StreamUtil.WriteInt(os, sweet_);
			StreamUtil.WriteInt(os, tex_);
			StreamUtil.WriteInt(os, temperature_);
			StreamUtil.WriteInt(os, wayou_);
			StreamUtil.WriteInt(os, chocolate_);
			StreamUtil.WriteInt(os, fruit_);
			StreamUtil.WriteInt(os, cream_);
			StreamUtil.WriteInt(os, imageColor_);
		}

		public void Deserialize(ByteArrayInputStream ins)
		{
			SetData(StreamUtil.ReadInt(ins));
			size_ = StreamUtil.ReadInt(ins);
			price_ = StreamUtil.ReadInt(ins);
			foodCost_ = StreamUtil.ReadInt(ins);
			calory_ = StreamUtil.ReadInt(ins);
			sweet_ = StreamUtil.ReadInt(ins);
			tex_ = StreamUtil.ReadInt(ins);
			temperature_ = StreamUtil.ReadInt(ins);
			wayou_ = StreamUtil.ReadInt(ins);
			chocolate_ = StreamUtil.ReadInt(ins);
			fruit_ = StreamUtil.ReadInt(ins);
			cream_ = StreamUtil.ReadInt(ins);
			imageColor_ = StreamUtil.ReadInt(ins);
		}
	}
}
