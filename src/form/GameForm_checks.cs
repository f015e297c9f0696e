/*
 * Runs the game screen's recurring checks. These include one-shot tutorial dialogs, repair of the
 * travelling-sales (行商) state, clamping of shop and equipment values, a debug overlay for offline
 * time, and turning push notifications into tickets. The one-shot events record completion in
 * flag_list, and several of them wait on a countdown field that is seeded on first use,
 * decremented on each call, and fires at zero. They share the static state of GameForm (apdat_,
 * flag_list, the move-sales fields) and queue dialogs with Push.
 */
using System;
using System.Text.RegularExpressions;
using kairo.unity;
using kairo.unity.ui;
using kairo.unity.util;
using kairo.unity.form;
using game;
using data;
using form;

namespace form {
	public partial class GameForm : MyFormBase {
		
		// ガチャ登場イベント
		public void CheckGatyaAvailable(){
			// Once this flag is set, the method does nothing, so the dialog is shown at most once.
			if (flag_list [FLAG_GATYA_AVAILABLE]) {
				return ;
			}
			if (! flag_list [FLAG_USE_ITEM_AVAILABLE]) {
				return ;
			}
			// A counter of zero means the countdown has not started, so it is seeded here. If it
			// were seeded with 3, the first two calls would leave 2 and 1 and return, and the
			// third call would reach 0 and show the dialog.
			if (countGatyaAvail_ == 0) {
				countGatyaAvail_ = JP_POINT_3;
			}
			if (countGatyaAvail_ <= 0) {
				return ;
			}
			// ===========================================
			countGatyaAvail_ -= 1;
			// ===========================================
			if (countGatyaAvail_ > 0) {
				return ;
			}
			Push (SubForm.MakeTalkForm ("アイテムが使えるようになりましたが、なんとショップにくじびきが追加されましたよ!!"
				+ "\tお菓子作りに役立つステキな賞品が手に入るもようです。"
				+ "\tいまならレアなくじが一回無料で引けるみたいです。"
				+ "<br>画面下の｢ｼｮｯﾌﾟ｣から<co=0066cc>ﾊﾟﾃｨくじ</co>に行ってみましょう!!"));
			// Without this flag, the counter left at 0 would be reseeded on the next call and the
			// event would repeat.
			flag_list [FLAG_GATYA_AVAILABLE] = true;
			apdat_.AddPopup ("「ﾊﾟﾃｨくじ」がﾒﾆｭｰに追加", 50);
		}
		
		// check setable friend sweets
		public static int GetAllShelfFriendAmount(){
			// Counts how many of the first seven shelves are available and hold friend sweets, so
			// the result lies in 0..7. shelf_ must have at least seven elements.
			int all = 0;
			for (int i=0; i<7; i++) {
				if (! ((Shelf)shelf_.ElementAt (i)).available_) {
					continue ;
				}
				if (! ((Shelf)shelf_.ElementAt (i)).goods_.CheckFriendSweets ()) {
					continue ;
				}
				all ++;
			}
			return all;
		}

		// フレンド菓子をまだ棚に置けるか
		public static bool CheckSetFriendSetable(){
			bool returns = false;
			// True only when the owned count strictly exceeds the shelves in use. For example, 2
			// owned with 1 shelf in use gives true, and 2 with 2 gives false.
			if (GetKindItem (FLAG_LAST_CONCOUR_FLAG) > GetAllShelfFriendAmount ()) {
				returns = true;
			}
			return returns;
		}

		// フレンド菓子許可証使えるようになる
		public void ShopAddFriendUse(){
			if (! CheckHaveItem (40)) {
				return ;
			}
			if (flag_list [FLAG_ADD_SHOP_FRIEND_USE]) {
				return ;
			}
			// =====================================================
			if (friendUseCount_ == 0) {
				friendUseCount_ = 50;
			}
			if (friendUseCount_ <= 0) {
				return ;
			}
			// =====================================================
			friendUseCount_ -= 1;
			// =====================================================
			if (friendUseCount_ > 0) {
				return ;
			}
			Push (SubForm.MakeTalkForm (FLAG_MAKE_C, "こんにちは。お店のｵｽｽﾒお菓子を設定できるようになったみたいですね。"
				+ "他店のレシピを見て買う事もできるようですね。"
				+ "\tそこでフレンド菓子許可証を入荷しました。"
				+ "こちらを購入すると、なんと店内に購入したフレンドのﾚｼﾋﾟを置けちゃいます。"
				+ "\tぜひパンプキン商会へお越しください。"));
			// Grants two of the item that CheckSetFriendSetable counts through GetKindItem, and
			// adds shop stock of 5.
			AddHaveItem (FLAG_LAST_CONCOUR_FLAG);
			AddHaveItem (FLAG_LAST_CONCOUR_FLAG);
			AddItemStock (FLAG_LAST_CONCOUR_FLAG, 5);
			flag_list [FLAG_ADD_SHOP_FRIEND_USE] = true;
		}

