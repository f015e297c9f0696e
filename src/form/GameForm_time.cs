/*
 * Runs the shop's in-game clock each frame and draws the clock-related parts of the screen.
 * ProgressTime picks how many seconds to add from the current hour band and adds them to the time
 * of day in apdat_.save_.ints[4]. Each full 86400 wraps into the day, month and year slots
 * ints[3], ints[2] and ints[1]. It then spawns passers-by and visitors, fades the lighting values
 * in ints[28] and ints[29], and runs the hourly events once the hour changes. It can return early
 * without moving time, while a yes/no dialog is pending or while people remain in the shop after
 * hours. CheckAutoDoorOpen, UpdateAutoDoor and DrawAutoDoor share the door flags and frame
 * counters, and DrawShutter draws the shutter.
 */
using game;
using System;
using data;
using kairo.unity.ui;
using kairo.unity.util;



namespace form
{
	public partial class GameForm : MyFormBase
	{
        /// <summary>
        /// Advances the clock by one frame's worth of seconds and runs everything tied to that
        /// time. The hour read before adding is kept in nowNowTime so the hour-change block further
        /// down runs only on the frame where the hour read from GetTime() changes.
        /// </summary>
        public void ProgressTime(int add, int frameCount)
        {
			if(DebugForm.contestConvCheckFlag_){
				CheckAddNewConcour();
				DebugForm.contestConvCheckFlag_ = false;
			}

			CheckEvolveGetTicket_2();

			CheckGatyaAvailable();

			CheckUseItemAvail();

			// Returns before any time is added, so the clock stays still while the dialog is up.
			// Setting sugorokuDialog to 1 stops the same dialog being pushed again on the next
			// frame.
			if(continueMakePoint > 0 && sugorokuDialog == 0){
				string s = "創作Pを<co=0000ff><0>ﾎﾟｲﾝﾄ</co>消費して<br>来月もチャレンジしますか？";
				s = StringUtil.Replace(LT(s), "<0>", "" + continueMakePoint);
				dialog_ = SubForm.MakeDialog(s, "はい\tいいえ");
				Push(dialog_);
				sugorokuDialog = 1;
				return ;
			}

			// 現在
			int nowAllTime = apdat_.GetTime();
			// Hours come from whole seconds by integer division; for example 45000 / 3600 = 12,
			// which falls in the 12–15 band below.
			int nowNowTime = nowAllTime;
			nowNowTime /= 3600;

			// errCode_ is set to 2010 through 2017 as the method passes each stage, so its value
			// shows how far the last call got.
			errCode_ = 2010;

			// 時間の位置に応じて１フレームの加算時間を設定する
            
            
			if(7 <= nowNowTime && nowNowTime < 9){
				// フレームの時間：早朝
				add = main.AppData.EARLY_MORNING_FRAME_TIME;


				if(!setSweetsNow_ && !infoViewNow_){
					UpdateShutter();
				}
			} else if(9 <= nowNowTime && nowNowTime < 12){
				// フレームの時間：朝

				add = main.AppData.MORNING_FRAME_TIME;
				// Bands from 9 to 21 subtract shopCustomerLimit_ from their base step. The 7–9
				// band and hour 21 do not subtract it.
				add -= shopCustomerLimit_;

				if(!setSweetsNow_ && !infoViewNow_){
					UpdateShutter();
				}
			} else if(12 <= nowNowTime && nowNowTime < 15){
				// フレームの時間：昼

				add = main.AppData.AFTERNOON_FRAME_TIME;
				add -= shopCustomerLimit_;
			} else if(15 <= nowNowTime && nowNowTime < 16){
				// フレームの時間：おやつ
				add = main.AppData.OKASHI_FRAME_TIME;
				add -= shopCustomerLimit_;
			} else if(16 <= nowNowTime && nowNowTime < 20){
				// フレームの時間：夕方
				add = main.AppData.EVENING_FRAME_TIME;
				add -= shopCustomerLimit_;
			} else if(20 <= nowNowTime && nowNowTime < 21){
				// フレームの時間：夜
				add = main.AppData.NIGHT_FRAME_TIME;
				add -= shopCustomerLimit_;
			} else if(nowNowTime == 21){
				// フレームの時間：営業終了時刻１時間前
				if(bottom_command_show){
					bottom_command_show = false;
				}
				// Hour 21 reuses the night step without the shopCustomerLimit_ reduction.
				add = main.AppData.NIGHT_FRAME_TIME;

			} else {
                
				// フレームの時間：営業終了時刻以降
				for(int i = 0; i < humans_.Size(); i++){
					Human h = (Human)humans_.ElementAt(i);
					// The after-hours clock does not move while any existing human has y_ below
					// 185, except at exactly 170.
					if(h.exist_ && h.y_ < 185 && h.y_ != 170){
						return ;
					}
				}


				// Only hours 22 and 23 pass the nowNowTime > 21 test, so customers still in the
				// shop hold the clock only in those hours, not from 0 to 6.
				if(GetCustomerAmount() > 0 && nowNowTime > 21){
					return ;
				}

				if(!setSweetsNow_ && !infoViewNow_){
					UpdateShutter();
				}

				add = main.AppData.CLOSE_FRAME_TIME;

				// From 1:00 to 4:59 a fixed 300 seconds per frame replaces the close-time step.
				if(1 <= nowNowTime && nowNowTime < 5){
					add = 300;
				}
			}


			// 心得持ちなら時を短くする
			if(apdat_.save_.ints[30] == 1){
				// This replaces whatever the hour band chose, and selectChelfFlag_ then stops the
				// clock entirely for this frame.
				add = FLAG_ADD_KOKOROE;
				if(selectChelfFlag_){
					add = 0;
				}
			}

			errCode_ = 2011;

			// 時の加算と１年経過
			apdat_.save_.ints[4] += add;
			// A while loop rather than an if, so a large step still leaves ints[4] below 86400.
			// For example, 86000 + 1000 gives 87000, which becomes 600 with one day added.
			while(apdat_.save_.ints[4] >= 86400){
				apdat_.save_.ints[3]++;
				apdat_.save_.ints[4] -= 86400;

				//一日経過
				CheckAddNewConcour();
				
				// Four day wraps make one month, because ints[3] resets at 4 and ints[2] advances.
				if(apdat_.save_.ints[3] >= 4){
					apdat_.save_.ints[3] = 0;
					apdat_.save_.ints[2]++;
                    
					// The month's close: its line of figures runs along the top bar.
					drawMonthlySalesFrame_ = 1;

					// The 1-based month is passed after the increment. When ints[2] goes from 11
					// to 12, this passes 12 % 12 + 1 = 1 before the wrap below sets the index to
					// 0.
					SetTrendOkashi(apdat_.save_.ints[2] % 12 + 1);

					// This is true when the new month index is 3.
					if(apdat_.save_.ints[2] + 1 == 4){
						apdat_.DecideYearWeather();
					}

					if(apdat_.save_.ints[2] >= 12){
						
						apdat_.save_.ints[2] = 0;
						apdat_.save_.ints[1]++;

						// The year's twelve salesAll2_ entries are filled with int.MaxValue at
						// each year change.
						for(int i = 0; i < 12; i++){
							salesAll2_[i] = int.MaxValue;
						}
						apdat_.ResetAllYearSale();

						// This keeps the year counter from reaching int.MaxValue, so later uses
						// such as newYear + 1 cannot overflow.
						if(apdat_.save_.ints[1] >= int.MaxValue){
							apdat_.save_.ints[1] = int.MaxValue - 1;
						}

						if(apdat_.save_.ints[1] == 1){
							OnNewInvestFlag(30);
						}
						if(apdat_.save_.ints[1] == 7){
							SetClerkAvailable(13);
						}
						
					}
				}
			}

			errCode_ = 2012;

			
			// サイコロなら時間を足す
			if(sugorokuStartRealtime_ && sugorokuNow_ && sugorokuTimeEla_ != -1){
				sugorokuTimeEla_ += add;

				// 345600 is 4 × 86400, one full month of clock seconds. The end check waits while
				// continueMakePoint is nonzero.
				if(sugorokuTimeEla_ >= 345600 && continueMakePoint == 0){
					CheckSugorokuEnd();
				}
			}

			// 新しい時を取得
			int newAllTime = apdat_.save_.ints[4];
			int newYear = apdat_.save_.ints[1];
			int newMonth = apdat_.save_.ints[2];
			int time = apdat_.GetTime();
			int hour = time / 3600;
			// Integer division by 10 and back rounds the minute down to tens, so 37 becomes 30.
			int min = (newAllTime / FLAG_CONCOUR_WIN_51 % FLAG_CONCOUR_WIN_51)/ 10 * 10;


			int comeMax = 0;
			int popTotal = 0;
			// Shop popularity raises the passer-by cap. A pop sum of 500 gives popTotal 10, which
			// adds 10 from morning through 15:59, 5 in the evening and 3 at night.
			popTotal = GetShopPopSum() / 50;
			if(7 <= hour && hour < 9){
				comeMax = main.AppData.EARLY_MORNING_PASSER_COUNT;
			} else if(9 <= hour && hour < 12){
				comeMax = main.AppData.MORNING_PASSER_COUNT + popTotal;
			} else if(12 <= hour && hour < 16){
				comeMax = main.AppData.AFTERNOON_PASSER_COUNT + popTotal;
			} else if(16 <= hour && hour < 20){
				comeMax = main.AppData.EVENING_PASSER_COUNT + popTotal / 2;
			} else if(20 <= hour && hour < 21){
				comeMax = main.AppData.NIGHT_PASSER_COUNT + popTotal / 3;
			} else {
				comeMax = main.AppData.CLOSE_PASSER_COUNT;
			}


			errCode_ = 2013;

			// 商店街を歩く人が訪れるか判定
			if(GetExistCustomer() < comeMax){
				// NextInt() % 100 lies in -99..99, and Abs folds it into 0..99, so PASSER_RATIO
				// acts as a percent chance per frame while under the cap.
				int randNum = java.lang.JMath.Abs(random_.NextInt() % 100);
				if(randNum < main.AppData.PASSER_RATIO){
					// 商店街を歩く人が訪れる
                    
					int comeId = GetComePasserId();
					ComeShop(comeId, false);
				}
			}

			
			errCode_ = 2014;


			// 日没の場合、透明度を少しずつ変える
			if(18 <= hour && hour < 20){
				newAllTime = apdat_.GetTime();
				min = (newAllTime / FLAG_CONCOUR_WIN_51 % FLAG_FIRST_MOVE_SELL_MENU);
				// The value falls from 255 as min grows. For min 120 it is 255 - (int)(256f / 240
				// * 120) = 255 - 128 = 127.
				apdat_.save_.ints[28] = 255 - (int)(256f / 240 * min);
			}

			// 6時台の後半は透明度を戻していく
			if(hour == 6){
				newAllTime = apdat_.GetTime();
				min = (newAllTime / FLAG_CONCOUR_WIN_51 % FLAG_CONCOUR_WIN_51);
				if(min > 30){
					// After the half hour the value climbs again in 256/60 steps per minute. The
					// result wraps mod 256, and anything above 250 then snaps to 255 on the next
					// line.
					apdat_.save_.ints[28] = (FLAG_ADD_CONCOUR_11 + (int)(256f / 60 * (min - 30))) % 256;
				}
				if(apdat_.save_.ints[28] > 250){
					apdat_.save_.ints[28] = 255;
				}

			}

			// 16時台から17時台は二つ目の影を少しずつ変える
			if(16 <= hour && hour < 18){
				newAllTime = apdat_.GetTime();
				min = (newAllTime / FLAG_CONCOUR_WIN_51 % FLAG_FIRST_MOVE_SELL_MENU);
				// Same ramp as ints[28], but for the second value during 16:00–17:59.
				apdat_.save_.ints[29] = 255 - (int)(256f / 240 * min);
			}
			// 7時台の前半は二つ目の影を戻していく
			if(hour == 7){
				newAllTime = apdat_.GetTime();
				min = (newAllTime / FLAG_CONCOUR_WIN_51 % FLAG_CONCOUR_WIN_51);
				if(min < 30){
					// Mirror of the 6 o'clock case: the value rises during the first half of hour
					// 7, and above 250 snaps to 255.
					apdat_.save_.ints[29] = (FLAG_ADD_CONCOUR_11 + (int)(256f / 60 * min)) % 256;
				}
				if(apdat_.save_.ints[29] > 250){
					apdat_.save_.ints[29] = 255;
				}
			}

			errCode_ = 2015;

			// 営業時間中の来店判定
			if(7 <= hour && hour <= 20){
				int ratio = apdat_.GetOccurrenceRatio();
				if(ratio != 0){
					// A larger ratio shortens the gap. For example, an interval of 20 at ratio 100
					// gives 20; the next steps add 5, subtract the popularity bonus and subtract 5
					// during a half-price sale. The result is floored at 5.
					int interval = apdat_.GetOccurrenceInterval(true) * 100 / ratio;
					interval += 5;
					interval -= GetMoreComeFromPop();
					if(sale_halfPrice_ > 0){
						interval -= 5;
					}
					if(interval < 5){
						interval = 5;
					}
					// A visitor is tried only on frames whose frame_ counter is a multiple of the
					// interval, so an interval of 17 means one try every 17th frame.
					if(interval != 0 && frame_ % interval == 0){
						int visitorId = GetComeAvailableId();
						// A rare roll swaps the normal visitor for one of four fixed ids chosen by
						// Random(4).
						if(main.AppData.Random(1000) == 1){
							switch(main.AppData.Random(4)){
							case 0:
								visitorId = FLAG_ADD_SHOP_SUPER_BOOST_SKILL;
								break;
							case 1:
								visitorId = FLAG_LAST_CONCOUR_FLAG;
								break;
							case 2:
								visitorId = FLAG_ADD_KAIZOU_EX;
								break;
							case 3:
								visitorId = FLAG_ADD_KOKOROE;
								break;
							}
						}
						ComeShop(visitorId, true);
					}
				}
			}

			errCode_ = 2016;

			// 時間の分岐、次の１時間への始めの時
			if(hour != nowNowTime){

				// Everything from here to the end of the block runs once per hour change. It runs
				// at 0:00 too, because 0 differs from the previous hour 23.
				SetUpdateNewFlag();

				CheckMoveLvAndGetInterior();

				CheckAddShopMochiMochi();

				InvestConditionCheck();

				CheckNewInvest();

				if((8 <= hour && hour <= 22)){
					CheckMoveSaleAchievement();
				}

				// newMonth is 0-based, so 11 is the twelfth month.
				if(hour == 18 && newMonth == 11){
					CheckEntryAward();
				}

				AddShopHighEducate();

				AddShopSuperBoostSkill();

				// 朝7時台
				if(hour == 7){

					OpenInit();

				}

				// 朝8時台
				if(hour == 8){
					main.AppData.GetInstance().PlayJingle(25);
					SetAutoSave();
				}

				

				// 朝９時台
				if(hour == 9){
					// The scan starts at a random clerk and wraps with % 6. For rnd 4 it checks
					// clerks 4, 5, 0, 1, 2, 3, and the first one that exists gets the speech
					// bubble.
					int rnd = main.AppData.Random(6);
					
					for(int i = rnd; i < rnd + 6; i++){
						Human h = (Human)clerk_.ElementAt(i % 6);
						if(h.exist_){
							int random = main.AppData.Random(3);
							switch(random){
							case 0:
								h.SetFukidashi(8, 50, 0);
								break;
							case 1:
								h.SetFukidashi(SHOP_ADD_RECIPE, 50, 0);
								break;
							case 2:
								// 天気が晴れなら
								if (apdat_.GetThisMonthWeather () == 0) {
									h.SetFukidashi(18, 50, 0);
								} else {
									h.SetFukidashi(SHOP_ADD_RECIPE, 50, 0);
								}
								break;
							}
							// This break leaves the for loop, so at most one clerk speaks.
							break;
						}
					}
				}

				
				// 22時台
				if(hour == 22){
					int rnd = main.AppData.Random(6);
					for(int i = rnd; i < rnd + 6; i++){
						Human h = (Human)clerk_.ElementAt(i % 6);
						if(h.exist_){
							int random = main.AppData.Random(3);
							switch(random){
							case 0:
								h.SetFukidashi(28, 50, 0);
								break;
							case 1:
								h.SetFukidashi(FLAG_ADD_CLERK_16, 50, 0);
								break;
							case 2:
								h.SetFukidashi(59, 50, 0);
								break;
							}
							break;
						}
					}
					
					main.AppData.GetInstance().PlayJingle(24);
					ReduceAllShelfBonusPoint();
				}


				CulcPopFromAllShelf();
				CheckAllShelfAppearance();

				if(10 <= hour && hour <= 21){
					DoInvestDevelop();
				}

				// The second rescue needs the first one done (flag_list[5]) and newYear + 1 of at
				// least 5. Its own flag makes it happen once.
				if(flag_list[5] && newYear + 1 >= 5 && !flag_list[FLAG_FIRST_MONEY_MINUS_2] && apdat_.GetNowMoney() <= 10000){
					
					
					base.Push(SubForm.MakeTalkForm("あ…店長。<br>またしても赤字です…<br>お菓子の評判は良いのに経営危機でございます。\t解決策をオカシーネットで検索してみましょう…ﾋﾟﾋﾟﾋﾟ\t『良い産地は維持費も高くなります。経営に困ったら他の産地に変えてみましょう。新しい発見もあるかもしれません』\tなるほど!!<br>他にも行商とかして利益を上げると良いみたいですよ…あ、こんなところにへそくりが!!"));
					base.Push(SubForm.MakeEventForm("現金50,000Ｇをもらいました!!", 50000));
					flag_list[FLAG_FIRST_MONEY_MINUS_2] = true;
					apdat_.AddThisMonthCustomerReward(50000);
				}
				// The first rescue is checked after the second, so the frame that sets
				// flag_list[5] cannot also trigger the second rescue. The 50000 reward is also
				// recorded through AddThisMonthCustomerReward.
				if(!flag_list[5] && apdat_.GetNowMoney() <= 10000){
					base.Push(SubForm.MakeTalkForm("資金が少なくなってきましたね…経営危機です…\tあ、"));
					base.Push(SubForm.MakeTalkForm("そうだ、実はレジの下に…へそくりが残っていました!!"));
					base.Push(SubForm.MakeTalkForm("今後資金が不足した時は店員さんや棚の数を減らすなど、維持費を考慮するといいかもしれません。\t店員さんはそのままの能力で、また雇用できるからご安心下さいね。"));
					base.Push(SubForm.MakeEventForm("現金50,000Ｇをもらいました!!", 50000));
					flag_list[5] = true;
					apdat_.AddThisMonthCustomerReward(50000);
				}


				
				// 14時台
				if(hour == 14){
					
					if(flag_list[CONCOUR_REGIST]){
						base.Push(SubForm.MakeTalkForm("応募していたコンクールの開催時刻になりました…会場に向かいましょう!!"));
						base.Push(SubForm.MakeConcourSamplingForm(""));
						flag_list[CONCOUR_REGIST] = false;
						// The third time a registered contest opens here, OnNewInvestFlag(7) fires
						// once, because the test is == 3.
						apdat_.save_.ints[DISCOVER_PROG_J_PAFE]++;
						if(apdat_.save_.ints[DISCOVER_PROG_J_PAFE] == 3){
							OnNewInvestFlag(7);
						}

					}


				}
				
								
				if(10 <= hour && hour <= 20 && !flag_list[FLAG_SET_ALL_SHELF]){
					int count = 0;
					// Only the first seven shelves are counted, and the news appears once all
					// seven are available.
					for(int i = 0;i < 7;i++){
						if( ((Shelf)shelf_.ElementAt(i)).available_){
							count++;
						}
					}
					if(count == 7){
						string oneWord = "\u3000着々とレシピと常連客を増やす<0>ですが、ついに店内が棚で埋め尽くされたと小耳にはさみました。<br>" +
							"\u3000オープン当初1つ2つあるだけだった店内も、いまではたくさんのお菓子が陳列され、賑わっています。<br>" +
								"\u3000しかし、そろそろお客さんも増えてきて、小さめの棚では間に合わないのではないでしょうか。<br>" +
								"\u3000需要と供給のバランスを考えて、現状にあったよりよい棚をチョイスするといいかもしれませんね。";
						oneWord = StringUtil.Replace(LT(oneWord), "<0>", apdat_.GetShopName());
						base.Push(SubForm.MakeNewsForm(oneWord, "よりよい棚に"));
						flag_list[FLAG_SET_ALL_SHELF] = true;
					}
				}
				

				if(10 <= hour && hour <= 20 && !flag_list[9] && apdat_.GetMedal() >= 20){
					base.Push(SubForm.MakeTalkForm("画面右上に表示されている満足メダルが貯まってきましたね!!"));
					base.Push(SubForm.MakeTalkForm("満足メダルは食材の<co=0066cc>ﾚﾍﾞﾙｱｯﾌﾟ</co>や<co=0066cc>棚の追加</co>など色々な使い道があるんですよ。"));
					base.Push(SubForm.MakeTalkForm("気に入った食材をどんどんﾚﾍﾞﾙｱｯﾌﾟすれば、よりおいしい商品の開発も夢ではありません。"));
					flag_list[9] = true;
					delay_time_list[3] = 100;
				}

				// Even month indices, which are the odd 1-based months 1, 3, 5 and so on.
				if(hour == 15 && newMonth % 2 == 0){
					ArriveShopNewSet();
				}

				if(hour == 6){
					apdat_.save_.ints[DISCOVER_PROG_TIRAMISU] = 0;

					// 予約完了の店舗改装開始日なら
					if(apdat_.GetReserveNow() == 1){
						// A pending reform at 6:00 is applied now. SetReserveNow(0) keeps it from
						// repeating the next morning.
						base.Push(SubForm.MakeTalkForm(FLAG_ADD_SHOP_SUPER_BOOST_SKILL, "おはようございます!!\t店舗の改装工事にやってきました。息付く間もなく一瞬でリフォームして差し上げましょう。そりゃ！"));
						reformFlash_ = 20;
						apdat_.SetReserveNow(0);
					}
				}

				if(hour == 20){
					CheckShopAddShelfExtend();
				}

				if(hour == 15){

					bool isAllComp = true;
					// Every one of the 23 entries must be above 3 for the one-time message to
					// appear.
					for(int i=0; i<23; i++) {
						if(availConcours_[i] <= 3) {
							isAllComp = false;
						}
					}

					if(isAllComp && !flag_list[FLAG_LAST_CONCOUR_FLAG]){
						base.Push(SubForm.MakeTalkForm("店長！今度こそ・・・やっと見事に全コンクールを制覇したのですね。感無量です。"));
						base.Push(SubForm.MakeTalkForm("ここまでやってこれたのも店長のお陰です。これからも美味しいお菓子をたくさん作っていきましょうね！"));
						delay_time_list[12] = 1000;
						flag_list[FLAG_LAST_CONCOUR_FLAG] = true;
					}
				}
				

				// 17時台
				if(hour == 17){
					CheckEnableReform();
				}

				// 10月
				if(hour == 12 && apdat_.save_.ints[2] + 1 == 10){

					// The first year's invitation has a longer explanation, and later years get
					// the short line.
					if(!flag_list[FLAG_AWARD_FIRST]){
						flag_list[FLAG_AWARD_FIRST] = true;
						base.Push(SubForm.MakeTalkForm("今年もショップアワードが近づいてきました。どの部門にエントリーしましょうか？\t上位に入れば満足ﾒﾀﾞﾙや豪華賞品がもらえるので得意な分野にエントリーしたいですね!!"));
						base.Push(SubForm.MakeShopRankingInvitationForm());
					} else {
						base.Push(SubForm.MakeTalkForm("今年もショップアワードが近づいてきました。どの部門にエントリーしましょうか？"));
						base.Push(SubForm.MakeShopRankingInvitationForm());
					}
				}

				// 朝6時台
				if(hour == 6){

					InitPreparePhase();

					ChangeState(4, false);
					ChangeProduction();

				}

				// ニュースの発行
				CheckPublishNews(newYear + 1, newMonth + 1, hour);

				// イベントの発動
				CheckActEvent(newYear + 1, newMonth + 1, hour);

				UpdateMaterialInterest();


				if(hour == 10 && !flag_list[FLAG_ADD_KOKOROE] && GetMoveSaleLv() >= 19){
					base.Push(SubForm.MakeTalkForm(FLAG_MAKE_C, "こんにちは。<br>この度有名なコンサルタント会社を通じて｢<co=0000ff>上級ﾊﾟﾃｨｼｴの心得</co>｣を入荷しました。\tこの心得を取得すると、お皿にシロップをデコレーションできちゃいます。買わない手はありませんね。\tつまりえーと・・・\t買ってくれると嬉しいな、って思います。それではパンプキン商会でお待ちしています!!"));
					AddItemStock(DISCOVER_PROG_J_PAFE, 1);

					flag_list[FLAG_ADD_KOKOROE] = true;
				}
				// 朝5時台
				if(hour == 5){

					apdat_.InitThisMonthComeAmount();
					int zoneCount = CountShelfNewSweetsAmount();
					int popSum = GetShopPopSum ();
					// Popularity level is the pop sum in thousands, capped at 3. With pop sum 2500
					// and zoneCount 2 the level is 2, so jingleTimeLv is 2 + Random(4).
					int popLv = popSum / 1000;
					if (popLv > 3) {
						popLv = 3;
					}
					int jingleTimeLv = 0;
					switch (popLv) {
					case 0:
						switch (zoneCount) {
						case 0:
							jingleTimeLv = main.AppData.Random(1);
							break;
						case 1:
							jingleTimeLv = main.AppData.Random(2);
							break;
						case 2:
							jingleTimeLv = main.AppData.Random(3);
							break;
						case 3:
							jingleTimeLv = main.AppData.Random(4);
							break;
						}
						break;
					case 1:
						switch (zoneCount) {
						case 0:
							jingleTimeLv = main.AppData.Random(2);
							break;
						case 1:
							jingleTimeLv = main.AppData.Random(3);
							break;
						case 2:
							jingleTimeLv = 1 + main.AppData.Random(4);
							break;
						case 3:
							jingleTimeLv = 2 + main.AppData.Random(5);
							break;
						}
						break;
					case 2:
						switch (zoneCount) {
						case 0:
							jingleTimeLv = 1;
							break;
						case 1:
							jingleTimeLv = 1 + main.AppData.Random(3);
							break;
						case 2:
							jingleTimeLv = 2 + main.AppData.Random(4);
							break;
						case 3:
							jingleTimeLv = 3 + main.AppData.Random(5);
							break;
						}
						break;
					case 3:
						switch (zoneCount) {
						case 0:
							jingleTimeLv = 2 + main.AppData.Random(2);
							break;
						case 1:
							jingleTimeLv = 3 + main.AppData.Random(3);
							break;
						case 2:
							jingleTimeLv = 3 + main.AppData.Random(5);
							break;
						case 3:
							jingleTimeLv = 5 + main.AppData.Random(5);
							break;
						}
						break;
					}
					// A zoneCount outside 0–3 matches no case and leaves 0 stored here.
					apdat_.save_.ints[100] = jingleTimeLv;
				}

				if(hour == 11){
					CheckHaveMochiMaker();
				}

				if(hour == 13){
					CheckAppearDendou();
				}

				if(hour == 0){

					// At 0:00 the shelves' monthly sales are cleared and every shelf is made
					// chargeable again.
					for (int i = 0; i < shelf_.Size (); i++) {
						((Shelf)shelf_.ElementAt (i)).salesMonth_ = 0;
						((Shelf)shelf_.ElementAt (i)).salesMonthAmount_ = 0;
					}

					for(int i = 0; i < chargeAvailableShelf_.Length; i++){
						chargeAvailableShelf_[i] = true;
					}

					for (int j = 0; j < allRecipe_.Size(); j++) {

						((Sweets)allRecipe_.ElementAt (j)).month_ela++;

						// month_ela counts up once per 0:00 pass and stops at 100. The next loop
						// does the same for goods on the first seven available shelves.
						if(((Sweets)allRecipe_.ElementAt (j)).month_ela > 100){
							((Sweets)allRecipe_.ElementAt (j)).month_ela = 100;
						}
					}

					for (int j = 0; j < 7; j++) {
						if( ((Shelf)shelf_.ElementAt (j)).available_){
							
							((Shelf)shelf_.ElementAt (j)).goods_.month_ela++;

							if (((Shelf)shelf_.ElementAt (j)).goods_.month_ela > 100) {
								((Shelf)shelf_.ElementAt (j)).goods_.month_ela = 100;
							}
						}
					}

					apdat_.save_.ints[FLAG_ACHIEVE_EVENTSITE_2] = 0;
				}
				
				CheckEvolveGetTicket_1();
				

				if(hour == 6){
					apdat_.ResetAllMonthSale();
					apdat_.InitThisMonthSellAmount();
				}

				if(hour == 13){

					// Indices returned as 1 are recipes newly found this pass, and each becomes a
					// visible recipe item.
					int[] recipeResult = UpdateDiscoverNewRecipe();

					// 新しく見つかったレシピは見える状態に
					for (int i = 0; i < recipeResult.Length; i++) {
						if (recipeResult[i] == 1) {
							AddNewRecipeItem (i);
						}
					}
				}

				
				
				if(hour == 8){
					int sweetsId = apdat_.save_.ints[38];
					
					// Each cost is charged and recorded separately at 8:00. The getters are called
					// again for the total, so they must return the same value within this block.
					apdat_.SubMoney(GetProductionContract(sweetsId));
					apdat_.AddThisMonthProductionContract(GetProductionContract(sweetsId));
					
					apdat_.SubMoney(CulcAllShelfUpkeepCost());
					apdat_.AddThisMonthShelfCost(CulcAllShelfUpkeepCost());
					
					apdat_.SubMoney((int)apdat_.GetRunningCostHuman());
					apdat_.AddThisMonthRunningCost((int)apdat_.GetRunningCostHuman());
					
					int paySum = 0;
					// For example, contract 3000, shelves 2000 and staff 5000 give a popup with
					// the comma-separated total of 10000.
					paySum = GetProductionContract(sweetsId) + CulcAllShelfUpkeepCost() + (int)apdat_.GetRunningCostHuman();


					string monthStr = LT ("維持費 <0>Ｇ が引かれました");
					monthStr = StringUtil.Replace(monthStr, "<0>", main.AppData.CommaSeparate(paySum));
					
					apdat_.AddPopup(monthStr, FLAG_ADD_KOKOROE);
				}
				
				
			}

			errCode_ = 2017;
		}

