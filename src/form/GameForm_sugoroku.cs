/*
 * Runs and draws a sugoroku board minigame inside the game form. UpdateSugoroku runs once per
 * frame while sugorokuNow_ is set, and DrawSugorokuMap renders the board, the character and the
 * indicators from the state it leaves. Dice enter a queue through AddSugorokuDiceStock, and
 * ActWaitDice releases them one at a time after a delay into MoveSugoroku, which starts a scroll
 * of 40 pixels per square. When the scroll finishes, UpdateSugoroku fires the landed square's
 * normal or JP-mode event, and CheckSugorokuNormaClear ends the game once tiyokoHavePoint_ reaches
 * the norma. Static and instance methods share the same fields, so that state is static, belonging
 * to the class rather than to one form.
 */
using System;
using kairo.unity.ui;
using kairo.unity.graph;

namespace form
{
	/// <summary>ゲームのフォーム。</summary>
	public partial class GameForm : MyFormBase		
	{
		/// <summary>
		/// すごろくゲージを描画する
		/// </summary>
		/// <param name="g"></param>
		/// <returns>なし</returns>	
		public void DrawSugorokuHpAndPoint(Graphics g)
		{
			// sec is what remains of 345600 after sugorokuTimeEla_ is taken away. Each 14400 of it
			// counts as an hour and each further 240 as a minute, with minutes rounded down to
			// tens. The result maps the 1440-minute range (hp) onto a bar 33 pixels wide. Example:
			// sec 172800 gives hour 12, min 0 and now 720, so convW = 33*720*100/1440/100 = 16.
			int sec						 = (60 * 60 * 24 * 4) - sugorokuTimeEla_;
			int hour					 = (int)sec / 14400;
			int hour2					 = sec - hour * 60 * 60 * 4;
			int min							= (int)hour2 / 240;
			min /= 10;
			min *= 10;
			int hp						 = 60 * 24;
			int now						 = hour * 60 + min;
			int ix						 = 17;
			int iy						 = 30;
			int w						 = 33;
			int kind						 = 3;
			int convW					 = 0;
			convW = (int)((int)w * now * 100 / hp / 100);
			
			g.SetColor(0, 250, 200);

			//時間が残っていれば幅を最低１にする
			if ((convW == 0) && (now > 0))
			{
				convW = 1;
			}
			
			// point picks both the frame of sprite 326 and the bar's colour set. A width of 16 or
			// more gives 0 and 5 to 15 gives 1. Below 5 it alternates between 2 and 3 every 8
			// frames of frame_, so a short bar blinks. Example: now 300 gives convW 6 and
			// therefore point 1.
			int point					 = 0;
			if (convW >= 16)
			{
				point = 0;
			}
			else if (convW >= 5)
			{
				point = 1;
			}
			else
			{ 
				if ((frame_ / 8 % 2) == 0)
				{
					point = 2;
				}
				else 
				{
					point = 3;
				}
			}

			main.AppData.resCom_.DrawSeb(g, 1, 28, 326, point);
			
			// Draws tiyokoPointNorma_ and, below it, tempRestMedalDraw_, the displayed counter
			// that UpdateSugoroku steps toward the added amount a little each frame.
			apdat_.DrawNumImage(g, 120, tiyokoPointNorma_, 47, 40, 4);
	
			apdat_.DrawNumImage(g, 58, tempRestMedalDraw_, 47, 51, 4);

			// The bar is three one-pixel rows starting at (17, 30), each convW wide; the branches
			// differ only in the three row colours.
			if ((point == 2) || (point == 3))
			{
				g.SetColor( 255, 182 , 170);
				g.FillRect(ix, iy, convW, 1);
				g.SetColor(255, 138 , 127 );
				g.FillRect(ix, iy+1, convW, 1);
				g.SetColor(255, 74 , 50 );
				g.FillRect(ix, iy+2, convW, 1);
			}
			else if (point == 1)
			{
				g.SetColor(255, 247 , 152 );
				g.FillRect(ix, iy, convW, 1);
				g.SetColor(255, 224 , 115 );
				g.FillRect(ix, iy+1, convW, 1);
				g.SetColor(255, 195 , 68 );
				g.FillRect(ix, iy+2, convW, 1);
			}
			else if (point == 0)
			{
				g.SetColor(160 , 243 , 255 );
				g.FillRect(ix, iy, convW, 1);
				g.SetColor(125 , 223 , 255 );
				g.FillRect(ix, iy+1, convW, 1);
				g.SetColor(114, 198 , 255 );
				g.FillRect(ix,  iy+2 , convW, 1);
			}
		}

		/// <summary>
		/// すごろくのノルマをクリアしたかどうかを調べ、イベントを起こす
		/// </summary>
		/// <returns>なし</returns>	
		public void  CheckSugorokuNormaClear()
		{
			// The check only runs while the character is in state 0. UpdateSugoroku calls it every
			// frame, so a norma reached during a move, jump, sad or bored pose fires on a later
			// frame when the state is 0 again.
			if (tiyokoState_ != 0)
			{
				//ちょうど加算中の時はイベントを起こさない
				return;	
			}

			if (tiyokoHavePoint_ >= tiyokoPointNorma_)
			{
				// Reaching the norma sets the clear flag, reinitialises the sugoroku and pushes
				// the talk forms and the recipe form in the order written.
				sugorokuNormaClear_	 = true;
				SugorokuInit();
				this.Push(SubForm.MakeTalkForm("レシピラボに必要なレアメタル採掘に成功しました!!"));
				this.Push(SubForm.MakeTalkForm( FLAG_FIRST_MONEY_MINUS_2 ,"ひぃ、ふー、みぃ…<br>これだけあれば十分です。<br>いよいよ完成レシピを改造できます…"));
				string msg = string.Empty;
				// A sugorokuRewardPoint_ other than 1, 3 or 5 leaves msg empty, and the talk form
				// is still pushed with that empty text.
				switch(sugorokuRewardPoint_)
				{
					//１Ｐコース
					case 1:
					msg = "今回は１ポイントコースですので、最良の一手を考えて割り振って下さい。どうぞ!!";
					break;

					//３Ｐコース
					case 3:
					msg = "今回は３ポイントコースですので、バランス良く割り振れると良いですね。どうぞ!!";
					break;

					//５Ｐコース
					case 5:
					msg = "今回はたっぷり５ポイントコースですので、お好きな部分にご利用下さい。どうぞ!!";
					break;
				}
				this.Push(SubForm.MakeTalkForm(FLAG_FIRST_MONEY_MINUS_2, msg ));
				this.Push(SubForm.MakeKyoukaRecipeForm(string.Empty));
			
				// Once this is false, UpdateSugoroku returns at once on later frames, and
				// MoveSugoroku and AddSugorokuDiceStock ignore new dice.
				sugorokuNow_	 = false;
			}			
		}