		// キャラメイク
		public void CheckCharaMake(){
			if (flag_list [FLAG_CHARA_MAKE]) {
				return ;
			}
			if (! CheckHaveItem (40)) {
				return ;
			}
			// Pushes three forms in this order: the intro talk, the character-making menu, then
			// the closing talk.
			Push (SubForm.MakeTalkForm ("店長!!<br>フレンドのアプリから見たときの店長の姿を決める時が"
				+ "やってまいりましたよ。"
				+ "\t一度決めると<co=ff0000>変更できない</co>みたいなので"
				+ "注意深くコーディネートしたいですね。"
				));
			Push (SubForm.MakeCharaMakeMenuForm ());
			Push (SubForm.MakeTalkForm ("ステキです!!ほれぼれしちゃいますよ…"
				+ "ありがとうございました。"
				+ "\tこれからは全国にいるライバル店長に負けない活躍を"
				+ "していきたいですね!!"));
			flag_list [FLAG_CHARA_MAKE] = true;
		}
		
		// 満足メダル忠告
		public void WarnNearLimitMedal(){
			// No flag is set here, so the warning is pushed on every call while the medal count is
			// 800 or more.
			if (apdat_.GetMedal() < 800) {
				return ;
			}
			Push (SubForm.MakeTalkForm ("あ、お店の満足ﾒﾀﾞﾙがかなり貯まっていて"
			+ "限界が近いですよ。<br>一度使ってからにしても良いかもしれません。"));
		}

		// get event 初回
		public void CheckGyousyouGetEventFirst(){
			if (flag_list [FLAG_GYOUSYOU_GET_EVENT]) {
				return ;
			}
			if (! SubForm.gyousyouGetEvent_) {
				return ;
			}
			// The flag is set before the dialog is pushed, so a re-entrant call cannot queue the
			// dialog twice.
			flag_list [FLAG_GYOUSYOU_GET_EVENT] = true;
			Push (SubForm.MakeTalkForm ("｢<co=0066cc>ｲﾍﾞﾝﾄ</co>｣を獲得しましたね!?"
				+ "<br>店内のお菓子に一時的に好影響がありまして、お客さんが満足しやすくなりますよ。"
				+ "\tこのﾀｲﾐﾝｸﾞでお客さんを呼びこんだりする合わせ技も効果的な気がしています。"));
		}
		
		// オートセーブフラグ
		public static void SetAutoSave() {
			autoSave_ = true;
		}

		// 休止時間の表示
		public static void DrawSleepTime(Graphics g)  {
			// SetDrawSleepTime sets this counter to 100, and each draw decrements it, so the
			// overlay lasts for 100 draw calls.
			if (debugSleepTimeShow_ <= 0) {
				return ;
			}
			// pos
			int x = 30;
			int y = 50;
			// content
			string drawSleepText = string.Empty ;
			drawSleepText = "今回のｵﾌﾗｲﾝ時間 : " + debugSleepTime_ + "秒";
			// color
			g.SetColor(255, 255, 255);
			// frame
			g.DrawString(drawSleepText, x + 1, y );
			g.DrawString(drawSleepText, x - 1, y);
			g.DrawString(drawSleepText, x, y + 1);
			g.DrawString(drawSleepText, x, y - 1);
			g.SetColor(255, 0, 0);
			g.DrawString(drawSleepText, x, y);
			// ref count
			debugSleepTimeShow_ -= 1;
		}
		
