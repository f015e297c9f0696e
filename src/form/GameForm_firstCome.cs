/*
 * Handles one-time shop dialogue and friend-character rewards for the game form.
 * CheckHaveMochiMaker and CheckFirstComeInShopAndTalk queue talk forms with Push, then update a
 * flag or per-customer state so each message is queued only once. FirstComeComment supplies the
 * greeting text for a customer id. GetHaveTableAmount counts entries in the first four slots of
 * the static eatTableAvailable array that differ from 100. GetFriendRewardFromChara maps a friend
 * id and a step number to a two-element reward array, and as a side effect stores that friend's
 * sweets into the shared rewSweets field.
 */
namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Runs its block only while flag_list[10] is false and CheckHaveItem(9) reports true, so
		/// it can be called repeatedly and still speaks at most once; the two messages are pushed
		/// in order before the flag is set.
		/// </summary>
		public void CheckHaveMochiMaker(){

			if(flag_list[10] == false && CheckHaveItem(9)==true){
				//生地の解説してない場合のみ
				this.Push(SubForm.MakeTalkForm("たまにピカピカに光るすごい生地ができることがあります。"));
				this.Push(SubForm.MakeTalkForm("すごい生地からできたお菓子が棚に陳列されると様々な効果が期待できますよ。"));

				// Set after both pushes; without it the same pair of messages would be queued
				// again on every call that finds item 9.
				flag_list[10] = true;
			}

		}

		/// <summary>
		/// Static: counts slots 0 to 3 of eatTableAvailable whose value is not 100, so the result
		/// is always between 0 and 4; for example {0, 100, 3, 100} gives 2. Only the first four
		/// entries are read, so the array must hold at least four.
		/// </summary>
		public static int GetHaveTableAmount ()
		{
			int availableTables = 0;
			for (int i = 0; i < 4; i++) {
				if (eatTableAvailable [i] != 100) {
					availableTables++;
				}
			}
			return availableTables;
		}

		public void ShowCustomerLikeTut()
		{
		}

		/// <summary>
		/// Walks customer ids 0 to 85 and, for each whose checkFirstComeInCustomer_ entry is 1,
		/// queues a talk form carrying the id and its greeting, then moves the entry to 2 so that
		/// greeting is never queued again. Entries holding any other value are left untouched, and
		/// the array must have at least 86 entries.
		/// </summary>
		public void CheckFirstComeInShopAndTalk()
		{
			for (int i = 0; i < 86; i++) {

				// Ids 21, 22, 23, 46 and the two DISCOVER_PROG constants are skipped whatever
				// their state, so their entries keep their current value and never advance to 2
				// here.
				if (i == 21 || i == 22 || i == 23 || i == DISCOVER_PROG_VANILLA || i == DISCOVER_PROG_TIRAMISU || i == 46) {
					continue;
				} else {
					if (checkFirstComeInCustomer_[i] == 1) {
						// Ids are visited in ascending order, so when several customers are new at
						// once their greetings queue lowest id first.
						this.Push (SubForm.MakeTalkForm (i, FirstComeComment (i)));
						checkFirstComeInCustomer_ [i] = 2;
					}

				}
			}
		}

		/// <summary>
		/// はじめまして文章のListの元
		/// </summary>
		public static string FirstComeComment(int id)
		{

			// Ids with no case below, which includes every id outside 21 to 74, return this
			// string.Empty unchanged.
			string comment = string.Empty;

			switch(id){
			case 21:
				comment = "おいしそうなお店！1";
				break;
			case 22:
				comment = "おいしそうなお店！2";
				break;
			case 23:
				comment = "おいしそうなお店！3";
				break;
			case 24:
				// The <br> and tab markers stay in the returned text as written; this method does
				// no formatting of its own.
				comment = "はじめまして。<br>こんな近くにお菓子屋さんができていたのですね。\tこれから利用させてもらいますよ。";
				break;
			case 25:
				comment = "フフフ、どうも甘党のマフィアです。カレーも甘口派だけど、評価は辛口だぜ。よろしく。";
				break;
			case 26:
				comment = "はじめまして。<br>近所のケーキ屋さんで検索したらこちらを見つけました!!\tどんなお菓子があるか楽しみです。";
				break;
			case 27:
				comment = "はじめまして。<br>9回裏の攻撃中ですが、集中力を高めるために糖分を補給しに来ました。\tこれでホームランが打てそうです!!";
				break;
			case 28:
				comment = "こんにちわ。<br>ボクはこの近辺の甘味処をくまなく調査している園児です。\tはたしてボクのお眼鏡にかなうお菓子はあるかな？";
				break;
			case 29:
				comment = "はじめまして。<br>この辺なら人目を気にせずケーキをほお張れそうです。\t甘党男子って流行りますかね？";
				break;
			case 30:
				comment = "はじめまして。<br>ここのお菓子は美味しいって職場で話題になってますよ。\tお土産に1つ買って帰ろうかな。";
				break;
			case 31:
				comment = "はじめまして。<br>仕事中いつもアフロの中に隠したアメを食べていましたが飽きてしまいました…\tこれからはこちらのお菓子を隠したいと思います。";
				break;
			case 32:
				comment = "はじめまして。<br>バースデーケーキを買いに来ましたが…これはおいしそうですね。\tまずは味見といきましょうか。じゅるり。";
				break;
			case 33:
				comment = "こ、これは。<br>サブレの甘みと焼き魚の香りが見事に融合されています!!\tこれで魚好きのチビッコが増やせそうです!!これから利用させてもらいますよ。";
				break;
			case 34:
				comment = "はじめまして。<br>甘い香りに誘われて猛ダッシュでやってきました。\t途中カツラを落としてしまいましたが、もはや気にしません。";
				break;
			case 35:
				comment = "はじめまして。政治家をやってます。いつも袖の下にはおまんじゅうを使ってますが…\tたまには違うものを使って、有権者のハートを掴もうと思います。";
				break;
			case 36:
				comment = "はじめまして。<br>お菓子好きが高じて、いつも口のまわりに生クリームをつけています。ぺろぺろ。\tこれからよろしくね。";
				break;
			case 37:
				comment = "はじめまして。<br>最近虫歯の患者さんが減ってきたので、待合いにお菓子を置いておこうと思います。\tご利用お待ちしております。";
				break;
			case 38:
				comment = "ごっつぁんです。ちゃんこだけでは物足りないので、稽古しながらこっそりお菓子を食べようと思います。てへへ。";
				break;
			case 39:
				comment = "こんにちふぁ。<br>甘い香りに誘ふぁれて、猛ダッヒュでやってきまふぃた。\t途中入れ歯を落としまふぃたが、もはや気にひまふぇん。";
				break;
			case 40:
				comment = "くんくん、特ダネのにおいがこの辺りでしていたのですが…いつの間にかお菓子のにおいに釣られていました。\tせっかくだから寄っていこうかしら。";
				break;
			case 41:
				comment = "はじめまして。<br>孫がこちらのお菓子が大好きなんですよ。今日は孫のために買いに来ただけです。\tでも、まあ…ちょっとだけいただくかもしれませんがね。";
				break;
			case 42:
				comment = "はじめまして。<br>いつもいただいていたおまんじゅうが、こちらのお菓子に代わっていました。\t美味しかったので、私も利用させてもらいますね。";
				break;
			case 43:
				comment = "はじめまして。今日から拙者が考案した、お菓子を限界まで食べないといけない厳しい修業をしようと思います…\tるんるん。";
				break;
			case 44:
				comment = "おいしそうなお店！W1";
				break;
			case 45:
				comment = "おいしそうなお店！w2";
				break;
			case 46:
				comment = "おいしそうなお店！W3";
				break;
			case 47:
				comment = "はじめまして。<br>おいしそうなお店ですね。甘いものには目がないんですよー。\tさっそく利用させてもらいますね。";
				break;
			case 48:
				comment = "はじめまして。<br>パン食い競争のアンパンを買うように頼まれましたが、ケーキもありですね!!\tつるすのは大変ですが、運動会が楽しみです!!";
				break;
			case 49:
				comment = "はじめまして。<br>待ち合わせの時間に遅れそうなので、お菓子をﾌﾟﾚｾﾞﾝﾄして謝ろうと思います。\t…おいしそうなので、ついでに食べてから行こうと思います!!";
				break;
			case 50:
				comment = "はじめまして。<br>ダイエットにストレスは天敵なので、大好きなお菓子を食べて発散させようと思います。\tこれでダイエット成功間違いなしですね。";
				break;
			case 51:
				comment = "はじめまして。<br>雑誌のスイーツの特集に載せるお店を探していましたが…これはおいしそうですね!!\t人に教えたくないのでこちらは載せないことにします。";
				break;
			case 52:
				comment = "ごきげんよう。<br>私は３つ星ﾚｽﾄﾗﾝのｽｲｰﾂしか口にしたことがないのですが…この香りは、ｺﾞｸﾘ。\tいいでしょう。私をうならすことができるかしら？";
				break;
			case 53:
				comment = "はじめまして。<br>今日は息を切らさずに階段を昇れた自分へのごほうびにお菓子を買いに来ました。\t明日もごほうびが買えるようになるべく短い階段を探します!!";
				break;
			case 54:
				comment = "はじめまして。<br>最近お菓子も量より質を求めるようになり、今ではホールケーキ４個が限界です。\t大人になった証拠かな？これから利用させてもらいます。";
				break;
			case 55:
				comment = "はじめまして。<br>先日もらったバースデーケーキがなぜか食べかけでした。\t途中犬にかじられたと言ってましたが…とりあえずちゃんと食べてみたいのでお邪魔します。";
				break;
			case 56:
				comment = "はじめまして。次の総選挙でセンターを射止めるために、メンバーに毎日差し入れして太らせようと思います。ウヒヒ。\tその前に味見を…ペロリ";
				break;
			case 57:
				comment = "ハーイ。<br>日本のお菓子はとても美味しいデスネー。気に入ったので、祖国の母にケーキを送りました。\t届くの２週間後デス。<br>母喜びマス。サンキューサンガリアーヌ。";
				break;
			case 58:
				comment = "はじめまして。<br>こちらのお菓子が美味しいと職場で評判ですよ。\t最近はみんなナースコールがあっても、完食してから行くようになっちゃいました。ｴﾍﾍ。";
				break;
			case 59:
				comment = "むむ、次の漫画のアイデアが浮かびました。お菓子を主役にしたラブロマンスでいきます!!\tまずはお菓子の気持ちになるために、〆切を忘れてたくさん食べちゃおうと思います。";
				break;
			case 60:
				comment = "はじめまして。<br>お腹が空きましたが、パンがないのでショコラを食べたいと思います。おほほほほ…";
				break;
			case 61:
				comment = "はじめまして。冥土の土産にとこちらのお菓子を食べたら、もう一度食べたくてすっかり元気になっちゃいました。\tいっぱい食べよーっと。<br>ひゃっほー!!";
				break;
			case 62:
				comment = "はじめまして。<br>甘い香りに誘われて猛ダッシュでやってきました。\t途中陸上選手の孫を振り切ってやって来てしまいましたが、もはや気にしません。";
				break;
			case 63:
				comment = "こんにちわ。<br>先日パン食い競争で食べた生クリームの味が忘れられません。\t先生にこちらのお菓子だと聞いてやってきました。楽しみです!!";
				break;
			case 64:
				comment = "はじめまして。<br>経費でお客様にお出しするケーキを買いに来ました。\tどのお菓子が喜ばれるか、まずは片っ端から食べてみようと思います。領収書もお願いします。";
				break;
			case 65:
				comment = "はじめまして。<br>長年のウェディングケーキ探しの旅で、ドレスがパンパンになってしまいました…\tしかしようやく最高のケーキに出会えました。あとは結婚相手を探すだけです!!";
				break;
			case 66:
				comment = "はじめまして。<br>行きつけの歯医者に置いてあるこちらのお菓子の大ファンです!!\tおかげでちょっと虫歯が…治療しながらこちらに通おうと思います!!";
				break;
			case 67:
				comment = "はじめまして。<br>森で動物たちと仲良く暮らしていたのですが、温暖化の影響等により町に来ました。\tそこの奥にある、すこやか荘というアパートに住んでますので良かったらダウンロードして遊んで下さいネ。";
				break;
			case 68:
				comment = "どうもこんにちは。<br>わたしはとあるおもちゃ会社のマスコットをしているロボットです。\t家賃が値上げされるので今日はこのあたりでアルバイトをしてるのですが…甘いものが食べたくなりました。\t体はさびても心はいつまでもフレッシュでいたいな、と思う今日この頃で…す、、、";
				break;
			case 69:
				comment = "どうもこんにちは。<br>最近普通のバナナでは満たされない体になってしまい、頭に乗せたりして楽しんでいます。\tそこでバナナ農園の経営をひらめいたのですが、どうもやる気が起きなくてこまってます!!<br>このお店で糖分補給だ!!";
				break;
			case 70:
				comment = "どうもこんにちは。こちらの味を家で再現してほしいと知人にお願いしたのですが、\tお話にならずビンタしておきました。これからプロの味を楽しもうと思います。どすこい。";
				break;
			case 71:
				comment = "どうもこんにちは。<br>毎度お世話になっております。\tお陰様で私のお店も大きくなりました。余裕ができましたのでそちらに買い物に行こうと思います。";
				break;
			case 72:
				comment = "こんにちは。密かに宇宙征服を狙っていたのですがこちらのお菓子を食べた途端にどうでもよくなりました。\tじっくりと時間をかけて全お菓子を征服しにいこうと思います。皿・・・じゃなくて首を洗って待っていなさい。";
				break;
			case 73:
				comment = "どうもこんにちは。ｺﾝｸｰﾙではうちの父が失礼しました。\tもっと失礼したいと言っていたのでここのお菓子をいっぱい買って黙らせようと思います。";
				break;
			case 74:
				comment = "こんにちは、お招きして頂きありがとうございます。\t色々なゲームでアドバイスをしてきて疲れたので、美味しいケーキを食べて癒されたいです。";
				break;
			}
			return comment;
		}

		/// <summary>
		/// Returns {kind, amount} for a friend id 75 to 84 and a step value times of 1 to 4. The
		/// first switch assigns the matching friendSweets list to the rewSweets field. The second
		/// switch picks the friend's point total, which selects a bonus tier added to a base
		/// amount. An unknown id leaves rewSweets as it was and the points at 0. A times outside 1
		/// to 4 returns {-1, 0}.
		/// </summary>
		public int[] GetFriendRewardFromChara(int id, int times)
		{
			int[] repoOut = new int[2];
			var dendouPointTiyo = 0;


			// -1 remains when times matches none of the four blocks below; slot 1 then keeps the
			// array default of 0.
			repoOut[0] = -1;
			switch (id) {
			case 75:
				rewSweets = friendSweets_1;
				break;
			case 76:
				rewSweets = friendSweets_2;
				break;
			case 77:
				rewSweets = friendSweets_3;
				break;
			case 78:
				rewSweets = friendSweets_4;
				break;
			case 79:
				rewSweets = friendSweets_5;
				break;
			case 80:
				rewSweets = friendSweets_6;
				break;
			case 81:
				rewSweets = friendSweets_7;
				break;
			case 82:
				rewSweets = friendSweets_8;
				break;
			case 83:
				rewSweets = friendSweets_9;
				break;
			case 84:
				rewSweets = friendSweets_10;
				break;
			}


			switch (id) {
			case 75:
				dendouPointTiyo = friendDendouPoint_1;
				break;
			case 76:
				dendouPointTiyo = friendDendouPoint_2;
				break;
			case 77:
				dendouPointTiyo = friendDendouPoint_3;
				break;
			case 78:
				dendouPointTiyo = friendDendouPoint_4;
				break;
			case 79:
				dendouPointTiyo = friendDendouPoint_5;
				break;
			case 80:
				dendouPointTiyo = friendDendouPoint_6;
				break;
			case 81:
				dendouPointTiyo = friendDendouPoint_7;
				break;
			case 82:
				dendouPointTiyo = friendDendouPoint_8;
				break;
			case 83:
				dendouPointTiyo = friendDendouPoint_9;
				break;
			case 84:
				dendouPointTiyo = friendDendouPoint_10;
				break;
			}


			// Each block sets the kind and a base amount. It then adds the bonus of the first tier
			// whose threshold the points strictly exceed, starting from the largest literal,
			// 10000000. Because of the else-if chain at most one bonus applies, and a value
			// exactly equal to a threshold falls to the next tier down. If no test passes, the
			// base alone is returned.
			if (times == 1) {
				repoOut [0] = 9;
				repoOut [1] = JP_POINT_3;

				// The chain stops at the first match, so the thresholds must stay in descending
				// order; a smaller threshold placed earlier would hide every larger tier after it.
				if(dendouPointTiyo > 10000000){
					repoOut [1] += 400;
				}else if(dendouPointTiyo > PRODUCTION_9_NEED_EXP){
					repoOut [1] += JP_POINT_3;
				}else if(dendouPointTiyo > 500000){
					repoOut [1] += 100;
				}else if(dendouPointTiyo > 100000){
					repoOut [1] += 80;
				}else if(dendouPointTiyo > 50000){
					repoOut [1] += FLAG_ADD_KOKOROE;
				}else if(dendouPointTiyo > 20000){
					repoOut [1] += FLAG_CONCOUR_WIN_51;
				}else if(dendouPointTiyo > 10000){
					repoOut [1] += 50;
				}else if(dendouPointTiyo > 5000){
					repoOut [1] += 40;
				}else if(dendouPointTiyo > 3000){
					repoOut [1] += 30;
				}else if(dendouPointTiyo > PRODUCTION_2_NEED_EXP){
					repoOut [1] += 20;
				}else if(dendouPointTiyo > 1000){
					repoOut [1] += 10;
				}

			}

			// Example: with 20000000 points the first test passes, so times 2 returns kind 2 and
			// amount 30 + 30 = 60.
			if (times == 2) {

				repoOut [0] = 2;
				repoOut [1] = 30;

				if(dendouPointTiyo > 10000000){
					repoOut [1] += 30;
				}else if(dendouPointTiyo > PRODUCTION_9_NEED_EXP){
					repoOut [1] += 15;
				}else if(dendouPointTiyo > 500000){
					repoOut [1] += 10;
				}else if(dendouPointTiyo > 100000){
					repoOut [1] += 8;
				}else if(dendouPointTiyo > 50000){
					repoOut [1] += 7;
				}else if(dendouPointTiyo > 20000){
					repoOut [1] += 6;
				}else if(dendouPointTiyo > 10000){
					repoOut [1] += 5;
				}else if(dendouPointTiyo > 5000){
					repoOut [1] += 4;
				}else if(dendouPointTiyo > 3000){
					repoOut [1] += 3;
				}else if(dendouPointTiyo > PRODUCTION_2_NEED_EXP){
					repoOut [1] += 2;
				}else if(dendouPointTiyo > 1000){
					repoOut [1] += 1;
				}
			}

			// times 3 has the largest base, 1000; with 20000000 points it returns kind 9 and
			// amount 1000 + 1500 = 2500.
			if (times == 3) {
				repoOut [0] = 9;

				repoOut [1] = 1000;

				if(dendouPointTiyo > 10000000){
					repoOut [1] += 1500;
				}else if(dendouPointTiyo > PRODUCTION_9_NEED_EXP){
					repoOut [1] += 1000;
				}else if(dendouPointTiyo > 500000){
					repoOut [1] += 800;
				}else if(dendouPointTiyo > 100000){
					repoOut [1] += 700;
				}else if(dendouPointTiyo > 50000){
					repoOut [1] += 600;
				}else if(dendouPointTiyo > 20000){
					repoOut [1] += 500;
				}else if(dendouPointTiyo > 10000){
					repoOut [1] += 400;
				}else if(dendouPointTiyo > 5000){
					repoOut [1] += 300;
				}else if(dendouPointTiyo > 3000){
					repoOut [1] += 250;
				}else if(dendouPointTiyo > PRODUCTION_2_NEED_EXP){
					repoOut [1] += JP_POINT_3;
				}else if(dendouPointTiyo > 1000){
					repoOut [1] += 100;
				}
			}

			// times 4 uses kind 2 like times 2; with 20000000 points it returns amount 100 + 100 =
			// 200.
			if (times == 4) {

				repoOut [0] = 2;
				repoOut [1] = 100;

				if(dendouPointTiyo > 10000000){
					repoOut [1] += 100;
				}else if(dendouPointTiyo > PRODUCTION_9_NEED_EXP){
					repoOut [1] += 50;
				}else if(dendouPointTiyo > 500000){
					repoOut [1] += DISCOVER_PROG_TIRAMISU;
				}else if(dendouPointTiyo > 100000){
					repoOut [1] += 40;
				}else if(dendouPointTiyo > 50000){
					repoOut [1] += 35;
				}else if(dendouPointTiyo > 20000){
					repoOut [1] += 30;
				}else if(dendouPointTiyo > 10000){
					repoOut [1] += 25;
				}else if(dendouPointTiyo > 5000){
					repoOut [1] += 20;
				}else if(dendouPointTiyo > 3000){
					repoOut [1] += 15;
				}else if(dendouPointTiyo > PRODUCTION_2_NEED_EXP){
					repoOut [1] += 10;
				}else if(dendouPointTiyo > 1000){
					repoOut [1] += 5;
				}
			}




			// A new array is created on every call, so the caller can keep or change it without
			// affecting later calls.
			return repoOut;
		}
	}
}