		/// <summary>
		/// 双六を更新する
		/// </summary>
		/// <returns>なし</returns>
		///
		public void UpdateSugoroku()
		{ 	
			// Each frame runs in a fixed order: step the medal counter, check for a clear, advance
			// the frame counters and countdowns, fire the event of a finished move, choose the
			// character state, release a queued die, then update the scroll totals. sugorokuFrame_
			// wraps to 0 at Int32.MaxValue, because (MaxValue-1)+1 modulo MaxValue is 0.
			if (sugorokuNow_ == false)
			{
				//双六が実行中ではないなら
				return;
			}
			//追加レアメタルの残りがあれば
			if (tempRestUpMetal_ != 0)
			{
				//レアメタル増やすなら
				if (tempRestUpMetalVal_ > 0)
				{
					//残りが１フレーム上昇量を下回る場合
					if (tempRestUpMetal_ < tempRestUpMetalVal_)
					{
						//１フレームの上昇量を直す
						tempRestUpMetalVal_ = tempRestUpMetal_;
					}
				}
				//減らすなら
				else if (tempRestUpMetalVal_ < 0)
				{
					// For a negative step the overshoot test is reversed: a remainder of -1
					// against a step of -2 is greater, so the step becomes -1 and the counter
					// lands exactly. Positive example: 45 remaining with a step of 2 (45/20) runs
					// 22 frames of 2, then the last 1 becomes a step of 1.
					if (tempRestUpMetal_ > tempRestUpMetalVal_)
					{
						//１フレームの上昇量を直す
						tempRestUpMetalVal_ = tempRestUpMetal_;
					}
				}
				//ここである程度整えられるので上昇量加算
				tempRestMedalDraw_     += tempRestUpMetalVal_;
				//追加上昇量の残りの加算量を減らす
				tempRestUpMetal_       -= tempRestUpMetalVal_;
			}

			//クリアチェック
			CheckSugorokuNormaClear();

			//双六のフレーム数を更新
			sugorokuFrame_	 = (int)((sugorokuFrame_ + 1) % (int)Int32.MaxValue);
			//人気度＆新製品モード中ならストックのサイコロの目を回す
			DiceStockAllTurn();
			
			//ちよこが動いているなら
			if (zureFrame_ != -1)
			{
				// A zureFrame_ of -1 means no move is in progress. MoveSugoroku sets it to 0, and
				// it counts up here. Once it passes 25, the block below folds zureMasu_ into the
				// scroll sum and lands on square sum/40+1, modulo the board length. Example: from
				// a sum of 0, a roll of 3 adds 120 and lands on square 4.
				zureFrame_++;
			}
	
			// These counters are countdowns that stop at 0. Their lengths are set elsewhere;
			// DoSugorokuJPEvent, for example, sets 8 jump frames, 10 sad frames and 24 frames of
			// plus display.
			if (sugorokuLoopExtendEffect_ > 0)
			{
				//マスがループするのが伸びた時の表示フレーム減らす
				sugorokuLoopExtendEffect_--;
			}
	
			if (tiyokoJumpFrame_ > 0)
			{
				//ちよこの人気度上がった時の表示フレーム減らす
				tiyokoJumpFrame_--;
			}
	
			if (tiyokoSadFrame_ > 0)
			{
				//ちよこの人気度下がった時の表示フレーム減らす
				tiyokoSadFrame_--;
			}
			//人気度上げたときの表示フレームが残っていたら
			if (drawUpJPEffect_ >0)
			{
				//表示フレームを減らす
				drawUpJPEffect_--;
			}
						
			if (showPlusAmountFrame_ > 0)
			{
				//プラス表示用フレーム数を減らす
				showPlusAmountFrame_--;
				// plusAmount is cleared only when its countdown reaches 0 here. DrawSugorokuMap
				// draws the pedestal only while plusAmount is non-zero, so the number disappears
				// after its frames run out.
				if (showPlusAmountFrame_ == 0)
				{
					//ここで表示フレームが経ったので表示を消す。
					plusAmount	 = 0;
				}
			}

			//人気度＆新製品モードに新しく突入したら
			if ( (sugorokuJpPoint_ == 5) && (sugorokuJpPointBefore_ != 5) )
			{
				//開始告知を見せるフレーム数を設定する
				showBeJPMode_	 =  24;
				//残りのサイコロ数を初期化する
				JPDiceRest_	 = 6;
			}
			// Keeping last frame's value makes the block above run only on the frame
			// sugorokuJpPoint_ first becomes 5, not on every frame it stays 5. InitSugorokuJPMode
			// sets it back to 0, so a later rise to 5 starts the mode again.
			sugorokuJpPointBefore_ = sugorokuJpPoint_;
			//人気度＆新製品モードの開始告知が出ているなら
			if (showBeJPMode_ > 0)
			{
				//開始告知の表示フレームを減らす
				showBeJPMode_-- ;
			}

			//残りのスクロール数を動かして表示用の大きさ指定
				int to							= Graph.Easing(0, zureMasu_, 25, zureFrame_, 80);

			//人気度＆新製品モード中なら
			if ( CheckJpModeNowIs() == true )
			{
				//ちよこが移動し終わったら
				if (zureFrame_ > 25)
				{
					//人気度＆新製品モード用のスクロール管理量に残りのマス数を加えて
					zureJPMasuScrollTempSum_     += zureMasu_;
					//残りのマス数はもう０
					zureMasu_				 = 0;
					//移動フレームを停止状態にする
					zureFrame_				 = -1;
					//そして表示する人気度＆新製品モードのマスの表示開始部分
					int now						 = ((int)zureJPMasuScrollTempSum_ / 40) + 1;
					//人気度＆新製品モードのマスの長さの余りを取る
					now							%= sugorokuJPMap_.Length ;
					//そして双六の人気度＆新製品モードの配列からマスを取り出してイベント開始
					DoSugorokuJPEvent( sugorokuJPMap_[now] ) ;
				}
			}
			else
			{
				//ちよこが移動し終わったら
				if (zureFrame_ > 25)
				{
					//スクロール管理量に残りのマス数を加えて
					zureMasuScrollTempSum_     += zureMasu_;
					//残りのマス数はもう０
					zureMasu_				 = 0;
					//移動フレームを停止状態にする
					zureFrame_				 = -1;
					//そして表示する双六のマスの表示開始部分
					int now						 = (int)zureMasuScrollTempSum_ / 40 + 1;
					//すごろくマスの長さの余りを取る
					now							%= sugorokuMap_.Length;
					//そして双六の配列からマスを取り出してイベント開始
					DoSugorokuEvent(  sugorokuMap_[now] , now	);
					//止まったマスの停止フレームを記録しておく
					sugorokuMapRandomStopFrame_[now] =  sugorokuFrame_;
					//次以降に止まる可能性があるマスの砂嵐停止状態を解除するので、
					//添え字を求めておき
					int nowPlus1						 =  now + 1;
					// Example: on a 12-square board, landing at 9 gives the indices 10, 11, 0, 1
					// and so on up to 7 after the modulo below; the landed square keeps the stop
					// frame recorded above.
					int nowPlus2						 =  now + 2;
					int nowPlus3						 =  now + 3;
					int nowPlus4						 =  now + 4;

					int nowPlus5						 =  now + 5;					
					int nowPlus6						 =  now + 6;					
					int nowPlus7						 =  now + 7;		
					int nowPlus8						 =  now + 8;
					int nowPlus9						 =  now + 9;

					int nowPlus10						 =  now + 10;
					
					//実際のマスの長さで割ってそれぞれの値を作成する
					nowPlus1							%=  sugorokuMap_.Length;
					nowPlus2							%=  sugorokuMap_.Length;
					nowPlus3							%=  sugorokuMap_.Length;
					nowPlus4							%=  sugorokuMap_.Length;
					nowPlus5							%=  sugorokuMap_.Length;
					nowPlus6							%=  sugorokuMap_.Length;
					nowPlus7							%=  sugorokuMap_.Length;
					nowPlus8							%=  sugorokuMap_.Length;
					nowPlus9							%=  sugorokuMap_.Length;
					nowPlus10							%= sugorokuMap_.Length;
					
					//次以降に止まる可能性があるマスの砂嵐停止状態を初期化する
					InitRandomStopMasu(nowPlus1);
					InitRandomStopMasu(nowPlus2);
					InitRandomStopMasu(nowPlus3);
					InitRandomStopMasu(nowPlus4);
					InitRandomStopMasu(nowPlus5);
					
					InitRandomStopMasu(nowPlus6);
					InitRandomStopMasu(nowPlus7);
					InitRandomStopMasu(nowPlus8);
					InitRandomStopMasu(nowPlus9);
					InitRandomStopMasu(nowPlus10);
					
				

				}
			}

			//ちよこのフレーム数を経たせる
			tiyokoFrame_      = (int)( (tiyokoFrame_ + 1) % Int32.MaxValue) ;

			//退屈中のフレーム数を過ぎていて、状態が退屈中でないのなら
			if ((tiyokoFrame_ > 200) && (tiyokoState_ != 4))
			{
				// ChangeTiyokoState resets tiyokoFrame_ only on a real change, so tiyokoFrame_
				// counts frames since the last change. After more than 200 of them the state
				// becomes 4. From 4, only a move, sad or jump can replace it, because the last
				// branch leaves 4 alone.
				ChangeTiyokoState(4);
			}
			//移動中なら
			else if (zureFrame_ != -1)
			{
				// After the timeout check, the priority runs moving 1, then sad 3, then jump 2,
				// then normal 0.
				ChangeTiyokoState(1);
			}
			//悲しい表示が出ているなら
			else if (tiyokoSadFrame_ > 0)
			{
				ChangeTiyokoState(3);
			}
			//ジャンプ表示出ているなら
			else if (tiyokoJumpFrame_ > 0)
			{
				ChangeTiyokoState(2);
			}
			//もし退屈中でないなら
			else if (tiyokoState_ != 4)
			{
				//通常の状態にする
				ChangeTiyokoState(0);
			}

			//待ちサイコロを実行する
			ActWaitDice();
			

			//移動中でないなら、スクロール量はゼロ
			if (zureFrame_ == -1 ) 
			{
				// to is the eased offset of the current move from Graph.Easing. With no move it is
				// zeroed, so the total equals the stored sum exactly.
				to							 = 0;
			}

			//人気度＆新製品モード表示ならば
			if ( CheckJpModeNowIs() == true )
			{
				// JP mode and normal mode keep separate totals, so the normal board position stays
				// put while JP mode runs. In normal mode, a drop in the total modulo (board length
				// * 40) means the start was passed. On a 12-square board (480), going from 470 to
				// 490 compares 470 > 10 and calls SugorokuLoopExtend.
				zureJPMasuScrollAll_       = to + zureJPMasuScrollTempSum_;
			}
			//通常のマス表示の場合
			else
			{
				//１つ前のスクロール総量を記録
				beforeZureMasuScrollAll_       = zureMasuScrollAll_;
				//スクロール管理量に出力値を加え、スクロール総量に
				zureMasuScrollAll_       = to + zureMasuScrollTempSum_;

				//１つ前のスクロール総量のマスの長さで割った余りと
				if ( (beforeZureMasuScrollAll_ % (sugorokuMap_.Length * 40))
					//現在のスクロール総量のマスの長さで割った余りを比較して
					> (zureMasuScrollAll_ % (sugorokuMap_.Length * 40)))
				{
					//前の方が余りが大きかったら
					//すごろくのループ数を伸ばす
					SugorokuLoopExtend();
				}
			}
		}