        // トップのランクや満足度が変化したら呼び出す
        public void ResetTopBar()
        {
            // Each off field is set to -1, a value outside the month index range that DrawTopBar
            // caches in offMonth_.
            updateTopBar_ = true;
            offYear_ = -1;
            offMonth_ = -1;
            offHour_ = -1;
            offMinute_ = -1;
            offMoney_ = -1;
            offSeason_ = -1;
        }

        // トップのバーを描く
        public void DrawTopBar(Graphics g)
        {
            g.BeginGLRender(true);
            int all_msecond = apdat_.GetTime();
            int hour = all_msecond / 3600;
            // The redraw request is cleared before drawing, so a ResetTopBar call during drawing
            // still sets it again.
            updateTopBar_ = false;

            main.AppData.resCom_.seb[14].Draw(g, 0, 0, main.AppData.resCom_.img, -1);

            int add_x = -2;
            // The month is drawn 1-based from the 0-based index and cached in offMonth_.
            main.AppData.GetInstance().DrawNumImage(g, 40, (long)(apdat_.save_.ints[2] + 1), 40 + 8 + add_x, 5, 2);
            offMonth_ = apdat_.save_.ints[2];

            main.AppData.resCom_.DrawSeb(g, FLAG_ADD_CLERK_16 + add_x + 3, 6, 40, 11);


            all_msecond = apdat_.GetTime();
            hour = all_msecond / 3600;
            // The minute is rounded down to tens, as in ProgressTime.
            int min = (all_msecond / FLAG_CONCOUR_WIN_51 % FLAG_CONCOUR_WIN_51) / 10 * 10;


            int start_y = 8;
            int add_y = 10;

            g.SetColor(103, FLAG_GYOUSYOU_NEWS_4, CONCOUR_REGIST);
            g.FillRect(78, 6, 46, 12);

            main.AppData.GetInstance().DrawNumImage(g, DISCOVER_PROG_J_PAFE, (long)hour, FLAG_ACHIEVE_SUPER_2 + add_y - 1 + 2, start_y, 4);
            main.AppData.resCom_.DrawSeb(g, FLAG_ACHIEVE_PARK_1 + add_y + 5, start_y, DISCOVER_PROG_J_PAFE, 10);
            // A zero minute is drawn as two separate 0 digits so the clock shows two zeros. Other
            // values are drawn as one number.
            if (min == 0) {
				main.AppData.GetInstance ().DrawNumImage (g, DISCOVER_PROG_J_PAFE, (long)0, FLAG_ACHIEVE_LUXURY_1 + add_y, start_y, 4);
				main.AppData.GetInstance ().DrawNumImage (g, DISCOVER_PROG_J_PAFE, (long)0, FLAG_USE_ITEM_AVAILABLE + add_y, start_y, 4);
			} else {
				main.AppData.GetInstance ().DrawNumImage (g, DISCOVER_PROG_J_PAFE, (long)min, FLAG_USE_ITEM_AVAILABLE + add_y, start_y, 4);
			}

			main.AppData.GetInstance().DrawMoney(g);

            main.AppData.GetInstance().DrawSeason(g);

            // EndGLRender pairs with the BeginGLRender at the top and closes the render for this
            // bar.
            g.EndGLRender(false);
        }


