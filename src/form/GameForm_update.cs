/*
 * Runs one update step of the shop screen and returns true, or the result of Push when a dialog,
 * talk or form is opened. The step first updates the pending dialog. It then runs either reform
 * mode, which returns early, or the normal shop: menus and soft labels, customers, clerks, ovens
 * and shelves, counters, and one-shot news and talks that fire when a delay counter reaches 1.
 * State is shared through instance fields such as frame_, state_, dialog_, flag_list and
 * delay_time_list, and through static fields on SubForm and main.AppData. A frameCount of 0 marks
 * the call in which per-frame counters and several key checks run.
 */
using java.util;
using kairo.common.cfg;
using kairo.unity.util;
using kairo.unity.ui.input;
using game;
using data;
using main;



namespace form
{
    public partial class GameForm : MyFormBase
    {

	/// <summary>
	/// Any early return hands back Push's result instead of true. Only calls with frameCount 0
	/// advance the per-frame counters and run the frame-gated key and label checks below.
	/// </summary>
	private bool _update(int frameCount) {
		// The dialog update runs only on the frameCount 0 call and outside reform mode. While a
		// dialog is showing, the rest of the step is skipped.
		if(frameCount == 0 && !nowReformMode_) {
			UpdateDialog();
			if(dialogNow_) {
				return(true);
			}
		}
		// frame_ is advanced further down, so these checks fire when it lands on a matching value.
		// For example, frame_ 36000 runs the equip check and frame_ 140 runs the notify update.
		// frame_ does not advance while infoViewNow_ is set, so a matching value repeats the call
		// on every step until it moves.
		if(frame_ % 18000 == 0) {
			CheckEquipAmountLimit();
		}

		if(frame_ % 100 == 40) {
			UpdateNotifyValue();
		}
		UpdateShowMakePointTime();
		// The pending request is consumed once. The flag is cleared first, then
		// CheckAvailableOkashi and SortAvailDish run, the making form is set to mode 0 and made
		// current, and notCountRealTime_ is raised.
		if(beforeMakeSantiInfo_) {
			beforeMakeSantiInfo_ = false;
			CheckAvailableOkashi();
			SortAvailDish();
			MakingForm.ChangeMakingMode(0);
			formMan_.ChangeCurrentForm(apdat_.frmMaking_,false);
			notCountRealTime_ = true;
		}
		// Reform mode takes over the whole step. It handles its own dialog answers, the part
		// cursor, its soft labels and the popup animation, then returns true before any shop
		// simulation runs.
		if(nowReformMode_) {
			if(dialog_ != null) {
				// dialog_ is read once and then cleared. Result 0 is the first button of the
				// two-button dialogs built below; any other result just drops the dialog.
				int res = dialog_.result_;
				if(res == 0) {
					// The cost dialog carries FLAG_ACHIEVE_EVENTSITE_2 as its id. CulcReformCost
					// is evaluated again here, and medals are taken only when the balance covers
					// it. For example, a cost of 30 with 50 medals leaves 20, while a cost of 30
					// with 20 medals leaves the balance unchanged and shows the shortfall talk.
					if(dialog_.dialogId_ == FLAG_ACHIEVE_EVENTSITE_2) {
						if(CulcReformCost() <= apdat_.GetMedal()) {
							apdat_.SubMedal(CulcReformCost());
							Push(SubForm.MakeTalkForm(FLAG_ADD_SHOP_SUPER_BOOST_SKILL,"はい、ばっちり代金をいただきました!!" + "\t" + "改装は次の開店前に蜂みつをなめながら一瞬でリフォームしますので楽しみにお待ち下さいませ。ペロリ"));
							apdat_.AddPopup("改装を依頼しました",40);
							// Payment ends reform mode, sets reserve state to 1, commits the
							// reserved interior and requests an autosave. The soft-label 41 branch
							// checks that reserve value of 1 to refuse another order.
							nowReformMode_ = false;
							apdat_.SetReserveNow(1);
							DecideAllReserveInterior();
							SetAutoSave();
						}
						else {
							Push(SubForm.MakeTalkForm(FLAG_ADD_SHOP_SUPER_BOOST_SKILL,"満足ﾒﾀﾞﾙが足りませんよ。"));
						}
					}
					else if(dialog_.dialogId_ == 100) {
						nowReformMode_ = false;
						SubForm.tempReserveSelectGenkan_ = -1;
						SubForm.tempReserveSelectYane_ = -1;
						SubForm.tempReserveSelectInnerShop_ = -1;
						SubForm.tempReserveSelectHashira_ = -1;
						SubForm.tempReserveSelectHisashi_ = -1;
						SubForm.tempReserveSelectTable_ = -1;
						SubForm.tempReserveSelectKadan_ = -1;
						SubForm.tempReserveSelectShutter_ = -1;
					}
				}
				else {
					
				}
				dialog_ = null;
			}
			SetSoftLabel(main.AppData.softLabels_[41],main.AppData.softLabels_[3],null,null);
			// Holding key code 2048 sets the part selection to -1 and restarts the idle timer,
			// which hides the kuma popup.
			if(canvas_.CheckKeyState(2048)) {
				main.AppData.reformSelect_ = -1;
				kumaPopShow_ = false;
				reformNotTouchFrame_ = 0;
			}
			// Any change of reformSelect_ since the previous step also restarts the idle timer.
			// beforeReformSelect_ is then updated, so the next comparison is against this step.
			if(beforeReformSelect_ != main.AppData.reformSelect_) {
				kumaPopShow_ = false;
				reformNotTouchFrame_ = 0;
			}
			beforeReformSelect_ = main.AppData.reformSelect_;


			// The selected index decides which interior picker form is pushed. Values outside 0 to
			// 7, including -1, push nothing.
			if(canvas_.CheckKeyPulse(Key.SELECT)) {
				switch(main.AppData.reformSelect_) {
					case 3:
						Push(SubForm.MakeSelectInteriorGenkanForm());
					break;
					case 2:
						Push(SubForm.MakeSelectInteriorHashiraForm());
					break;
					case 1:
						Push(SubForm.MakeSelectInteriorHisashiForm());
					break;
					case 5:
						Push(SubForm.MakeSelectInteriorKadanForm());
					break;
					case 6:
						Push(SubForm.MakeSelectInteriorTableForm());
					break;
					case 7:
						Push(SubForm.MakeSelectInteriorShutterForm());
					break;
					case 0:
						Push(SubForm.MakeSelectInteriorYaneForm());
					break;
					case 4:
						Push(SubForm.MakeSelectInteriorInnerShopForm());
					break;
				}
			}
			if(apdat_.IsPushSoftLabel(41)) {
				// While reserve state is 1, an order is already pending and only a talk is shown.
				// Otherwise a zero cost returns a nothing-to-reform talk. A positive cost opens
				// the confirmation dialog, whose answer is handled at the top of this branch on a
				// later step.
				if(apdat_.GetReserveNow() == 1) {
					Push(SubForm.MakeTalkForm(FLAG_ADD_SHOP_SUPER_BOOST_SKILL,"現在改装の準備中です!!" + "<br>" + "もうしばらくお待ち下さい。"));
				}
				else {
					if(CulcReformCost() == 0) {
						return(Push(SubForm.MakeTalkForm(FLAG_ADD_SHOP_SUPER_BOOST_SKILL,"どこも改装する所はないみたいですよ。")));
					}
					string w = "満足ﾒﾀﾞﾙを<co=0000ff><0>枚</co></co>払って" + "<br>" + "ﾘﾌｫｰﾑしますか？";
					// The <0> placeholder is replaced after LT with the cost as text. For example,
					// a cost of 120 puts 120 into the message.
					w = StringUtil.Replace(LT(w),"<0>",string.Empty + CulcReformCost());
					dialog_ = SubForm.MakeDialog(w ,"はい\tいいえ");
					dialog_.dialogId_ = FLAG_ACHIEVE_EVENTSITE_2;
					return(Push(dialog_));
				}
			}
			// Soft label 3 opens the leave dialog tagged 100, which is handled above on a later
			// step.
			if(apdat_.IsPushSoftLabel(3)) {
				dialog_ = SubForm.MakeDialog("改装を行わず" + "<br>"+ "お店画面に戻ります","はい\tいいえ");
				dialog_.dialogId_ = 100;
				return(Push(dialog_));
			}
			// These counters advance once per frame, and each wraps to 0 at int.MaxValue.
			if(frameCount == 0) {
				frameDrawNew_++;
				if(frameDrawNew_ >= int.MaxValue) {
					frameDrawNew_ = 0;
				}
				reformNotTouchFrame_++;
				if(reformNotTouchFrame_ >= int.MaxValue) {
					reformNotTouchFrame_ = 0;
				}
				// After 40 idle frames the popup is shown. kumaPopMove_ then moves by 2 per frame,
				// toward 22 while shown and toward 0 while hidden, so a full slide takes 11
				// frames.
				if(reformNotTouchFrame_ >= 40) {
					kumaPopShow_ = true;
				}
				if(kumaPopShow_) {
					kumaPopMove_ += 2;
				}
				else {
					kumaPopMove_ -= 2;
				}
				if(kumaPopMove_ >= 22) {
					kumaPopMove_ = 22;
				}
				if(kumaPopMove_ <= 0) {
					kumaPopMove_ = 0;
				}
			}
			return(true);
		}
		CheckCharaMake();
		// The move-sales checks run only once server time has been obtained.
		if(apdat_.CheckGetServerTimeIs()) {
			CheckMoveSalesTrable();
			CheckMoveSaleEndAdvance();
		}
		// A pending limit notice stored on SubForm is shown once, with the stored name put into
		// <0>. The flag and the name are then reset so the notice does not repeat.
		if(SubForm.showEquipAmountLimit_) {
			string z0 = "なんと<co=0066cc><0></co>の所持数が99個になりました。" +
				"\t" + 
				"これ以上は増やせませんので、食材の成長に使ったり、アイテム合成をして数を減らしても良さそうでよ。";
			z0 = StringUtil.Replace(LT(z0),"<0>",LT(SubForm.showEquipAmountLimitName_) );
			Push(SubForm.MakeTalkForm(z0));
			SubForm.showEquipAmountLimit_ = false;
			SubForm.showEquipAmountLimitName_ = string.Empty;
		}
		if(frameCount == 0) {
			UpdateTouchHumanCount();
			UpdateFlashShopArea();
			frameDrawNew_++;
			if(frameDrawNew_ >= 0x7fffffff) {
				frameDrawNew_ = 0;
			}
		}

		// Key code 2048 offers to refill make points with a ticket. When the current value equals
		// the limit, a full notice is shown instead. useTicketToHealMakePoint_ is set before the
		// dialog is pushed; this dialog gets no dialogId_.
		if(canvas_.CheckKeyPulse(2048)) {
			if(GetMakePointNow() == GetMakePointLimit()) {
				CloseMainAndSubMenu();
				return(Push(SubForm.MakeTalkForm("創作ﾎﾟｲﾝﾄは満タンです。")));
			}
			useTicketToHealMakePoint_ = true;
			CloseMainAndSubMenu();

			string dialog_txt0 = LT("<co=0000ff>ﾌﾟﾚﾐｱﾁｹｯﾄ</co>を１枚消費して<br>創作ﾎﾟｲﾝﾄを全回復しますか？");
			if(! Jp()) {
				dialog_txt0 = main.AppData.ReplaceRate(dialog_txt0,1);
			}
			dialog_ = SubForm.MakeDialog(dialog_txt0,"はい\tいいえ");
			return(Push(dialog_));
		}
		// While the main menu is open, only its soft labels and sub-menu touches are handled, and
		// the step returns true. Label 3 closes the menus; label 7 closes them and pushes
		// SubForm(7).
		if(mainMenuOn_) {
			SetSoftLabel(main.AppData.softLabels_[7],main.AppData.softLabels_[3],null,null);

			if(apdat_.IsPushSoftLabel(3)) {
				CloseMainAndSubMenu();
			}
			else if(apdat_.IsPushSoftLabel(7)) {
				CloseMainAndSubMenu();
				return(Push(new SubForm(7)));
			}
			UpdateSubMenuTouch();
			return(true);
		}
		nowAndroidMenuSelect_ = -1;


		if(mainMenuOn_) {
			SetSoftLabel(main.AppData.softLabels_[0],main.AppData.softLabels_[3],null,null);
		}
		else if(selectChelfFlag_) {
			CheckAndChangeSoftShelf(selectShelf_);
		}
		else if(CheckHaveItem(38)) {
			SetSoftLabel(main.AppData.softLabels_[35],main.AppData.softLabels_[36],null,null);
		}
		else {
			SetSoftLabel(main.AppData.softLabels_[0],main.AppData.softLabels_[36],null,null);
		}

		SubForm.salesLogNow_ = false;

		SwapAllTempNewFlag();
		VIEW_W = view_.GetGameWidth();
		// The play area height is the game height minus 24.
		VIEW_H = view_.GetGameHeight() - 24;

		
		titleNow_ = false;
		showLikeIcon_ = true;

		// When ints[DISCOVER_PROG_B_PDING] is at most 50 and ints[30] is 0, shelf selection is
		// cleared only at hour 22 or later with no customers, or at hour 8 or earlier. In every
		// other case it is cleared. The hour is GetTime divided by 3600; for example, 30600 gives
		// 8.
		if(apdat_.save_.ints[DISCOVER_PROG_B_PDING] <= 50 && apdat_.save_.ints[30] == 0) {
			int resetTic = apdat_.GetTime();
			int h = resetTic / 3600;
			if((h >= 22 && GetCustomerAmount() == 0) || (h <= 8) ) {
				SetSelectChelfFlag(false);
			}
		}
		else {
			SetSelectChelfFlag(false);
		}
		if(apdat_.save_.ints[30] == 1) {
			SetSoftLabel(main.AppData.softLabels_[0],main.AppData.softLabels_[36],null,null);
		}
		if(frameCount == 0) {
			regularCount_ ++;
			if(regularCount_ >= int.MaxValue) {
				regularCount_ = 0;
			}
		}
		main.AppData.culcRealTime_ = true;
		SubForm.thisLogIsNowMove_ = false;
		drawRealTimeData_ = true;
		// With enableAllUpdate_ set, the step ends here and none of the simulation below runs.
		if(enableAllUpdate_) {
			return(true);
		}

		CheckDoubleClerk();
		CheckInvesst8();
		if(frame_ % 5 == 0) {
			game.Human.CheckRegiWait0();
		}

		ShopAddFriendUse();

		// The remaining move-sales time is end time minus app time. The info shows only while
		// stamina and remaining time are both positive, and either the end time is nonzero or the
		// app time is not -1.
		long logTime = GetMoveSalesEndTime() - apdat_.GetAppliTime();

		if(GetMoveSalesStamina() > 0 && logTime > 0L
			&& (GetMoveSalesEndTime() != 0 || (apdat_.GetAppliTime() != -1L) )
			) {
			showMoveSellInfo_ = true;
		}
		else {
			showMoveSellInfo_ = false;
		}


		if(availConcours_[0] < 100) {
			availConcours_[0] = 100;
		}
		// errCode_ is assigned a series of values as the step goes on, so after a step it holds
		// the last marker passed.
		errCode_ = 1000;
		// Each one-shot talk group checks a flag_list entry and then sets it, so later steps skip
		// the group.
		if(! flag_list[3] && apdat_.save_.ints[DISCOVER_PROG_TIRAMISU] != 0) {
			Push(SubForm.MakeTalkForm("新しい商品は創作しただけでは店頭に並びません。"));
			Push(SubForm.MakeTalkForm("店内をタッチすると棚を追加でき、新商品を並べることができますよ。"));
			flag_list[3] = true;
		}
		CheckGyousyouGetEventFirst();
		errCode_ = 1001;
		UpdateCommandTime();
		// In DEBUG builds, holding this key lets the rest of the step run only on every
		// slowStep_-th call. For example, a slowStep_ of 4 lets one call in four through.
		if(canvas_.CheckKeyState(FLAG_ADD_CONCOUR_11) && kairo.common.cfg.Config.DEBUG) {
			slowFrame_++;
			if(slowFrame_ >= 0x7fffffff) {
				slowFrame_ = 0;
			}
			if(slowFrame_ % slowStep_ != 0) {
				return(true);
			}
		}
		errCode_ = 1002;
		// While shelf selection is active, cursorHideWait_ is held at 30.
		if(selectChelfFlag_) {
			cursorHideWait_ = 30;
		}

		if(! selectChelfFlag_ && ! selectChelfRealTime_) {
			apdat_.UpdatePopupBuffer();
		}
		else {
			apdat_.UpdatePopupBuffer();
		}

		// An order value of 100 or more ends the order once CheckMoveFirstActDone is true.
		// now_mail_order returns to -1, the result talk and form are pushed, and
		// showMailOrderResult_ becomes 1.
		if(now_mail_order >= 100 && CheckMoveFirstActDone()) {
			now_mail_order = -1;
			Push(SubForm.MakeTalkForm("通販が無事終了したようです！結果をみてみましょう！"));
			Push(SubForm.MakeMailOrderResultForm());
			showMailOrderResult_ = 1;
		}
		errCode_ = 1003;
		// ints[16] is set to 1 before the intro talks are pushed, so they appear only once per
		// save.
		if(apdat_.save_.ints[16] == 0) {
			apdat_.save_.ints[16] = 1;
			Push(SubForm.MakeTalkForm("いらっしゃいませ!!" + "<br>" + "ご注文は何ですか？"));
			Push(SubForm.MakeTalkForm("間違えた…こんにちは!!" + "<br>" + "私は店長サポート役の菓子谷ちよ子です。よろしくね。"));
			Push(SubForm.MakeTalkForm("ここは商店街に新規オープンしたばかりの小さなお菓子屋さんです。"));
			Push(SubForm.MakeTalkForm("お客さんが満足するお菓子を作って、日本一の人気店をめざしましょう!!"));
			Push(SubForm.MakeTalkForm("まずはメニューの｢<co=0066cc>お菓子</co>｣で新しい商品を作りましょう。"));
		}

		UpdateSales();
		// The contest and exam states each push their own form and end the step.
		if(contestNow_) {
			SubForm.contestTalkFlag_ = true;
			return(Push(SubForm.MakeContestForm()));
		}
		if(ExamNow_) {
			return(Push(SubForm.MakeExamForm()));
		}
		CheckHumanRequest();

		errCode_ = 1004;

		errCode_ = 10;
		if(! debugSoundTestMode_) {
			// BGM 4 plays from hour 22 through hour 7 and BGM 0 at other times. For example, time
			// 28800 is hour 8 and picks 0.
			int time = apdat_.GetTime();
			int h2 = time / 3600;
			if(h2 >= 22 || h2 <= 7) {
				apdat_.PlayBgm(4);
			}
			else {
				apdat_.PlayBgm(0);
			}
		}

		// frame_ stops while the info view is open, which also holds the modulo-timed checks at
		// the top on the same value.
		if(! infoViewNow_) {
			frame_++;
			if(frame_ >= int.MaxValue) {
				frame_ = 0;
			}
		}
		errCode_ = 20;
		errCode_ = 201;
		int deleteThisTime = FLAG_FIRST_MOVE_SELL_MENU;
		// Time advances only in state 0 or 4, and only while setSweetsNow_ and infoViewNow_ are
		// both false.
		if(! setSweetsNow_ && ! infoViewNow_) {
			if(state_ == 0) {
				ProgressTime(deleteThisTime,frameCount);
			}
			else if(state_ == 4) {
				ProgressTime(deleteThisTime,frameCount);
			}
		}
		errCode_ = 202;
		// While ints[30] is 1, labels 8, 7 and 22 open the menu, SubForm(7) or the open-shop
		// dialog, and each of these ends the step.
		if(apdat_.save_.ints[30] == 1) {
			if(apdat_.IsPushSoftLabel(8)) {
				//open main menu
				openMenuNow_ = true;
				return(Push(menu_));
			}
			else if(apdat_.IsPushSoftLabel(7)) {
				return(Push(new SubForm(7)));
			}
			else if(apdat_.IsPushSoftLabel(22)) {
				dialog_ = SubForm.MakeDialog("開店しますか？","はい\tいいえ");
				return(Push(dialog_));
			}
		}
		// State 4 recalculates the trend boost on the first seven shelves, shows a one-shot talk
		// and updates customers once. It then switches to state 0, so the state 0 branch below
		// runs in this same step.
		if(state_ == 4) {
			for(int i2 = 0;i2 < 7;i2++) {
				((Shelf) shelf_.ElementAt(i2)).CulcTrendBoost();
			}
			if(! flag_list[6]) {
				Push(SubForm.MakeTalkForm("今月の営業が無事に終わり、満足ﾒﾀﾞﾙも手に入りました。"));
				Push(SubForm.MakeTalkForm("満足ﾒﾀﾞﾙはこのあと重要な役割を持ってきますよ。さあ来月も頑張りましょう。"));
				flag_list[6] = true;
			}
			CulcAndSetExistRegiClerk();

			for(int i = 0;i < humans_.Size();i++) {
				Human hu = (Human) humans_.ElementAt(i);
				hu.Update();
				// Customers past x 270 or before -30 are sent home and their fields reset, but
				// they stay in the list with exist_ false. For example, an x_ of 275 triggers this
				// and an x_ of 100 does not.
				if(hu.x_ >= 270.0d || hu.x_ <= -30.0d) {
					if(((Human) humans_.ElementAt(i)).exist_) {
						((Human) humans_.ElementAt(i)).InitGoHome();
						((Human) humans_.ElementAt(i)).exist_ = false;
						((Human) humans_.ElementAt(i)).ClearScript();
						((Human) humans_.ElementAt(i)).enterShopNow_ = false;
						((Human) humans_.ElementAt(i)).haveAmount_ = 0;
						((Human) humans_.ElementAt(i)).purchaseAmount_ = 0;
						((Human) humans_.ElementAt(i)).pickOkashiFlag_ = false;
						((Human) humans_.ElementAt(i)).dashNow_ = false;
						((Human) humans_.ElementAt(i)).SetFukidashi(-1,-1,-1);
					}
				}
			}
			ChangeState(0,false);
		}
		if(state_ == 0) {
			CheckSuddenEvent();
			errCode_ = 21;
			if(frameCount == 0) {
				// These key checks run only on the frameCount 0 call. Key codes 2, 4, 16, 8 and 1
				// act only when Config.DEBUG is set.
				if(canvas_.CheckKeyPulse(2) && Config.DEBUG) {
					Push(SubForm.MakeTalkForm("今年もショップアワードが近づいてきました。どの部門にエントリーしましょうか？"));
					Push(SubForm.MakeShopRankingInvitationForm());
				}
				else if(canvas_.CheckKeyPulse(4) && Config.DEBUG) {
					Push(SubForm.MakeTalkForm("先日登録したお菓子アワードの結果が発表されるそうです…<br>はたして何位でしょうか!!"));
					return(Push(SubForm.MakeShopRankingForm()));
				}
				if(canvas_.CheckKeyState(16) && Config.DEBUG) {
					frameSkipNow_ = true;
				}
				else {
					frameSkipNow_ = false;
				}
				if(canvas_.CheckKeyRepeat(8) && Config.DEBUG) {
					CheckEntryAward();
				}
				if(canvas_.CheckKeyRepeat(1) && Config.DEBUG) {
					if(Config.DEBUG && canvas_.CheckKeyPulse(1)) {
						return(formMan_.Push(new DebugForm()));
					}
				}
				else if(canvas_.CheckKeyRepeat(1024)) {
					if(prepareMakeTresureResult_ > 0) {
					}
					else if(! apdat_.CheckGetServerTimeIs()) {
						Push(SubForm.MakeTalkForm("現在時刻の取得ができていません。通信状態の良い場所で再起動してください。"));
					}
					else {
						Push(SubForm.MakeMoveSalesLogForm(allMoveSellOccurenece_));
					}
				}
				if(apdat_.IsPushSoftLabel(8)) {
					return(Push(menu_));
				}
				else if(apdat_.IsPushSoftLabel(7)) {
					return(Push(new SubForm(7)));
				}
				else if(apdat_.IsPushSoftLabel(22)) {
					// Label 22 sets ints[30] to 0, so the label group for ints[30] of 1 stops
					// applying on later steps.
					apdat_.save_.ints[30] = 0;
				}
				else if(apdat_.IsPushSoftLabel(36)) {
					return(Push(SubForm.MakeSystemMenuWindowForm()));
				}
				else if(apdat_.IsPushSoftLabel(35)) {
					// Label 35 toggles nowBottomInfoMode between 0 and 1, resets the medal frame
					// to 0 when leaving mode 1, and sets showEigyouInfo to 40.
					if(nowBottomInfoMode == 1) {
						apdat_.SetMedalFrame(0);
					}
					nowBottomInfoMode++;
					if(nowBottomInfoMode >= 2) {
						nowBottomInfoMode = 0;
					}
					showEigyouInfo = 40;
				}
			}
			errCode_ = 22;

			// Customers and clerks update only when setSweetsNow_ and infoViewNow_ are both false
			// and ints[30] is not 1.
			if(setSweetsNow_ || infoViewNow_) {
			}
			else if(apdat_.save_.ints[30] != 1) {
				errCode_ = 23;
				errCode_ = 24;
				errCode_ = 25;
				CulcAndSetExistRegiClerk();
				for(int i4 = 0;i4 < humans_.Size();i4++) {
					Human hu2 = (Human) humans_.ElementAt(i4);
					// Absent customers only have their effects cleared. Present ones update and
					// are sent home past the same x bounds used in state 4.
					if(! hu2.exist_) {
						((java.util.Vector<object>) hu2.effectBurst_).RemoveAllElements();
					}
					else {
						hu2.Update();
						if(hu2.x_ >= 270.0d || hu2.x_ <= -30.0d) {
							if(((Human) humans_.ElementAt(i4)).exist_) {
								((Human) humans_.ElementAt(i4)).InitGoHome();
								((Human) humans_.ElementAt(i4)).exist_ = false;
								((Human) humans_.ElementAt(i4)).ClearScript();
								((Human) humans_.ElementAt(i4)).enterShopNow_ = false;
								((Human) humans_.ElementAt(i4)).haveAmount_ = 0;
								((Human) humans_.ElementAt(i4)).purchaseAmount_ = 0;
								((Human) humans_.ElementAt(i4)).pickOkashiFlag_ = false;
								((Human) humans_.ElementAt(i4)).dashNow_ = false;
								((Human) humans_.ElementAt(i4)).SetFukidashi(-1,-1,-1);
							}
						}
					}
				}

				for(int i5 = 0;i5 < clerk_.Size();i5++) {
					Human cl = (Human) clerk_.ElementAt(i5);
					if(! cl.exist_) {
						cl.effectBurst_.RemoveAllElements();
					}
					else {
						cl.Update();
						// Clerks outside 0 to 240 are removed from the list. The index then steps
						// back one, so the element shifted into slot i5 is not skipped.
						if(cl.x_ > 240.0d || cl.x_ < 0.0d) {
							clerk_.RemoveElementAt(i5);
							i5--;
						}
					}
				}
				errCode_ = 26;
			}

			if(! setSweetsNow_) {
				CheckAutoDoorOpen();

			}


			for(int i6 = 0;i6 < oven_.Size();i6++) {
				((Oven) oven_.ElementAt(i6)).Update();
			}
			UpdateOkashiConveyor();
			UpdateOkashiStock();
			UpdateBlossom();
			UpdateTyoutyo();
			UpdateVarPass();
			UpdateSuzume();
			UpdateJpEffect();
			// In bottom info mode 1, the medal frame is set to DISCOVER_PROG_TIRAMISU on every
			// step.
			if(nowBottomInfoMode == 1) {
				apdat_.SetMedalFrame(DISCOVER_PROG_TIRAMISU);
			}
			apdat_.UpdateFrameCount();
		}
		errCode_ = 30;
		// While sweets are being placed, label 3 pushes the current dialog_ and label 7 pushes
		// SubForm(7), both only on the frameCount 0 call. The shelf index then wraps; with a
		// shelfMax_ of 7, 7 becomes 0 and -1 becomes 6.
		if(setSweetsNow_) {
			if(frameCount == 0) {
				if(apdat_.IsPushSoftLabel(3)) {
					return(Push(dialog_));
				}
				if(apdat_.IsPushSoftLabel(7)) {
					return(Push(new SubForm(7)));
				}
			}
			if(selectShelf_ >= shelfMax_) {
				selectShelf_ = 0;
			}
			if(selectShelf_ < 0) {
				selectShelf_ = shelfMax_ - 1;
			}
			if(canvas_.CheckKeyPulse(Key.SELECT)) {
				// An empty shelf takes the sweet only while one more shelf may stand, as from the
				// floor (three, and one more per shelf kit held).
				int standing = 0;
				for(int i = 0; i < 7; i++) {
					standing += ((Shelf) shelf_.ElementAt(i)).available_ ? 1 : 0;
				}
				// For example, GetKindItem(5) of 2 gives min(7, 5) = 5. With five shelves
				// available, an unavailable one is refused, while an available shelf passes this
				// check.
				if(! ((Shelf) shelf_.ElementAt(selectShelf_)).available_ && standing >= System.Math.Min(7, 3 + GetKindItem(5))) {
					return(Push(SubForm.MakeTalkForm("これ以上棚を置くことはできません。<br>棚増設キットがあれば、置ける棚を増やせますよ。")));
				}
				// A shelf that already holds material sets shelfOverWrite_ and pushes dialog_ for
				// confirmation instead of placing directly.
				if(((java.util.Vector<object>) ((Shelf) shelf_.ElementAt(selectShelf_)).goods_.haveMaterial_).Size() > 0) {
					shelfOverWrite_ = true;
					return(Push(dialog_));
				}

				SetOkashiToShelf();

			}
		}
		else if(infoViewNow_) {
			// In the info view, label 3 closes it and resets the cursor wait, and label 17 calls
			// SetName(true) on the selected shelf's goods.
			if(apdat_.IsPushSoftLabel(3)) {
				int tf = frame_;
				frame_ = tf;
				infoViewNow_ = false;
				SetStateSoftLabel(3);
				cursorHideWait_ = 0;
			}
			if(apdat_.IsPushSoftLabel(17)) {
				((Shelf) shelf_.ElementAt(selectShelf_)).goods_.SetName(true);
			}
		}
		else if(selectChelfFlag_) {
			// During shelf selection, label 3 leaves it and returns to state 0, and label 26 asks
			// whether to remove the shelf.
			if(apdat_.IsPushSoftLabel(3)) {
				SetSelectChelfFlag(false);
				state_ = 0;
				cursorHideWait_ = 0;
			} else if(apdat_.IsPushSoftLabel(26)) {
				dialog_ = SubForm.MakeDialog("この棚を撤去しますか？","はい\tいいえ");
				return(Push(dialog_));
			}
		}
		else {

		}

		// Shelf Update runs only in state 0, but every shelf's price update runs on each step.
		if(state_ == 0) {

			for(int i7 = 0;i7 < shelf_.Size();i7++) {
				((Shelf) shelf_.ElementAt(i7)).Update();
			}

		}

		for(int i8 = 0;i8 < shelf_.Size();i8++) {
			((Shelf) shelf_.ElementAt(i8)).UpdateOkashiPrice();
		}
		errCode_ = FLAG_CONCOUR_WIN_51;

		MoveCursor2(frameCount);

		if(!debugDraw_ && debugCustomerLv_) {
			if(canvas_.CheckKeyRepeat(Key.UP)) {
				debugCustomerSelect_--;
			}
			else if(canvas_.CheckKeyRepeat(Key.DOWN)) {
				debugCustomerSelect_++;
			}
			// The debug customer index wraps within 21 to FLAG_ADD_KOKOROE. Going below 21 jumps
			// to the top, and going above the top jumps to 21.
			if(debugCustomerSelect_ < 21) {
				debugCustomerSelect_ = FLAG_ADD_KOKOROE;
			}
			else if(debugCustomerSelect_ > FLAG_ADD_KOKOROE) {
				debugCustomerSelect_ = 21;
			}
			// SELECT sets the chosen customer's money_lv_ to 10 and rechecks requests.
			if(canvas_.CheckKeyRepeat(Key.SELECT)) {
				((Human) humans_.ElementAt(debugCustomerSelect_)).money_lv_ = 10;
				CheckHumanRequest();
			}
		}
		if(!debugDraw_ && debugSeeCustomer_) {
			if(canvas_.CheckKeyRepeat(Key.UP)) {
				debugSeeCustomerSelect_--;
			}
			else if(canvas_.CheckKeyRepeat(Key.DOWN)) {
				debugSeeCustomerSelect_++;
			}
			if(debugSeeCustomerSelect_ < 21) {
				debugSeeCustomerSelect_ = FLAG_ADD_KOKOROE;
			}
			else if(debugSeeCustomerSelect_ > FLAG_ADD_KOKOROE) {
				debugSeeCustomerSelect_ = 21;
			}
		}
		// With debugRegiConfig_ set and debug draw off, MoveCursor2 runs again unless sweets are
		// being placed. With debug draw on, up and down move a cursor over five TEST_ values, and
		// left and right change the value under it by 1.
		if(!debugDraw_ && debugRegiConfig_) {
			if(setSweetsNow_ == false) {
				MoveCursor2(frameCount);
			}
		}
		else if(debugRegiConfig_) {
			if(canvas_.CheckKeyRepeat(Key.UP)) {
				debugCursorNow_--;
			}
			if(canvas_.CheckKeyRepeat(Key.DOWN)) {
				debugCursorNow_++;
			}
			if(canvas_.CheckKeyRepeat(Key.RIGHT)) {
				switch(debugCursorNow_) {
					case 0:
						TEST_money_apper_frame++;
					break;
					case 1:
						TEST_money_frame++;
					break;
					case 2:
						TEST_ozigi_frame++;
					break;
					case 3:
						TEST_regi_time++;
					break;
					case 4:
						TEST_ozigi_end_frame++;
					break;
				}
			}
			if(canvas_.CheckKeyRepeat(Key.LEFT)) {
				switch(debugCursorNow_) {
					case 0:
					TEST_money_apper_frame--;
					break;
					case 1:
						TEST_money_frame--;
					break;
					case 2:
						TEST_ozigi_frame--;
					break;
					case 3:
						TEST_regi_time--;
					break;
					case 4:
						TEST_ozigi_end_frame--;
					break;
				}
			}
		}

		UpdateStock();
		UpdateEffect(true);
		UpdateTrendPointEffect();
		UpdatePopular();
		UpdateBurstMedal();
		CheckAndResetChargeTime();
		CustomerTrendMonth();
		apdat_.UpdateMedalFrame();
		apdat_.UpdatePlatinumMedalFrame();
		// A positive drawMonthlySalesFrame_ counts up each step and returns to 0 once it passes
		// 500. A value of 0 stays at 0.
		if(drawMonthlySalesFrame_ > 0) {
			drawMonthlySalesFrame_++;
			if(drawMonthlySalesFrame_ > 500) {
				drawMonthlySalesFrame_ = 0;
			}
		}
		UpdateCommandWindow();
		UpdateCommandCharge();
		// The command press and effect counters count down by 1 to a floor of 0.
		if(pushCommand_Mochi > 0) {
			pushCommand_Mochi--;
		}
		if(pushCommand_Charge > 0) {
			pushCommand_Charge--;
		}
		if(pushCommand_Coffee > 0) {
			pushCommand_Coffee--;
		}
		if(pushCommand_Customer > 0) {
			pushCommand_Customer--;
		}
		if(makeCoffeeEffect > 0) {
			makeCoffeeEffect--;
		}
		if(makeHealMakePointEffect > 0) {
			makeHealMakePointEffect--;
		}
		// Each positive delay counter drops by 1 per step. The events below fire on the step a
		// counter reaches 1, so a counter set to 3 fires on the second step and then stops at 0.
		if(! selectChelfFlag_ && ! selectChelfRealTime_) {
			for(int i = 0;i < delay_time_list.Length;i++) {
				if(delay_time_list[i] > 0) {
					delay_time_list[i]--;
				}
			}
		}
		else {
			for(int i = 0;i < delay_time_list.Length;i++) {
				if(delay_time_list[i] > 0) {
					delay_time_list[i]--;
				}
			} 
		}
		// Slots 0 and 1 are alternative concour news. Either one sets both flags 20 and 21, so
		// only the first to reach 1 is shown.
		if(delay_time_list[0] == 1 && ! flag_list[20]) {
			string w = "　今回は、先日行われたお菓子コンクールのレポートをお届けします。" + 
				"<br>" + 
				"　町おこしの一環として行われた小さなコンクールではありましたが、プロアマ問わずたくさんの出場者が集まり、会場は熱気にあふれていました。" + 
				"<br>" + 
				"　緊張してケーキが丸こげになるなど失敗する出場者がいたりする中、<0>は繊細な手つきで手際よく作業を進め、見事優勝を果たしました" +
				"<br>" + 
				"　審査員の田丸かずひろさんは｢すごく美味しかったからお店に買いに行こうかしら｣と残ったお菓子をタッパーに入れて持って帰ってました。" +
				"<br>" + 
				"　参加できるコンクールは今後増えていくようですので、次も優勝を目指して頂きたいものです!!";
			// <0> in each news text becomes the shop name after LT.
			w = StringUtil.Replace(LT(w),"<0>",apdat_.GetShopName());
			Push(SubForm.MakeNewsForm(w,"コンクール優勝"));
			flag_list[20] = true;
			flag_list[21] = true;
		}
		if(delay_time_list[1] == 1 && ! flag_list[21]) {
			string w = "　今回は、先日行われたお菓子コンクールのレポートをお届けします。" + 
				"<br>" + 
				"　町おこしの一環として行われた小さなコンクールではありましたが、プロアマ問わずたくさんの出場者が集まり、会場は熱気にあふれていました。" + 
				"<br>" + 
				"　コンクール初出場の<0>ですが、初出場と思えぬ落ち着いた様子で戦ったものの、強豪店にあと一歩及ばず敗退してしまいました。" + 
				"<br>" + 
				"　コンクールには何度でも挑戦できるので、自信作のお菓子ができたら再度出場してみるといいでしょう。" +
				"<br>" + 
				"　参加できるコンクールは今後増えていくようですので、出展するお菓子をどんどん創作して頂きたいものですね。";

			w = StringUtil.Replace(LT(w),"<0>",apdat_.GetShopName());
			Push(SubForm.MakeNewsForm(w,"コンクール出場"));
			flag_list[20] = true;
			flag_list[21] = true;
		}
		if(delay_time_list[7] == 1 && !flag_list[59]) {
			string w = "　近隣の洋菓子店が一目置いている<0>ですが、この度コンクールで7回優勝したことがわかりました。" +
	"<br>" + 
	"　お客様に好まれるお菓子をひたむきに作り出す姿勢がこの業績に繋がったのでしょうか。このうれしいニュースに近所の住民も大喜び。常連客の勝川けいじさんは｢オープン当初から他店との違いにいち早く気づきました。私の味覚が優れているということですね｣と、コンクールの審査員に空きがないか調べていました。" +
	"<br>" + 
	"　まだまだ、たくさんのコンクールがありますので、<0>の今後の活躍を見守っていきたいと思います。";
		w = StringUtil.Replace(LT(w),"<0>",apdat_.GetShopName());
		Push(SubForm.MakeNewsForm(w,"　頭角を現す"));
			flag_list[59] = true;
		}
		if(delay_time_list[8] == 1 && ! flag_list[FLAG_CONCOUR_WIN_51]) {
			string w = "　快進撃を続ける<0>が快挙です!!先ほどすべてのコンクールで優勝を果たしたといううれしいニュースが飛び込んできました。" +
			"<br>" + 
			"　知らせを受け商店街では優勝セールが行われましたが、あまりに盛大だった為、｢どこのチームが優勝したの？｣と近隣住民に聞かれる一幕も。" +
			"<br>" + 
			"　<0>は感謝の気持ちを込めて買い物客らにクッキーを振る舞い、ますますファンを増やしていました。" +
			"<br>" + 
			"　<0>を開店当初から追いかけてきた編集部でもお祭り騒ぎとなり、騒ぎすぎてうっかり原稿にお茶をこぼした編集長が青ざめていました。" +
			"<br>" + 
			"　なにはともあれ、コンクール制覇本当におめでとうございます!!";
		w = StringUtil.Replace(LT(w),"<0>",apdat_.GetShopName());
		Push(SubForm.MakeNewsForm(w,"偉業達成"));
			flag_list[FLAG_CONCOUR_WIN_51] = true;
		}
		if(delay_time_list[9] == 1 && !flag_list[FLAG_MAKE_KAIRO]) {
			string w = "　不動の人気を誇る<0>ですが、久しぶりに和菓子のレシピが仲間入りするとウワサを聞きつけました。" +
			"<br>" + 
						"　最近芋ようかんを作って欲しいという投書があった後、近所の農家の方から大量にさつま芋をいただいて開発に結び付いたとのことでした。" +
			"<br>" + 
						"　さっそく太っ腹な農家の方を直撃すると｢なーに、ほんの気まぐれですよ｣と麦わら帽子がうまくかぶれない黄色いロボットが話してくれ、かたわらには書き損じた投書のようなものが転がっていました。" +
			"<br>" +
						"　まるでお菓子の宝石箱のような<0>に今後も目がはなせませんね。" +
			"<br>" + 
						"　";
				w = StringUtil.Replace(LT(w),"<0>",apdat_.GetShopName());
			Push(SubForm.MakeNewsForm(w,"すてきな和菓子"));
			flag_list[FLAG_MAKE_KAIRO] = true;
		}
		if(delay_time_list[10] == 1 && ! flag_list[62]) {
			string w = "　レシピの宝庫と称賛されている<0>ですが、この度ちょっと風変わりなレシピを作り出すことに成功したようです。" +
			"<br>" + 
						"　開発したというパティシエに話を聞くと｢私の手にかかればこんなものですよ。ﾌﾌﾌ｣と四角い茶色の顔をした彼は不敵な笑みを浮かべ去って行きました。" +
			"<br>" + 
						"　なおこの風変わりなレシピはチョコレートケーキになっており、全国のチョコ好きにはたまらない一品になっているとのこと。" +
			"<br>" + 
						"　新たなヒット商品となるのでしょうか。引き続き<0>に注目していきたいと思います。";
				w = StringUtil.Replace(LT(w),"<0>",apdat_.GetShopName());
			Push(SubForm.MakeNewsForm(w,"不思議なレシピ"));
			flag_list[62] = true;
		}
		if(delay_time_list[2] == 1 && ! flag_list[46]) {
			Push(SubForm.MakeTalkForm("あ、<co=0066cc>微妙</co>と表示されてるお菓子がありますよ!!" + "\t" +
				"これは、お菓子が微妙な訳でなく、今の季節には合っていないという意味です。"+
				"\t" + "棚のお菓子を流行のものに変えると売上アップが狙えそうです。"));
			flag_list[46] = true;
		}
		if(delay_time_list[3] == 1 && ! flag_list[FLAG_MEDAL_INFO]) {
			string s = "　みなさん、もう満足メダルがだいぶ貯まってきたのではないでしょうか。" + 
				"<br>" + 
				"　満足メダルの使い道の１つとして、食材を強化できることはご存じですか？" + 
				"<br>" + 
				"　素材そのものの質を高めることで、現在ある商品レシピのお菓子の質もグッとよくなるようですよ。" + 
				"<br>" + 
				"　まだ、食材の強化をしたことがないお店は試してみる価値はありそうですね。";
			Push(SubForm.MakeNewsForm(s,"満足メダルの使い道"));
			flag_list[FLAG_MEDAL_INFO] = true;
		}
		// Slots 4, 5, 6 and 12 to 17 have no flag_list guard, so they fire every time their
		// counter reaches 1.
		if(delay_time_list[4] == 1) {
			string w = "　ぷるぷるとした食感。つるんとしたのどごし。見た目もかわいいデザート、ゼリーが<0>の新作のお菓子として登場しました。" +
			"<br>" +
			"　さっそく注文したお客さんは、目を輝かせ｢まるでカラフルな宝石のようで食べるのがもったいない｣と言っていたので、私がかわりに食べてあげました。口の中でぷるるんと踊って、味も最高だと教えてあげましたが、にらまれてしまいました。" +
			"<br>" +
			"　お客さんを飽きさせないために、これからもどんどん新作を発表してもらいたいものです。";
			w = StringUtil.Replace(LT(w),"<0>",apdat_.GetShopName());
			Push(SubForm.MakeNewsForm(w,"ぷるるんゼリー"));
		}
		if(delay_time_list[5] == 1) {
			Push(SubForm.MakeTalkForm("あっ!!<br>お客さんにオーラが発生していますよ!!" +
				"\t" +
				"オーラが発生するといつもよりお菓子をたくさん買ってくれますよ。" +
				"\t" +
				"お菓子の<co=333399>｢香り｣</co>が高いと発生しやすいようです。"
				));
		}
		if(delay_time_list[6] == 1) {
			Push(SubForm.MakeTalkForm("店長！<br>経営計画が追加されたみたいですよ。" +
				"\t" +
				"新しい客層を開拓できるので、資金に余裕があれば投資していきましょう!!"
				));
		}
		// SetRivalEmployable is called only when the counter is 1, and the talk and event appear
		// only if it returns true.
		if(delay_time_list[11] == 1 && apdat_.SetRivalEmployable()) {
			Push(SubForm.MakeTalkForm(FLAG_FIRST_GATYA_RANKUP,"こんにちは!!" + "\t" +
				"先日は熱きコンクールの戦い<br>どうもありがとうございました!!このお店のお菓子に感動しました。雇ってください!!"));
			Push(SubForm.MakeEventForm("ﾗｲﾊﾞﾙ店の店員２人を<br>雇用可能になりました!!"));
		}
		if(delay_time_list[12] == 1) {
			Push(SubForm.MakeTalkForm(FLAG_ADD_CONCOUR_8,"こんにちは。キングデビルカイロと申します。"));
			Push(SubForm.MakeTalkForm(FLAG_ADD_CONCOUR_8,"全宇宙のお菓子を支配しに遠い世界から電車に乗ってはるばるやって来ました。"));
			Push(SubForm.MakeTalkForm(FLAG_ADD_CONCOUR_8,"あ、ちなみに美味しいケーキが弱点なので阻止するつもりなら[コンクール]から勝負を挑んで来て下さい。"));
			Push(SubForm.MakeTalkForm("なんと凄そうな敵が現れてしまいましたね…。"));
			string w = "全宇宙の運命は<0>にかかっています。美味しいお菓子で満足させましょう！";
			w = StringUtil.Replace(LT(w),"<0>",apdat_.GetShopName());
			Push(SubForm.MakeTalkForm( w ));
			// Slot 12 also makes concour 23 available after its talks.
			AddAvailConcour(23);
		}
		if(delay_time_list[13] == 1) {
			Push(SubForm.MakeTalkForm("店長!!" + "<br>" + 
				"パティシエ協会からお手紙が届いてましたよ。" + "\t" + 
				"Ｃランク以上のお菓子を制作した事に対する激励のお言葉の数々でした。" + "\t" + 
				"なんと奨励金もいただいております！今後とも頑張っていきたいですね。"));
			// Slots 13 to 17 each show an event with a fixed reward and add the same amount to
			// this month's reward: 10000, 30000, 50000, 100000 and 250000.
			Push(SubForm.MakeEventForm(LT("奨励金<0>を" + "<br>" + "もらいました!!","<co=0000FF>" + AppData.CommaSeparate(10000L) + apdat_.GetCurrncy() + "</co>"),10000));
			apdat_.AddThisMonthCustomerReward(10000);
		}
		if(delay_time_list[14] == 1) {
			Push(SubForm.MakeTalkForm("店長!!" + "<br>" + 
				"パティシエ協会からお手紙が届いてましたよ。" + "\t" + 
				"Ａランク以上のお菓子を制作した事に対する激励のお言葉の数々でした。" + "\t" + 
				"前回に続き今回も奨励金をいただきました。ありがたい事ですね。今後も頑張りましょう！"));
			Push(SubForm.MakeEventForm(LT("奨励金<0>を" + "<br>" + "もらいました!!","<co=0000FF>" + AppData.CommaSeparate(30000L) + apdat_.GetCurrncy() + "</co>"),30000));
			apdat_.AddThisMonthCustomerReward(30000);
		}
		if(delay_time_list[15] == 1) {
			Push(SubForm.MakeTalkForm("店長!!" + "<br>" + 
				"パティシエ協会からお手紙が届いてましたよ。" + "\t" + 
				"AAAランク以上のお菓子を制作した事に対する激励のお言葉の数々でした。" + "\t" + 
				"奨励金をいただいております！ありがたくお店の発展に使わせてもらいましょう。"));
			Push(SubForm.MakeEventForm(LT("奨励金<0>を" + "<br>" + "もらいました!!","<co=0000FF>" + AppData.CommaSeparate(50000L) + apdat_.GetCurrncy() + "</co>"),50000));
			apdat_.AddThisMonthCustomerReward(50000);
		}
		if(delay_time_list[16] == 1) {
			Push(SubForm.MakeTalkForm("店長!!" + "<br>" + 
				"パティシエ協会からお手紙が届いてましたよ。" + "\t" + 
				"Ｓランク以上のお菓子を制作した事に対する激励のお言葉の数々でした。" + "\t" + 
				"あ、お待ちかねの奨励金もいただいておりますよ！"));
			Push(SubForm.MakeEventForm(LT("奨励金<0>を" + "<br>" + "もらいました!!","<co=0000FF>" + AppData.CommaSeparate(100000L) + apdat_.GetCurrncy() + "</co>"),100000));
			apdat_.AddThisMonthCustomerReward(100000);
		}
		if(delay_time_list[17] == 1) {
			Push(SubForm.MakeTalkForm("店長!!" + "<br>" + 
				"パティシエ協会からお手紙が届いてましたよ。" + "\t" + 
				"SSSランク以上のお菓子を制作した事に対する激励のお言葉の数々でした。" + "\t" + 
				"さあ、今回はいくら奨励金をもらえるでしょうか！"));
			Push(SubForm.MakeEventForm(LT("奨励金<0>を" + "<br>" + "もらいました!!","<co=0000FF>" + AppData.CommaSeparate(250000L) + apdat_.GetCurrncy() + "</co>"),250000));
			apdat_.AddThisMonthCustomerReward(250000);
		}
		// These updates end every step that gets past the early returns.
		UpdateMoveSaleAll();
		UpdateMoveTrack();
		UpdateEventItem();
		UpdateEndMoveSales();
		UpdateSugoroku();
		return(true);
	}
	}
}