		// デバッグ休止時間の設定
		public static void SetDrawSleepTime(long offlineTime) {
			debugSleepTime_ = offlineTime;
			debugSleepTimeShow_ = 100;
		}
		
		// 客のフレンド失敗を整理
		public void CheckAndDestroyMissFriendAll() {
			for (int i = FLAG_MAKE_SSS; i < FLAG_ACHIEVE_PARK_2; i ++) {
				((Human)humans_.ElementAt (i)).CheckAndDestroyMissFriend() ;
			}
		}
		
		// 行商終了までの残り時間取得
		public static int GetMoveSellRestTime() {
			// Clamps the result to 0 and forces it to 0 once the sale has succeeded or failed.
			int restTime = (int)(GetMoveSalesEndTime() - apdat_.GetAppliTime());
			if (restTime < 0) {
				restTime = 0;
			}
			if (moveSalesFailed_ || moveSalesSuccessed_) {
				restTime = 0; // 成功・失敗済みなら0
			}
			return restTime;
		}
		
		// 残り時間が異常なら、行商終了
		public void CheckMoveSalesTrable() {
			// error check
			long diff = GetMoveSalesEndTime() - apdat_.GetAppliTime();
			// Treats an end time at least 24*3600 ahead of, or at least 6*30*24*3600 behind, the
			// app time as broken. The repair then applies only when an end time exists and no move
			// animation frame is active.
			if ((diff >= 24 * 3600)
					|| (diff <= - 6 * 30 * 24 * 3600)) {
				// エラー修正後に、行商中に時間を戻せなくするため、｢行商をしている状態｣を確定させる
				if (GetMoveSalesEndTime() != 0 && nowMoveStartFrame_ == -1 && nowMoveEndFrame_ == -1) {
					Push (SubForm.MakeTalkForm (FLAG_ADD_CONCOUR_9, "行商でトラブルが発生しました。すぐに帰宅します…。"));
					// 時間設定
					SetMoveSalesEndTime(apdat_.GetAppliTime());
					// 行商イベント整理
					allMoveSellOccurenece_.RemoveAllElements ();
					// 宝探し整理
					InitTresureEvent ();
					// 落ちアイテム整理
					InitDiscoverTempItem ();
					// セーブ
					apdat_.SaveGame (true);
					// 帰る
					SetMoveTrackReturn();
				}
			}
		}

		// チェック店繁盛メータ
		public void CheckMakePointLimit() {
			// The upper bound is checked first, so if the limit were negative the final value
			// would be 0.
			if (GetMakePointNow () > GetMakePointLimit ()) {
				SetMakePointNow(GetMakePointLimit());
			}
			if (GetMakePointNow () < 0) {
				SetMakePointNow (0);
			}
		}
		
		public bool CheckRoot() {
			// When KairoBase reports true, every form is removed and the result of that removal is
			// returned; otherwise the result is true.
			if (KairoBase.GetInstance().CheckRoot()) {
				return formMan_.RemoveAllForms();
			}
			return true;
		}

		// 帰還を行ったか？
		public static void CheckNotReturnTrack() {
			// 行商できないなら抜ける
			if (! CheckMoveSaleAvail ()) {
				return ;
			}
			// 行商終了
			if (GetMoveSalesEndTime () - apdat_.GetAppliTime () < 0) {
				// confirm all event acted
				if (CheckAllMoveEventActed ()) {
					SetMoveTrackReturn();
				}
			}

		}

		// 行商アドバンスチェック
		public static void CheckMoveSaleEndAdvance() {
			// if not done
			if (moveSalesSuccessed_) {
				return ;
			}
			// if not done
			if (moveSalesFailed_) {
				return ;
			}
			// if not set
			if (allMoveSellOccurenece_.Size () == 0) {
				return ;
			}
			// 要素に入らなくても大丈夫なのでまず先に抜く
			if (nowMoveStartFrame_ != -1 || nowMoveEndFrame_ != -1) {
				return ;
			}
			// if not start
			if (CheckMoveSalesNow()) {
				return ;
			}
			
			// Reached only when the sale is unresolved, events exist, no move frame is running,
			// and selling is not in progress.
			bool allDone = true ;
			for (int i=0; i<allMoveSellOccurenece_.Size (); i++) {
				if (! ((MoveSellOccurence)allMoveSellOccurenece_.ElementAt (i)).acted_) {
					allDone = false;
				}
			}
			// if all done
			if (allDone && ! moveSalesSuccessed_) {
				// 初期化
				InitMoveSalesTime ();
				// Marking success makes GetMoveSellRestTime return 0 and makes later calls to this
				// method exit early.
				moveSalesSuccessed_ = true;
				SetMoveTrackReturn ();
			}
		}
		