		/// <summary>
		/// 人気度＆新製品モード中にサイコロをターンずつ変える
		/// </summary>
		/// <returns>なし</returns>
		public void DiceStockAllTurn()
		{
			//人気度＆新製品モード中で９フレームごとに
			if ( CheckJpModeNowIs() == true && sugorokuFrame_ % 9 ==  0)
			{
				// In JP mode, every 9th sugorokuFrame_ each queued die face steps up by one and 6
				// wraps to 1, so waiting dice seem to roll. A 0 marks an empty slot and is
				// skipped, so no die appears.
				for (int iLoop = 0; iLoop < diceStock_.Length ; iLoop++)
				{
					if (diceStock_[iLoop] == 0)
					{
						continue;
					}
					diceStock_[iLoop]++ ;
					
					if (diceStock_[iLoop]  >  6)
					{
						diceStock_[iLoop] = 1;
					}
				}
			}
		}

		/// <summary>
		/// すごろくを描画する
		/// </summary>
		/// <param name="g"></param>
		/// <returns>なし</returns>
		///
		public void DrawSugorokuMap(Graphics g)
		{
				
			// Drawing happens only while the sugoroku is on, outside the main menu and reform
			// mode, with this form on top, and either with no shelf selected or with the shelf
			// animation running in real time.
			if (CheckNowSugorokuIs() == false)
			{
				return;
			}

			//メインメニュー画面なら
			if (mainMenuOn_ == true)
			{
				//出力せず戻す
				return;
			}

			//リフォーム画面で改造してるなら
			if (nowReformMode_ == true)
			{
				//表示しない
				return;
			}
		
			//最前面のフォームでないなら
			if (formMan_.GetTopForm()!= this)  
			{
				//描画を中断する
				return;
			}

			//棚を選んでいないか
			// 選んでいても棚表示のアニメーション中（リアルタイム動作中）だったら
			if (!((selectChelfFlag_ == true) && (selectChelfRealTime_ != true)))
			{
				//現在の原点を獲得して
				int recOriginX						 = g.GetOriginX();
				// The origin is saved here and restored at the end, because everything below is
				// drawn relative to a new origin at (0, ty).
				int recOriginY						 = g.GetOriginY();
			
				//ポップアップの分スライドさせる
				int py								 = 0;
				//ポップアップが動いているかもしれないので

				if ( apdat_.popupBuffer_.Size() > 0 )
				{
					//表示開始するポップアップ画面の高さを取得する
					popY							 = ( (main.AppData.Popup)apdat_.popupBuffer_.ElementAt(0) ).y_;
		
					//次の高さを先取りして記録しておく
					newPopY							 = popY;

					// popY, newPopY and oldPopY are fields kept between frames. popY is the first
					// queued popup's y_ plus 2, capped at 0. With more than one popup queued and
					// oldPopY still at -20, it is held at -20.
					popY							+= 2;
					if (popY > 0)
					{
						popY						 = 0;
					}				
					//前の高さが初期位置で、ポップアップのバッファーに２つ以上あるなら
					if ( ( oldPopY == -20 )	
						&& (apdat_.popupBuffer_.Size() > 1 ) )
					{
						//元の高さに位置を戻す
						newPopY							 = -20;
						popY							 = -20;
					}
					// py shifts the whole board with the popup: ty = game height - 119 + py.
					// Example: a game height of 400 with popY -20 puts the origin's y at 261.
					py 									= popY ;
					//ポップアップ用に前の高さを記録しておく
					oldPopY 							= popY;

				}
				
				
				//ポップアップの分、リアルタイムの文字も動かしておく
				int ty							 = (int)view_.GetGameHeight() - 53 - 18 + (int)py - 48;

				//原点も移動して
				g.SetOrigin(0, ty);
				
				int back						 = 0;

				//人気度＆新製品モード描画中なら
				if ( CheckJpModeNowIs() == true)
				{
					// In JP mode the background frame alternates between 1 and 2 every 8 frames of
					// frame_; otherwise it is 0.
					back						 = (1 +  ( ((int)frame_ / 8 ) % 2 ) );
				}
				main.AppData.resCom_.DrawSeb(g, 0	 , 18, 304 , back);

				//今から求められる枠の場所
				int be							 = (int)zureMasuScrollAll_ / 40;

				//人気度＆新製品モード描画中なら
				if ( CheckJpModeNowIs() == true)
				{
					//be(行き先の値）の扱いと位置を変更する
					be							 = (int)( (int)zureJPMasuScrollAll_ / 40) ;				
				}

				DrawJpEffect(g);
				
				//描画する範囲の最後の枠
				int en							= be + 2 + 4;

				// beRem is the pixel offset within the current square, 0 to 39 for a non-negative
				// total, and it slides every square left as the total grows.
				int beRem						= 0;

				//人気度＆新製品モード描画中なら
				if ( CheckJpModeNowIs() == true)
				{
					//次の枠にまたいだとき用に表示開始場所を少しずらしておくように
					beRem						= zureJPMasuScrollAll_ % 40;
				}
				//通常の場合
				else
				{
					//次の枠にまたいだとき用に表示開始場所を少しずらしておくように
					beRem						= zureMasuScrollAll_ % 40;
				}
				//ありえないけど、マイナスの場合
				if (be < 0)
				{
					//０に補正する
					be							= 0;
				}
				int despHeight					 = 50;

				int iRemSum						 =  -1;
				
				// Nine squares, be-1 through be+7, are drawn 40 pixels apart. The offsets add up
				// to x = iRemSum*40 + 17 - beRem, so with beRem 10 they start at x -33, then 7, 47
				// and so on. When be is 0, be-1 is -1, which DrawSugorokuMasu maps to the last
				// square.
				for (int iLoop = be - 1 ; iLoop <= be + 4 +  3  ; iLoop++)
				{
					DrawSugorokuMasu(g , iRemSum * 40  - 30 - beRem  + 9 + 18 + 9  + 4 + 7 , despHeight + 2 , iLoop);
	
					iRemSum++;
				}
				
				int xx								 = 67;

				// With despHeight 50 this is 19, so the character sits at (67, 19) relative to the
				// shifted origin.
				int yy								 = despHeight + 2 - 32 + 3 - 4 ;
					
				//状態が移動中なら
				if (tiyokoState_ == 1)
				{
					// Each pose animates from tiyokoFrame_, which restarts at 0 on every state
					// change. Moving cycles 8 frames, changing every 2. Jump cycles 8, one per
					// frame. Normal alternates 2 frames every 10. Sad is fixed. Bored runs 60
					// frames, changing every 3.
					main.AppData.resCom_.DrawSeb(g , xx  , yy , 307 , (int)tiyokoFrame_ / 2 % 8);
				}
				//状態がジャンプなら
				else if (tiyokoState_ == 2)
				{
					main.AppData.resCom_.DrawSeb(g , xx  , yy , 306 , (int)tiyokoFrame_  % 8);
				}
				//状態が止まってる場合なら
				else if( tiyokoState_ == 0)
				{
					main.AppData.resCom_.DrawSeb(g , xx  , yy , 305 , (int)tiyokoFrame_  /10  % 2);
				}
				//状態が下がった時なら
				else if ( tiyokoState_ == 3)
				{
					main.AppData.resCom_.DrawSeb(g, xx , yy , 308 , 1);
				}
				//状態が退屈中なら
				else if ( tiyokoState_ == 4 )
				{
					int de							 = ( (int)(tiyokoFrame_ / 3 )) % 60;
					//退屈中を描画する
					main.AppData.resCom_.DrawSeb(g, xx , yy , 310 , de);
				}

				//人気度＆新製品モードの終了までのサイコロの残り個数を表示する
				DrawJPRest(g);

				//プラスマイナス数値が０でないなら
				if ( plusAmount != 0 )
				{
					// sd and sdd are a shared x and y shift applied to both the pedestal and the
					// number.
					int sd						 = 14;
					
					int sdd						 = -6;

					int ad2Size					 = 0;
					
					//プラスマイナスの桁数が４桁以上なら
					if ( (plusAmount >= 1000) || (plusAmount <= -1000) )
					{
						// With four or more digits, positive or negative, the wide pedestal is
						// used and the number moves 3 pixels left.
						ad2Size					 = -3;
						//４桁用の台座を描画する
						main.AppData.resCom_.DrawSeb(g, 80 + sd , 39  + sdd  , 333 , 1);
					}
					else
					{
						//通常の台座を描画する
						main.AppData.resCom_.DrawSeb(g, 80 + sd , 39 + sdd , 333 , 0);
					}

					//プラスなら
					if (plusAmount > 0)
					{
						//"＋"を出力
						apdat_.DrawNumImage(g, 331, plusAmount, 105 + sd + ad2Size , 42 +  sdd ,2 );
					}
					else
					{
						//"－"を出力
						apdat_.DrawNumImage(g, 330 , plusAmount, 105  + sd + ad2Size , 42  +  sdd ,2 );
					}
				}

				//今回サイコロの目が出ていた場合
				if (thisTurnSaikoro_ > 0)
				{
					//人気度＆新製品モード中なら
					if ( CheckJpModeNowIs() == true )
					{
						// A face of 1 to 6 becomes image index 0 to 5; JP mode draws from a
						// different image set. DoSugorokuJPEvent sets the face to 0, which hides
						// it.
						apdat_.DrawNumImage(g, 335, thisTurnSaikoro_ - 1, 100, 35, 2);
					}
					else
					{
						//表示する
						apdat_.DrawNumImage(g, 302, thisTurnSaikoro_ - 1, 100, 35, 2);
					}
				}

				//双六のマスがループするのが伸びた時の表示フレーム数が０より大きいなら
				if (sugorokuLoopExtendEffect_ > 0)
				{
					int fx						= 64;
					int fy						= 18;

					// The loop count is shown as nowSugorokuLoop_ + 1. The image and the number
					// shift 5 pixels right for two digits and 10 for three or more.
					int su						 = nowSugorokuLoop_ + 1;
					int sus						 = 0;
					//２桁以上は
					if (su >= 10)
					{
						sus						 = 5 * 1 ;
					}
					//3桁以上は
					if (su >= 100)
					{
						sus						 = 5 * 2 ;
					}
					
					//双六のマスがループ数が伸びる画像表示
					main.AppData.resCom_.DrawSeb(g, fx + 9 + sus, fy, 346);

					//すごろくのループ数が伸びる数値を出力する
					apdat_.DrawNumImage(g, 168, su , fx + 9 + sus, fy, 4);

					if ( (main.AppData.WeeklyBonusNow(2) == true) && (nowSugorokuLoop_ == 2))
					{
						main.AppData.resCom_.DrawSeb(g, fx + 9 + sus -9 -9 , fy - 12, 358, 3);
					}
				}
				//ポイントの演出を描画する
				DrawTrendPointEffect(g);

				//すごろくをクリアしているなら
				if (CheckSugorokuClear() == true)
				{
					//矢印を表示する
					main.AppData.resCom_.DrawSeb( g, 84, 20 + (int)((sugorokuFrame_ / 10) % 2) + 8, 311);
				}
				//待ちサイコロを描画
				DrawWaitDice(g);


				//双六開始のリアルタイム動作中ならば
				if (sugorokuStartRealtime_ == true)
				{
					//すごろくのゲージとポイントを描画する
					DrawSugorokuHpAndPoint(g);
				}

				//人気度＆新製品モードのゲージを描画する
				DrawSugorokuJpGauge(g);
				
				//人気度＆新製品モード用の人気度UP演出を描画する
				DrawEffectJPUp(g);

				//人気度＆新製品モード開始告知表示中なら
				if (showBeJPMode_ > 0)
				{
					//開始告知描画
					main.AppData.resCom_.DrawSeb(g, 91, 35 , 338 , (int)showBeJPMode_ / 2 % 4);
				}
				//座標を戻して
				g.SetOrigin(recOriginX, recOriginY);

			}
		}