        public bool CheckAutoDoorOpen(){

            // 朝の時間で自動ドアを開ける
            int all_msecond = apdat_.GetTime();
            int hour = all_msecond / 3600;


            // Up to 32800 seconds, which is 9:06:40 on the same seconds scale, the door is not
            // touched at all.
            if(all_msecond <= 32800){
                return false;
            }

            bool ssFlag = false;
            // Any human in state 2 asks the door to open. Nothing here clears doorOpenFlag_;
            // UpdateAutoDoor does that.
            for(int i = 0; i < humans_.Size(); i++){
                Human h = (Human)humans_.ElementAt(i);
                if(h.state_ == 2){
                    doorOpenFlag_ = true;
                }
                
            }

            UpdateAutoDoor();

            return ssFlag;
            
        }

        // 景気気分
        public void UpdateSales()
        {
            int month = apdat_.save_.ints[2];

            // Only 1-based months 4 and 10 turn salesNow_ on. An index outside 0–11 leaves it
            // unchanged.
            switch (month + 1)
            {
                case 1:
                    salesNow_ = false;
                    break;
                case 2:
                    salesNow_ = false;
                    break;
                case 3:
                    salesNow_ = false;
                    break;
                case 4:
                    salesNow_ = true;
                    break;
                case 5:
                    salesNow_ = false;
                    break;
                case 6:
                    salesNow_ = false;
                    break;
                case 7:
                    salesNow_ = false;
                    break;
                case 8:
                    salesNow_ = false;
                    break;
                case 9:
                    salesNow_ = false;
                    break;
                case 10:
                    salesNow_ = true;
                    break;
                case 11:
                    salesNow_ = false;
                    break;
                case 12:
                    salesNow_ = false;
                    break;
            }

        }