		// 持ち込み最大値で直す
		public static void CheckEquipAmountLimit() {
			// Clamps each entry to the range -3..FLAG_ACHIEVE_EVENTSITE_2.
			for (int i=0; i<haveEquipItemAll_.Length; i++) {
				// 最大値で直す
				if (haveEquipItemAll_ [i] > FLAG_ACHIEVE_EVENTSITE_2) {
					haveEquipItemAll_ [i] = FLAG_ACHIEVE_EVENTSITE_2;
				}
				// 最小値で直す
				if (haveEquipItemAll_ [i] < -3) {
					haveEquipItemAll_ [i] = -3;
				}
			}
		}
		

		
		// アイテム上限に達したら警句
		public static void CheckEquipItemLimit(int id) {
			if (haveEquipItemAll_ [id] < FLAG_ACHIEVE_EVENTSITE_2) { // 上限99
				return ;
			}
			haveEquipItemAll_ [id] = FLAG_ACHIEVE_EVENTSITE_2;
			// The value is clamped on every call, but the SubForm limit notice with the item name
			// is armed only the first time, guarded by flag_list[155].
			if (flag_list [155]) {
				return ;
			}
			SubForm.showEquipAmountLimit_ = true;
			SubForm.showEquipAmountLimitName_ = MoveItem.GetName (id);
			flag_list [155] = true;
		}
		
		public void DrawCustomerFriendId(Graphics g) {
			int yp = 0;
			// Draws, for each customer in the index range used by CheckAndDestroyMissFriendAll,
			// its index and friendId on rows 12 pixels apart, starting at y 50.
			for (int i=FLAG_MAKE_SSS; i<FLAG_ACHIEVE_PARK_2; i++) {
				int friendId = ((Human)humans_.ElementAt (i)).friendId_;
				apdat_.DrawNumImage(g, 236, i, 10, 50 + 12 * yp);
				apdat_.DrawNumImage(g, 297, friendId, 28, 50 + 12 * yp);
				yp ++;
			}
		}

		// ソート
		public static void SortOkashiAll(){
			// Availability is refreshed first so that the sort works on current data.
			CheckAvailableOkashi();
			SortAvailDish();
		}
		
		public override int GetHashCode() {
			return base.GetHashCode ();
		}
		
		public void UpdateNotifyValue() {
			int ticketGet = 0;
			MyNotify mn = MyNotify.GetInstance();
			if (mn.GetValuesNum() > 0) {
				kairo.unity.util.Log.Info ("★mn.GetValuesNum() = " + mn.GetValuesNum(), null);
			}
			// Walks backwards because each value is removed by index as it is read; this keeps the
			// lower indices valid. Every value is removed, whether or not it matches.
			for (int i = mn.GetValuesNum() - 1; i >= 0; i--) {
				string notifyKey = mn.GetValue (i);
				// A key such as "ticket_5" adds 5. Parsed amounts that are not positive are
				// ignored, and Int32.Parse throws on digits beyond the range of int.
				if (Regex.IsMatch (notifyKey, "^ticket_[0-9]+$")) {
					string[] splits = StringUtil.Split (notifyKey, "_");
					int ticketGetNew = 0;
					if (splits.Length >= 2) {
						ticketGetNew = Int32.Parse(splits [1]);
					}
					if (ticketGetNew > 0) {
						ticketGet += ticketGetNew;
					}
				}
				mn.RemoveValues (new int[]{ i });
			}
			// The amounts are summed first, so several notifications still produce one AddTicket
			// call, one save and one event form.
			if (ticketGet > 0) {
				apdat_.AddTicket(ticketGet);
				apdat_.SaveGame ();
				apdat_.Push(SubForm.MakeEventForm (LT ("ﾌﾟｯｼｭ通知により\nﾎﾞｰﾅｽが届きました")));
			}
		}
	}
}