		/// <summary>
		/// ちよこの状態を変更する
		/// </summary>
		/// <param name="state"></param>
		/// <returns>なし</returns>
		///
		public void  ChangeTiyokoState(int state)
		{
			//前と同じ状態ならば
			if (tiyokoState_ == state)
			{
				//実行しない
				return;
			}
			//フレーム数を０にする
			tiyokoFrame_     = 0;
			// Because the frame count resets only on a real change, calling this every frame with
			// the same state keeps the animation running. It also lets UpdateSugoroku's 200-frame
			// bored timer measure the time since the last change.
			tiyokoState_	= state; 
		}

		/// <summary>
		/// すごろくのマスを描画する
		/// </summary>
		/// <param name="g"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="masutemp"></param>

		/// <returns>なし</returns>		 
		///
		public void DrawSugorokuMasu(Graphics g, int x, int y , int masutemp)
		{
			//マスを計算する
			int masu						 = 0;
			
			// masutemp can fall before the start or past the end of the board. A negative value
			// gets the board length added, then the index is reduced modulo the length, so be+7
			// beyond the last square wraps to the start.
			masu							 = masutemp;
		
			//もしトップなら
			if (masutemp < 0)
			{
				// Negative indices count back from the end: -1 on a 12-square board gives 11.
				masu						 = sugorokuMap_.Length + masutemp;
			}

			//すごろく用の配列に入っているマスの長さで余りをとって
			int type					 = masu % sugorokuMap_.Length ;
		
			//タイプに従ってマスを書き込む
			int tmasu					 = sugorokuMap_[type];

			// A -1 in these three means the square is not stopped. A stopped square's frame,
			// colour and kind come from the three arrays, which InitRandomStopMasu resets
			// together.
			int fprmMasu				 = -1;
			int fprmColor				 = -1;
			int kindIncRem				 = -1;

			//砂嵐が停止しているマスなら
			if ( sugorokuMapRandomStopFrame_[ type ] != -1)	
			{
				//停止したフレーム数を取得
				fprmMasu				 = sugorokuMapRandomStopFrame_[type];
				//停止しているマスは色等も決まっているのでここで代入
				fprmColor				 = sugorokuMapRandomStopColor_[ type ];
				kindIncRem				 = sugorokuMapRandomStopKind_[type];


			}
			//はてなマスの効果が有効なら
			if ( sugorokuHatenaAllRandomMag_ == true )
			{
				//倍率はてなマスとして処理する
				tmasu					 = 18 ;
			}
			else if ( sugorokuHatenaAllRandomPlus_ == true )
			{
				//プラスはてなマスとして処理する
				tmasu					 = 15 ;
			}
			else if ( sugorokuHatenaAllRandomMinus_ == true )
			{
				//マイナスはてなマスとして処理する
				tmasu					 = 17 ;
			}
			else if ( sugorokuHatenaAllRandomPlusMinus1_ == true )
			{
				//差が１０パー幅のはてなマスとして処理する
				tmasu					 = 19 ;
			}
			else if ( sugorokuHatenaAllRandomPlusMinus2_ == true )
			{
				//差が２０パー幅のはてなマスとして処理する
				tmasu					 = 20 ;
			}
			else if ( sugorokuHatenaAllRandomJP_ == true )
			{
				//人気度＆新製品モードはてなマスとして処理する
				tmasu					 = 30;
			}

			//砂嵐停止中のマスなら
			if ( fprmMasu != -1 )
			{
				//停止時の色で背景を描画する
				main.AppData.resCom_.DrawSeb(g, x, y, 303, fprmColor);
			}
			// rr is the frame of sprite 303 for the square's type. Any active all-random flag
			// above replaces the type for every square, with the first flag set winning. Types not
			// listed keep frame 0.
			int rr = 0;
			switch ( tmasu )
			{
				//pプラスマスで
				case 10:
				case 18:
				rr = 0;
				break;

				//昇進に関する枠で
				case 4:
				case 5:
				case 6:
				case 14:
				case 15:
				rr = 1;
				break;

				//文化に関する枠で
				case 7:
				case 8:
				case 9:
				case 16:
				case 17:
				rr = 2;
				break;

				//てんこんに関する枠で
				case 1:
				case 2:
				case 3:
				rr = 3;
				break;

				//スタートで
				case 0:
				rr = 4;
				break;
			
				//店員雇用...
				case 12:
				case 13:
				//砂嵐停止中なら
				if (fprmMasu != -1)
				{
					// A stopped square takes its recorded colour. A square that is not stopped
					// alternates between frames 5 and 2 every 4 frames of sugorokuFrame_.
					if ( (int)fprmMasu / 4 % 2 == 0)
					{
						//停止時の色にする
						rr = ( fprmColor ) ;
					}
					else
					{
						rr = ( fprmColor );
					}
				}
				else
				{
					//フレーム数ごとに色を切り替える
					if ( (int)sugorokuFrame_ /4 % 2 == 0)
					{
						rr = ( 5 );
					}
					else
					{
						rr = ( 2 );
					}
				}
				break;

				//上下幅のはてなマス
				case 19:
				case 20:
					//砂嵐停止中なら
					if (fprmMasu != -1)
					{
						// Same pattern as the case above, with a 12-frame period and frames 1 and
						// 2.
						if ( (int)fprmMasu / 12 % 2 == 0)
						{
							//停止時の色にする
							rr = ( fprmColor ) ;
						}
						else
						{
							rr =( fprmColor );
						}
					}
					else
					{
						//フレーム数ごとに色を切り替える
						if ( (int)sugorokuFrame_ /12 % 2 == 0)
						{
							rr = ( 1 );
						}
						else
						{
							rr =( 2 );
						}
					}
					break;

				//コンコアで
				case 21:
				case 22:
				rr = 6;
				break;

				//人気度＆新製品モードの演出用
				case 30:
				rr = 6;
				break;

				//マイナスマスなら
				case 11:
				rr = 4;
				break;
			}
			
			// Set when a JP square has already been taken, so that its info is not drawn.
			bool jpNoDrawFlag                = false;

			//人気度＆新製品モード描画中なら
			if ( CheckJpModeNowIs() == true )
			{
				// In JP mode rr first cycles from 8 to 11 every 4 frames of frame_. frame_ -
				// (frame_/FLAG_ADD_CONCOUR_11)*FLAG_ADD_CONCOUR_11 is the remainder of frame_ by
				// that constant. When that remainder is a multiple of one of the other constants,
				// rr becomes 12 to 15, with later checks winning. A remainder of 0 matches all of
				// them and gives 15.
				rr                           = 8 + (int)(frame_ / 4 % 4 );
				if ((frame_-(int)(frame_/FLAG_ADD_CONCOUR_11)*FLAG_ADD_CONCOUR_11) % FLAG_FIRST_GATYA_RANKUP == 0)
				{
					rr = 12;
				}
				if ((frame_-(int)(frame_/FLAG_ADD_CONCOUR_11)*FLAG_ADD_CONCOUR_11) % FLAG_ADD_CONCOUR_8 == 0)
				{
					rr = 13;
				}
				if ((frame_-(int)(frame_/FLAG_ADD_CONCOUR_11)*FLAG_ADD_CONCOUR_11) % FLAG_ADD_CONCOUR_9 == 0)
				{
					rr = 14;
				}
				if ((frame_-(int)(frame_/FLAG_ADD_CONCOUR_11)*FLAG_ADD_CONCOUR_11) % FLAG_ADD_CONCOUR_10 == 0)
				{
					rr = 15;
				}

				
				
				//もしトップなら
				if (masutemp < 0)
				{
					// The JP map may differ in length from the normal map, so a negative index is
					// recomputed against sugorokuJPMap_.
					masu						 = sugorokuJPMap_.Length + masutemp;
				}

				//人気度＆新製品モード用のマスの配列を基に余りをとって
				type						 = masu % sugorokuJPMap_.Length ;
		
				//タイプに従ってマスを書き込む
				tmasu						 = sugorokuJPMap_[type];

				//人気度＆新製品モードのマスの添え字
				int indexJP					 = 0;

				//見てるのが
				if ( tmasu == 24 )
				{
					// Types 24 to 29 map to slots 0 to 5 of sugorokuJPMapSafe_; any other type
					// stays at slot 0.
					indexJP					= 0;
				}
				//見てるのが
				if ( tmasu == 25 )
				{
					indexJP					= 1;
				}
				//見てるのが
				if ( tmasu == 26 )
				{
					indexJP					= 2;
				}
				//見てるのが
				if ( tmasu == 27 )
				{
					indexJP					= 3;
				}
				//見てるのが
				if ( tmasu == 28 )
				{
					indexJP					= 4;
				}
				//見てるのが
				if ( tmasu == 29 )
				{
					indexJP					= 5;
				}


				// A false slot means DoSugorokuJPEvent has already paid out this square, so it
				// shows frame 7 and no info.
				if (sugorokuJPMapSafe_[indexJP] != true)
				{
					//指定画像にする
					rr						 = 7;
					jpNoDrawFlag			 = true;
				}

				// In JP mode the square is always drawn with rr. Outside JP mode the frame is
				// drawn only for squares that are not stopped; a stopped square's background was
				// already drawn in its stopped colour.
				main.AppData.resCom_.DrawSeb(g, x, y, 303, rr);
			}
			else if (fprmMasu == -1)
			{
				//画像表示
				main.AppData.resCom_.DrawSeb(g, x, y, 303, rr);
			}
			

			// A stopped square with a recorded kind shows that kind's info instead of its current
			// type; the stop frame is passed on as well.
			if ( CheckJpModeNowIs() == true)
			{
				if (jpNoDrawFlag	== false)
				{
					//人気度＆新製品モードのマスの情報を描画する
					DrawMasuJPInfo(g, tmasu, x + 19 , y + 2);
				}
			}
			else if (kindIncRem != -1)
			{
				//数字表示
				DrawMasuInfo(g, kindIncRem, x + 19 , y + 2 , fprmMasu);
			}
			else
			{
				//マスの情報を描画する
				DrawMasuInfo(g, tmasu, x + 19 , y + 2 , fprmMasu);
			}	
		}
		