        public void UpdateAutoDoor()
        {
            // The door opens over 20 frames, stays fully open for 10, then closes one frame per
            // call. A fresh open request while closing and below 20 reverses it, and clearing
            // doorCloseFlag_ stops the closing.
            if (doorOpenFlag_ && autoDoorOpenFrame_ < 20)
            {
                autoDoorOpenFrame_++;
                doorOpenFlag_ = true;
                doorCloseFlag_ = false;
            }
            else if (doorCloseFlag_)
            {
                autoDoorOpenFullFrame_ = 0;
                if (autoDoorOpenFrame_ > 0)
                {
                    autoDoorOpenFrame_--;

                }
                else
                {
                    doorCloseFlag_ = false;
                }

            }
            if (autoDoorOpenFrame_ == 20 && autoDoorOpenFullFrame_ < 10)
            {
                autoDoorOpenFullFrame_++;

            }
            // Reaching the 10-frame hold flips the door to closing in the same call. The closing
            // branch resets the hold counter for the next opening.
            if ( autoDoorOpenFullFrame_ == 10 )
            {
                doorOpenFlag_ = false;
                doorCloseFlag_ = true;
            }
        }

        // 自動ドアを描く
        public static void DrawAutoDoor(Graphics g)
        {
			g.SetColor (JP_POINT_3, 180, 170);
			// The two panels slide apart by the open frame count, up to 20 pixels each way.
			main.AppData.resCom_.DrawSeb (g, FLAG_ACHIEVE_GAMECENTER_2 - autoDoorOpenFrame_, 129, 242);
			main.AppData.resCom_.DrawSeb (g, FLAG_FIRST_MOVE_SELL_MENU + autoDoorOpenFrame_, 129, 242);
        }


