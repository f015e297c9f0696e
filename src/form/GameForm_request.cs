/*
 * Handles at most one customer's fulfilled request per call. CheckHumanRequest scans humans_ and
 * takes the first customer whose money level reaches an unfinished request tier A, B, C or D while
 * not eating, not in an effect and not a clerk, then marks that tier done. It pushes talk forms
 * with a random greeting naming the sweet they bought and a line that depends on the reward kind.
 * It then applies the reward through apdat_ and the class's unlock helpers. Reward data comes from
 * GetRewardFromChara, or from GetFriendRewardFromChara for friends, as a kind and a parameter.
 */
using System;
using java.lang;
using game;
using data;
using main;
using kairo.unity.form;
using kairo.unity.util;

namespace form {
	public partial class GameForm: MyFormBase{
		//	お客さんのリクエスト達成を処理する関数
		public void CheckHumanRequest(){

			// The order of humans_ sets priority: the loop stops after the first customer handled,
			// so later customers wait for a later call.
			for(int i = 0; i < humans_.Size (); i++){
				
				Human h = (Human)humans_.ElementAt (i);
				
				int matchingnum = 0;
				
				
				// クリア条件を全チェック
				if( h.comeAmountLimit_ <= 0 ){
					// Customers with no remaining come amount are skipped before any tier is
					// tested.
					continue;	//	処理未満たしてない
				}
				
				// クエストＡ マッチング判定
				if( h.money_lv_ >= h.requestLvA_ && !h.requestDoneA_ && h.eatTime_ == 0 && h.effectFrame_[0] <= 0 && !h.flagClerk_ ){
					// flag_list[18] makes this level-up explanation appear only the first time a
					// tier A request is met, and it is pushed before the customer's own talk
					// forms.
					if( ! flag_list[18] ){
						Push( SubForm.MakeTalkForm( "あ、お客さんがお菓子に満足してレベルアップしたようです!!\t"
						                           +"レベルアップするとお客さんの所持金が増えて、たくさんお菓子を買ってくれるようになります。\t"
						                           +"今後も新しい商品メニューを増やして、どんどんお店のファンをふやしましょう!!") );
						
						flag_list[18] = true;
					}
					matchingnum = 1;	//	指定なしは1です…
				}else
					// クエストＢ マッチング判定
					if( h.money_lv_ >= h.requestLvB_ && !h.requestDoneB_ && h.eatTime_ == 0 && h.effectFrame_[0] <= 0 && !h.flagClerk_ ){
					// The else-if chain tests tiers from A to D and only the first open one
					// counts. For example, with A done and money_lv_ above both the B and C
					// levels, only B completes on this call and C waits for a later one.
					matchingnum = 2;
				}else
					// クエストＣ マッチング判定
					if( h.money_lv_ >= h.requestLvC_ && !h.requestDoneC_ && h.eatTime_ == 0 && h.effectFrame_[0] <= 0 && !h.flagClerk_ ){
					matchingnum = 3;
				}else
					// クエストＤ マッチング判定
					if( h.money_lv_ >= h.requestLvD_ && !h.requestDoneD_ && h.eatTime_ == 0 && h.effectFrame_[0] <= 0 && !h.flagClerk_ ){
					matchingnum = 4;
				}
				
				// matchingnum stays 0 when no tier qualifies, so the loop moves on to the next
				// customer.
				if( matchingnum == 0 ) continue;	//	合致しないので次の人を見ます
				
				
				//	クエストを受けた！フラグたちゃんだよ☆(*ﾟ∇ﾟ)ﾉ
				switch( matchingnum ){
				// Setting the done flag keeps the same tier from matching again on later calls for
				// as long as the flag stays set.
				case 1:
					h.requestDoneA_ = true;
					break;
				case 2:
					h.requestDoneB_ = true;
					break;
				case 3:
					h.requestDoneC_ = true;
					break;
				case 4:
					h.requestDoneD_ = true;
					break;
				}
				
				
				//	クエストの内容を変えます
				string o_text = "";
				// The chosen text goes through LT before <0> is swapped for the blue-tagged sweet
				// name, so translations must keep the <0> marker; the variants without it are
				// shown unchanged.
				switch(main.AppData.Random (5)){
				case 0:
					o_text = "いつもステキなお菓子ありがとうございます。特に<0>が大好きです。";
					break;
				case 1:
					o_text = "こんにちわ。いつもおいしいお菓子ありがとうございます。";
					break;
				case 2:
					o_text = "いつも通ってますが…おたくの<br><0>は絶品ですね!!ほんと美味しい。";
					break;
				case 3:
					o_text = "この<0>…今まで食べたことない味わいで感動しました!!";
					break;
				case 4:
					o_text = "ネットでおいしいと聞いてきたのですが、予想以上のお店でしたね。\t帰ってから口コミサイトに星５つをささげたいと思います。";
					break;
				}
				o_text = StringUtil.Replace (LT (o_text), "<0>", "<co=0000FF>" + LT (((Human)humans_.ElementAt(i)).purchaseSweetsName_) + "</co>");
				
				
				
				//	報酬をあげます
				string reward_text = "";
				int reward_num = 0;
				int[] a = new int[2];
				
				// a[0] is the reward kind and a[1] its parameter, such as the item id used for
				// kind 8. When CheckFriend is true, the friend table replaces both values.
				a = GetRewardFromChara (((Human)humans_.ElementAt (i)).id_, matchingnum);
				
				reward_num = a [0];
				
				if (((Human)humans_.ElementAt (i)).CheckFriend ()) {
					a = GetFriendRewardFromChara (((Human)humans_.ElementAt (i)).id_, matchingnum);
					reward_num = a [0];
				}
				
				// This dialog depends only on the kind: 7, 6, 4 and 8 get their own lines, and
				// every other kind, including money, medals and -1, gets a generic thank-you.
				if( reward_num == 7 ){	//	店員紹介
					switch( main.AppData.Random(2) ){
					case 0:
						reward_text = "あーあの人がここで働いたら、もっと美味しいお菓子ができるかもしれない。\t募集できる店員さんに追加しておきますから、よかったら採用してあげてください。";
						break;
					case 1:
						reward_text = "そういえば、こちらで働きたいという知り合いがいるので募集できる店員さんに追加しておきますね。\tきっとあの人なら美味しいお菓子を作れるんじゃないかな。そんな顔してましたよ。";
						break;
					}
				}else if( reward_num == 6 ){	//	コンクール
					switch( main.AppData.Random(2) ){
					case 0:
						reward_text = "これなら、あの有名なコンクールで優勝できるんじゃないですか？\t案内のパンフレットをお渡しするので、検討してみてくださいね!!";
						break;
					case 1:
						reward_text = "そうだ!!あのコンクールに出てみたらどうです!?きっと<0>なら優勝できますよ!!\tパンフレット置いておきますから見てみてください。出場されたら絶対応援しますからね!!";
						// Only this variant embeds the shop name from apdat_.
						reward_text = StringUtil.Replace(LT(reward_text), "<0>", apdat_.GetShopName());
						break;
					}
				}else if( reward_num == 4 ){	//	ビジネス計画
					switch( main.AppData.Random(2) ){
					case 0:
						reward_text = "こんなに美味しいんだからもっと新規のお客さんを増やせばいいのに…\t経営計画を考えてきたので、ぜひ投資してみてくださいね!!";
						break;
					case 1:
						reward_text = "この美味しさはもっと世間に広めるべきだと思います!!\t私なりに経営計画を練ってきたので、投資してみてはいかがでしょうか？";
						break;
					}
				}else if( reward_num == 8 ){	//	商品メニュー解金
					switch( main.AppData.Random(2) ){
					case 0:
						reward_text = "今後も美味しいお菓子を作ってもらいたいので、耳寄りな情報をお教えします。\t"
							+ "ここだけの話ですがｼｮｯﾌﾟに<br><co=0066cc><0></co>できるｱｲﾃﾑが入荷されたみたいですよ。"
								+ "買ってみたらどうですか？";
						reward_text = StringUtil.Replace( LT(reward_text), "<0>", LT( ItemData.GetName(a[1]) ) );
						break;
					case 1:
						reward_text = "ステキなお菓子のお礼に、とっておきの話を教えてあげます。\t"
							+"ショップに｢<co=0066cc><0>｣</co>が入荷されてましたよ。オフレコでお願いしますね。";
						reward_text = StringUtil.Replace( LT(reward_text), "<0>", LT( ItemData.GetName(a[1]) ) );
						break;
					}
				}else{
					switch(main.AppData.Random (5)){
					case 0:
						reward_text = "ステキなお菓子が食べられるお礼にこちらも差し上げます。今後も頑張って下さい。";
						break;
					case 1:
						reward_text = "おいしかったお礼にこちらを差し上げますので、今後も素晴らしいケーキに期待しています。";
						break;
					case 2:
						reward_text = "家のキッチンからこちらが出てきましたので、満足したお礼にプレゼントいたします。";
						break;
					case 3:
						reward_text = "ちょうどポケットにこちらが入ってましたのであげます。今後も頑張って下さいね。";
						break;
					case 4:
						reward_text = "今後もステキなお菓子を作っていただくために、こちらをお役立て下さいませ。";
						break;
					}
				}
				
				//	おしゃべりシーン表示させます
				Form talk1 = SubForm.MakeTalkForm(((Human)humans_.ElementAt(i)).id_, o_text);
				// The greeting and the reward dialog are pushed ahead of the reward forms built
				// below.
				Push (talk1);
				Form talk2 = SubForm.MakeTalkForm(((Human)humans_.ElementAt(i)).id_, reward_text);
				Push (talk2);
				
				
				int reward_num2 = 0;
				int[] a2 = new int[2];	//	配列2つ目はどのパンを上げるか
				
				// The reward is looked up again with the same id and tier, and this second pair is
				// the one actually applied.
				a2 = GetRewardFromChara (((Human)humans_.ElementAt (i)).id_, matchingnum);
				
				reward_num2 = a2 [0];

				
				if (((Human)humans_.ElementAt (i)).CheckFriend ()) {
					a2 = GetFriendRewardFromChara (((Human)humans_.ElementAt (i)).id_, matchingnum);
					reward_num2 = a2 [0];
				}
				
				string get_text2 = "";
				
				
				if (reward_num2 == 1) {
					
					//	新しい材料を教えてやるよ
					int mid1 = a2[1];
					// Kind 1 unlocks material a2[1], shows it in a form and restores one creation
					// point.
					AddAvailMaterial (mid1);
					data.Material newm = new data.Material (mid1);
					Push (SubForm.MakeGetNewMaterialForm(newm));
					HealMakePoint (1, "新材料GET 創作P １回復!!");
					
					// On the first tier A material reward, flag_list[2] is set whether or not the
					// hint was shown. The hint appears only when that material has genre_ 1 and
					// size_ 3.
					if (matchingnum == 1 && !flag_list[2]) {
						data.Material m = (data.Material)materialAll_.ElementAt (mid1);
						if (m.genre_ == 1 && m.size_ == 3) {
							Push (SubForm.MakeTalkForm ("わぁ!!大きなﾄｯﾋﾟﾝｸﾞの食材ですね!!これは独創性を高められそうです。\t"
							                            + "ふむふむ、添付のトリセツによると大きなお皿の時しか使えないようですよ。お皿選びに注意ですね。"));
						}
						flag_list[2] = true;
					}
					
				} else if (reward_num2 == 2) {
					
					//	ﾒﾀﾞﾙ
					int medal_amount = a2 [1];
					apdat_.AddMedal (medal_amount);
					get_text2 = "満足ﾒﾀﾞﾙを<co=0066cc><0>枚</co>もらいました";
					get_text2 = StringUtil.Replace (LT (get_text2), "<0>", "" + medal_amount);
					Push (SubForm.MakeEventForm (get_text2));
					
					
				} else if (reward_num2 == 3) {
					
					//	金
					
					int money_amount = a2 [1];
					// Kind 3 records the amount as this month's customer reward and passes it to
					// the event form; unlike the random money branch, this branch does not call
					// AddMoney.
					get_text2 = "お金を<co=0066cc><0>Ｇ</co>もらいました";
					get_text2 = StringUtil.Replace (LT (get_text2), "<0>", main.AppData.CommaSeparate (money_amount));
					apdat_.AddThisMonthCustomerReward (money_amount);
					Push (SubForm.MakeEventForm (matchingnum == 1 ? LT (get_text2) : get_text2, money_amount));
					
				} else if (reward_num2 == 4) {
					
					//	投資制度
					SetInvestAvailable_ (a2 [1]);
					string t = Invest.GetName (a2 [1]);
					get_text2 = "経営計画「<co=0066cc><0>」</co><br>を紹介してもらいました";
					get_text2 = StringUtil.Replace (LT (get_text2), "<0>", LT( t ));
					Push (SubForm.MakeEventForm (get_text2));
					
				} else if (reward_num2 == 5) {
					
					//	棚の種類
					AddAvailShelfKind (a2 [1]);
					get_text2 = "選べる棚の種類が<br>増えました";
					Push (SubForm.MakeEventForm (get_text2));
					
				} else if (reward_num2 == 6) {
					
					//	コンクール挑戦
					AddAvailConcour (a2 [1]);
					string t = Concours.GetName (a2 [1]);
					get_text2 = "ｺﾝｸｰﾙ<co=0066cc>「<0>」</co>に<br>挑戦可能になりました";
					get_text2 = StringUtil.Replace (LT (get_text2), "<0>", LT( t ));
					Push (SubForm.MakeEventForm (get_text2));
					
				} else if (reward_num2 == 7) {
					
					//	人材紹介
					SetClerkAvailable (a2 [1]);
					get_text2 = "新しい店員を<br>雇えるようになりました";
					Push (SubForm.MakeEventForm (get_text2));
					
				} else if (reward_num2 == 8) {
					
					//	商品メニュー解禁
					AddItemStock (a2 [1]);
					string t = ItemData.GetName (a2 [1]);
					get_text2 = "ｼｮｯﾌﾟに<co=0066cc>｢<0>｣</co>が<br>入荷されました";
					get_text2 = StringUtil.Replace (LT (get_text2), "<0>", LT( t ));
					Push (SubForm.MakeEventForm (get_text2));
					
				} else if (reward_num2 == 9 && matchingnum != 4) {
					
					//	RP
					apdat_.AddRecyclePoint (a2 [1]);
					// Kind 9 applies only to tiers A to C. A tier D kind 9 reward, like any kind
					// not listed here, grants nothing and pushes no reward form.
					string t = LT ("<0>SPもらいました！", "" + a2 [1]);
					Push (SubForm.MakeEventForm (t));
					
				} else if (reward_num2 == -1) {
					
					//	ﾗﾝﾀﾞﾑ
					switch (main.AppData.Random (2)) {
					case 0:
						
						//	メダル
						int medal_amount = main.AppData.Random (a2 [1]) * 2 + (matchingnum >= 3 ? 10 : 5);
						// The random medal count is twice the random draw plus a base of 10 for
						// tiers C and D or 5 for A and B. For example, a draw of 3 on tier C gives
						// 3*2+10 = 16 medals.
						apdat_.AddMedal (medal_amount);
						get_text2 = "満足ﾒﾀﾞﾙを<co=0066cc><0>枚</co>もらいました";
						get_text2 = StringUtil.Replace (LT (get_text2), "<0>", "" + medal_amount);
						Push (SubForm.MakeEventForm (get_text2));
						break;
						
					case 1:
						
						//	お金
						int money_amount = main.AppData.Random (a2 [1]) + (matchingnum >= 3 ? 7 : 5);
						// The base is added before scaling to thousands. For example, a draw of 2
						// on tier A gives (2+5)*1000 = 7,000 G, which is added both to money and
						// to this month's customer reward.
						money_amount *= 1000;
						apdat_.AddMoney (money_amount);
						get_text2 = "お金を<co=0066cc><0>Ｇ</co>もらいました";
						get_text2 = StringUtil.Replace (LT (get_text2), "<0>", main.AppData.CommaSeparate (money_amount));
						apdat_.AddThisMonthCustomerReward(money_amount);
						Push (SubForm.MakeEventForm (get_text2));
						break;
					}
				}
				

				// Breaking here limits each call to one customer's request, so only one set of
				// talk and reward forms is pushed per call.
				break;	//	クリアした人との会話が終わったら終了します。
				//	クリアしたヤツがいなかったら何もしません。今回は以上です。
				
			}

		}
	}
}