		/// <summary>
		/// すごろくを進める
		/// </summary>
		/// <param name="masu">マス数</param>
		/// <returns>なし</returns>		
		/// 
		public static void  MoveSugoroku(int masu)
		{
			//すごろくフェイズでないなら
			if (sugorokuNow_ != true)
			{
				//抜ける
				return;
			}
			//もうクリアしているなら
			if (CheckSugorokuClear() == true)
			{
				//ちよこを動かさない
				return;
			}
			//マス進める
			nowSugorokuMasu_	+=  masu;
			// nowSugorokuMasu_ wraps with the board length. The visible move runs separately
			// through zureMasu_ at 40 pixels per square, so a roll of 4 scrolls 160 pixels.
			// UpdateSugoroku lands once zureFrame_ passes 25.
			nowSugorokuMasu_	%= sugorokuMap_.Length;
			//今回のターンのサイコロの目を記録
			thisTurnSaikoro_	 = masu;
			//移動フレームを変更
			zureFrame_		 = 0;
			//移動量更新
			zureMasu_		 = 40 * masu;
		}

		/// <summary>
		/// 演出用の人気度＆新製品モード用の人気度UP演出を描画する
		/// </summary>
		/// <returns>なし</returns>
		///
		public static void  DrawEffectJPUp(Graphics g)
		{
			//演出フレーム数が範囲内なら
			if (drawUpJPEffect_ > 0 && drawUpJPEffect_ <= 9)
			{
				// drawUpJPEffect_ counts down once per UpdateSugoroku frame, so values 9 to 7 show
				// frame 0, 6 to 4 frame 2 and 3 to 1 frame 4, three frames each. Values above 9
				// draw nothing.
				int yoji					 = 0;
				switch (drawUpJPEffect_)
				{
					case 9:
					yoji					 = 0;
					break;

					case 8:
					yoji					 = 0;
					break;

					case 7:
					yoji					 = 0;
					break;

					case 6:
					yoji					 = 2;
					break;
        
					case 5:
					yoji					 = 2;
					break;

					case 4:
					yoji					 = 2;
					break;

					case 3:
					yoji					 = 4;
					break;

					case 2:
					yoji					 = 4;
					break;

					case 1:
					yoji					 = 4;
					break;
				}
				//双六上の演出画像を置く
				main.AppData.resEffect_.DrawSeb(g, 58 , 50  , 10 , yoji);
			}
		}