        // シャッター処理
        public static void DrawShutter(Graphics g)
        {
            // tate picks a vertical slide; otherwise the shutter slides horizontally.
            bool tate = main.AppData.GetInstance().NowShutterMoveTate();
            
            if(tate){
                int offX = 0;
                int offY = 0;

                int height = FLAG_FIRST_ITEM_TO_MATERIAL;
                // ints[DISCOVER_PROG_B_PDING] is scaled as a percentage of height, so 50 moves the
                // shutter half the distance.
                int shutterY = (int)((apdat_.save_.ints[DISCOVER_PROG_B_PDING] * height) / 100);

                g.SetColor(0, 0, 0);
                g.SetClip(18 + offX, FLAG_FIRST_EVOLVED + offY, 204, 118);

                shutter_x = 18 + offX;
                shutter_y = shutterY - FLAG_AWARD_FIRST - 9 + offY;
                main.AppData.resFurniture_.DrawSeb(g, shutter_x, shutter_y, 10, apdat_.GetInteriorShutter());
                // The clip is removed right after the shutter so later drawing is not confined to
                // the window area.
                g.ClearClip();

            } else {

                int offX = 0;
                int offY = 0;

                int width = 205;
                int height = width;

                int shutterX = (int)((apdat_.save_.ints[DISCOVER_PROG_B_PDING] * height) / 100);

                g.SetColor(0, 0, 0);
                g.SetClip(18 + offX, FLAG_FIRST_EVOLVED + offY, 204, 118);

                // At 0 the shutter sits at 18 - 205 = -187, outside the clip. At 100 it reaches x
                // 18, and at 50 it is at 102 - 205 + 18 = -85.
                shutter_x = shutterX - width + 18 + offX;
                shutter_y = FLAG_FIRST_EVOLVED + offY;
                main.AppData.resFurniture_.DrawSeb(g, shutter_x, shutter_y, 10, apdat_.GetInteriorShutter());
                g.ClearClip();
            }

        }

       
	}
}