		/// <summary>
		/// 待ちサイコロを待たせて、またはそのとおり実行するメソッド
		/// </summary>
		/// <returns>なし</returns>
		///
		public static void  ActWaitDice()
		{
			//遅延が設定されたまんまなら
			if (actWaitDiceCount_ > 0)
			{
				//遅延を引く
				actWaitDiceCount_--;			
			}
			//遅延数がないなら
			if (actWaitDiceCount_ == 0)
			{
				//ストックのサイコロを探す
				for (int iLoop = 0 ; iLoop <  diceStock_.Length ; iLoop++)
				{
					//このストック部分がサイコロならば
					if (diceStock_[iLoop] != 0)
					{
						//人気度＆新製品モード実行中なら
						if (JPDiceRest_ > 0)
						{
							//人気度＆新製品モードの残りサイコロ数を減らす
							JPDiceRest_--;	
						}
						//サイコロの目だけ進める
						MoveSugoroku(diceStock_[iLoop]);

						//使ったサイコロを消してストックを詰める
						diceStock_[iLoop] = 0;
						// A die is released only on a call where the delay is 0 after the
						// decrement. JPDiceRest_ drops even if MoveSugoroku then ignores the die.
						// The used slot is cleared and every slot shifts one place left, dropping
						// slot 0. With the die taken from slot 0, [3,5,2,0] becomes [5,2,0,0].
						for (int jLoop = 0 ; jLoop < diceStock_.Length - 1 ; jLoop++)
						{
							diceStock_[jLoop]	 = diceStock_[jLoop+1] ;
						}
						//最後のストックに０を置く
						diceStock_[diceStock_.Length - 1]	 = 0;
					
						// The next die waits FLAG_SET_OKASHI frames. In JP mode, while JP dice
						// remain, it waits 30 plus main.AppData.Random(30) frames more. The break
						// releases at most one die per call.
						actWaitDiceCount_	 = FLAG_SET_OKASHI;

						//人気度＆新製品モード中なら
						if ( CheckJpModeNowIs() == true)
						{
							//残りのサイコロがある場合で
							if (JPDiceRest_ > 0)
							{
								//遅延を追加する
								actWaitDiceCount_	+= 30 + (int)main.AppData.Random(30);
							}
						}
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// 砂嵐状態を停止させるマスを初期化する
		/// </summary>
		/// <param name="masu">停止させるマスの添え字</param>
		/// <returns>なし</returns>
		/// 
		public static void InitRandomStopMasu(int masu)
		{
			// Every index passed in from UpdateSugoroku has already been reduced modulo the board
			// length.
			sugorokuMapRandomStopFrame_[masu] = -1;
			sugorokuMapRandomStopColor_[masu] = -1;
			sugorokuMapRandomStopKind_[masu]  = -1;
		}

		/// <summary>
		/// すごろくを進めるキャパシティがあれば追加する
		/// </summary>
		/// <param name="masu">マス数を表す整数値</param>
		/// <returns>なし</returns>
		/// 
		public static void  AddSugorokuDiceStock(int masu)
		{
			//すごろく実行中でないならば
			if (sugorokuNow_ != true)
			{
				//抜ける
				return;
			}
			//サイコロストックを回して、キャパシティを探す
			for (int iLoop = 0; iLoop < diceStock_.Length; iLoop++)
			{
				//ストックに空きがないならば次へ
				if ( diceStock_[iLoop] != 0)
				{
					continue;
				}

				// The die goes into the first empty slot; if every slot is full, it is dropped. A
				// value of 0 would be indistinguishable from an empty slot.
				diceStock_[iLoop] = masu;
				break;
			}					
		}

		/// <summary>
		/// 待っているサイコロを描画する
		/// </summary>
		/// <param name="g"></param>
		/// <returns>なし</returns>		
		/// 
		public static void DrawWaitDice(Graphics g)
		{
			
			//土台
			main.AppData.resCom_.DrawSeb(g, 0 , 35,  327 );
			//サイコロストックを回して、
			for ( int iLoop = 0; iLoop < diceStock_.Length ; iLoop++)
			{
				//値があるなら
				if (diceStock_[iLoop] != 0)
				{
					// Queued dice are drawn 13 pixels apart from x 158, using the face value minus
					// 1 as the image index, with the JP image set in JP mode.
					if ( CheckJpModeNowIs() == true )
					{
						//数値を表示
						apdat_.DrawNumImage(g , 335 , diceStock_[ iLoop ] - 1 , 158 + 13 * iLoop , 35 , 1);
					}		
					else
					{
						//数値を表示
						apdat_.DrawNumImage(g , 302 , diceStock_[ iLoop ] - 1 , 158 + 13 * iLoop , 35 , 1);
					}
				}
			}
		}
			
		/// <summary>
		/// すごろくの人気度＆新製品モードの機能を初期化する
		/// </summary>
		/// <returns>なし</returns>
		public static void InitSugorokuJPMode()
		{
			// Clearing every taken flag makes GetSugorokuJPAchieveAmount return 0 again. Setting
			// sugorokuJpPoint_ to 0 lets UpdateSugoroku detect a later rise to 5.
			for (int iLoop = 0; iLoop < sugorokuJPMapSafe_.Length ; iLoop++)
			{
				//エフェクトを演出可能にする
				sugorokuJPMapSafe_[iLoop]	 =true;
			}
			//人気度＆新製品モード用のスクロール管理量を０にする
			zureJPMasuScrollTempSum_	 = 0;
			//人気度＆新製品モード中のスクロール総数を０にする
			zureJPMasuScrollAll_	 = 0;
			sugorokuJpPoint_	 = 0;
			//人気度＆新製品モード終了までのサイコロの残り個数を０にする
			JPDiceRest_	 = 0;
		}
	
		/// <summary>
		/// 人気度＆新製品モードのマスを踏んだ時のイベント
		/// </summary>
		/// <param name="tempMasu">マスの種類</param>
		/// 
		/// <returns>なし</returns>		
		public void DoSugorokuJPEvent(int tempMasu) 
		{
			//すごろく中ではないなら
			if (sugorokuNow_ != true )
			{
				//処理しない
				return ;
			}
			//今回のサイコロの目を０にする
			thisTurnSaikoro_	 = 0 ; 
		
			//達成数に応じて加算量を決める
			int addMasuPoint						 =  0 ;

			// The reward depends on how many squares were taken before this landing: 0 gives 50, 1
			// gives 100, 2 gives 200, 3 gives 300, 4 gives 500 and 5 gives 9999. Any other count
			// gives 0. Example: with two squares already taken, a new one adds 200.
			switch(GetSugorokuJPAchieveAmount())
			{
				//達成数が0なら
				case 0:
					addMasuPoint = 50;
					break;

				//達成数が1つなら
				case 1:
					addMasuPoint = 100;
					break;
			
			    //達成数が2つなら
				case 2:
					addMasuPoint = 200;
					break;

				//達成数が3つなら
				case 3:
					addMasuPoint = 300;
					break;

				//達成数が4つなら
				case 4:
					addMasuPoint = 500;
					break;
				//達成数が5つなら
				case 5:
					addMasuPoint = 9999;
					break;
			}
			//加算前のポイントを記録
			int temp			 = tiyokoHavePoint_;

			//止まったマスの種類を記録しておく
			int gotMasu			 = tempMasu;
			

			//止まったマスにて処理を変える
			switch (gotMasu)
			{
				// Each of types 24 to 29 pays out once: its slot goes false, so later landings
				// there add nothing and plusAmount is 0. The mode resets at the end once
				// JPDiceRest_, which ActWaitDice lowers per released die, reaches 0.
				case 24:

					//すでに取っていたら
					if (sugorokuJPMapSafe_[0] != true )
					{
						//処理しない
						break;
					}
					else
					{
						//取得済みにする
						sugorokuJPMapSafe_[0] = false	;
						//人気度＆新製品モードのエフェクトを演出する
						BurstTrendPointEffectJPMode(addMasuPoint);
						//人気度を加算する
						tiyokoHavePoint_ += addMasuPoint;
					}
					break;

				case 25:

                    //すでに取っていたら
					if (sugorokuJPMapSafe_[1] != true )
					{
						//処理しない
						break;
					}
					else
					{
						//取得済みにする
						sugorokuJPMapSafe_[1] = false	;
						//人気度＆新製品モードのエフェクトを演出する
						BurstTrendPointEffectJPMode(addMasuPoint);
						//人気度を加算する
						tiyokoHavePoint_ += addMasuPoint;
					}
					break;

				case 26:

					//すでに取っていたら
					if (sugorokuJPMapSafe_[2] != true )
					{
						//処理しない
						break;
					}
					else
					{
						//取得済みにする
						sugorokuJPMapSafe_[2] = false	;
						//人気度＆新製品モードのエフェクトを演出する
						BurstTrendPointEffectJPMode(addMasuPoint);
						//人気度を加算する
						tiyokoHavePoint_ += addMasuPoint;
					}
					break;
				case 27:
					//すでに取っていたら
					if (sugorokuJPMapSafe_[3] != true )
					{
						//処理しない
						break;
					}
					else
					{
						//取得済みにする
						sugorokuJPMapSafe_[3] = false	;
						//人気度＆新製品モードのエフェクトを演出する
						BurstTrendPointEffectJPMode(addMasuPoint);
						//人気度を加算する
						tiyokoHavePoint_ += addMasuPoint;
					}
					break;
				case 28:
					//すでに取っていたら
					if (sugorokuJPMapSafe_[4] != true )
					{
						//処理しない
						break;
					}
					else
					{
						//取得済みにする
						sugorokuJPMapSafe_[4] = false	;
						//人気度＆新製品モードのエフェクトを演出する
						BurstTrendPointEffectJPMode(addMasuPoint);
						//人気度を加算する
						tiyokoHavePoint_ += addMasuPoint;
					}
					break;
				case 29:
					//すでに取っていたら
					if (sugorokuJPMapSafe_[5] != true )
					{
						//処理しない
						break;
					}
					else
					{
						//取得済みにする
						sugorokuJPMapSafe_[5] = false	;
						//人気度＆新製品モードのエフェクトを演出する
						BurstTrendPointEffectJPMode(addMasuPoint);
						//人気度を加算する
						tiyokoHavePoint_ += addMasuPoint;
					}
					break;
			}

			//演出用のプラスポイントを置く
			plusAmount							 = tiyokoHavePoint_ - temp;
			//表示用のフレーム数をいれて
			showPlusAmountFrame_				 = 24;

			//数値がプラスなら
			if (plusAmount > 0)
			{
				// The burst size is capped at 100, but the full plusAmount still goes into
				// tempRestUpMetal_ below. There the per-frame step is the remaining amount divided
				// by 20, at least 1 in either direction: 200 steps 10 a frame for 20 frames, and
				// 15 steps 1 a frame for 15 frames.
				int te							 = plusAmount;

				//表示量が上限を超えていたら
				if (te > 100)
				{
					te							 = 100;
				}
				//上がった時の演出を出す
				BurstTrendPointEffect(te);

				//ジャンプ表示として見せるよう変数を置いておく
				tiyokoJumpFrame_				 = 8; 
			}
			//減ったなら
			else if (plusAmount < 0)
			{
				//悲しい表示として見せるよう変数を置いておく
				tiyokoSadFrame_					 = 10;				
			}	
						
			//追加レアメタルの残りに加える
			tempRestUpMetal_				+= plusAmount;

			//２０フレームで加算し終わるように１フレームの加算量を決める
			tempRestUpMetalVal_			 = tempRestUpMetal_ / 20;

			//加算量が０になってしまう場合
			if ( (tempRestUpMetal_ != 0) && ( tempRestUpMetalVal_ == 0) )
			{
				//残りがプラスなら
				if (tempRestUpMetal_ > 0)
				{
					//１ずつ増やす
					tempRestUpMetalVal_ = 1;
				}
				//残りがマイナスなら
				else if (tempRestUpMetal_ < 0)
				{
					//１ずつ減らす
					tempRestUpMetalVal_ = -1;
				}
			}
			
			//人気度＆新製品モード専用のサイコロの残りがなければ
			if (JPDiceRest_ == 0)
			{
				//人気度＆新製品モードを初期化する
				InitSugorokuJPMode();
			}

		}

		/// <summary>
		/// 達成量を数える
		/// </summary>

		/// <returns>達成数</returns>
		public static int  GetSugorokuJPAchieveAmount() 
		{
			//達成数を０にする
			int now								 = 0 ;

			//全てのマスについて計算
			for (int iLoop = 0 ; iLoop < sugorokuJPMapSafe_.Length ; iLoop++)
			{
				//このフラグがfalseならば
				if (sugorokuJPMapSafe_[iLoop] == false)
				{
					//達成数を増やす
					now++;
				}		
			}
			//達成数を返す
			return now;
		}
		
		/// <summary>
		/// プラスマスの上昇量データセット１番を返す
		/// </summary>
		/// <returns>上昇量</returns>
		public static int  GetSugorokuPlusAmount1() 
		{
			//上昇量に初期値を入れて、
			int now								 = 0;
			
			//ループ回数プラス１する
			now									 = nowSugorokuLoop_ + 1;

			//上昇量は最高999にする
			if (now > 999)
			{
				// Plus and minus amounts scale with nowSugorokuLoop_ + 1 at rates of 1, 5 and 10,
				// each capped at 999. On loop 2 they are 3, 15 and 30.
				now								 =  999 ;
			}

			//上昇量を返す
			return now;
		}
		/// <summary>
		/// プラスマスの上昇量データセット２番を返す
		/// </summary>
		/// <returns>上昇量</returns>
		public static int   GetSugorokuPlusAmount2() 
		{
			//上昇量に初期値を入れて、
			int now								 = 0;
					
			//ループ回数に５をかけて
			now									 =5 * (nowSugorokuLoop_ + 1);

			//上昇量は最高999にする
			if (now > 999)
			{
				// Rate 5 reaches the cap from loop 199, where 5*200 = 1000 is cut to 999.
				now								 =  999 ;
			}

			//上昇量を返す
			return now;
		}
		/// <summary>
		/// プラスマスの上昇量データセット３番を返す
		/// </summary>

		/// <returns>上昇量</returns>
		public static int  GetSugorokuPlusAmount3() 
		{
			//上昇量に初期値を入れて、
			int now								 = 0;

			//ループ回数に１０をかけて
			now									 =10 * (nowSugorokuLoop_ + 1);

			//上昇量は最高999にする
			if (now > 999)
			{
				// Rate 10 reaches the cap from loop 99, where 10*100 = 1000 is cut to 999.
				now								 =  999 ;
			}

			//上昇量を返す
			return now;
		}
		/// <summary>
		/// マイナスマスの減少量データセット１番を返す
		/// </summary>
		/// <returns>減少量</returns>
		public static int   GetSugorokuMinusAmount1() 
		{
			//減少量に初期値０を入れておく
			int now								 = 0;

			//ループ回数をプラス１する
			now									 = nowSugorokuLoop_ + 1;
			
			//最高値を999に設定する
			if (now > 999)
			{
				// Uses the same formula and cap as GetSugorokuPlusAmount1, so for any loop count
				// the two return the same value.
				now								 = 999;
			}
			//値を返す
			return now;
		}
		/// <summary>
		/// マイナスマスの減少量データセット２番を返す
		/// </summary>
		/// <returns>減少量</returns>
		public static int  GetSugorokuMinusAmount2() 
		{
			//減少量に初期値０を入れておく
			int now								 = 0 ;
					
			//ループ回数に５をかける
			now									 = 5 * (nowSugorokuLoop_ + 1);
			
			//最高値を999に設定する
			if (now > 999)
			{
				// Same formula and cap as GetSugorokuPlusAmount2.
				now								 = 999;
			}
			//値を返す
			return now;
		}
		/// <summary>
		/// マイナスマスの減少量データセット３番を返す
		/// </summary>
		/// <returns>減少量</returns>
		public static int  GetSugorokuMinusAmount3() 
		{
			//減少量に初期値０を入れておく
			int now								 = 0;

			//ループ回数に１０をかける
			now									= 10 * (nowSugorokuLoop_ + 1);

			//最高値を999に設定する
			if (now > 999)
			{
				// Same formula and cap as GetSugorokuPlusAmount3.
				now								 = 999;
			}
			//値を返す
			return now;
		}

	}
}
