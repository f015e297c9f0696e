/*
 * Progress checks and one-time rewards for the main game form, plus a static renderer for a
 * friend's shop. Most checks read the shared flag_list or values held by apdat_, and when a
 * condition is met they queue dialogue with Push(SubForm.MakeTalkForm/MakeEventForm) and grant
 * items, medals or menus. Then they set a flag so the reward is not given again. flag_list is
 * touched from static methods too, so it is shared state rather than per-instance. A few checks
 * work in pairs or with a setter: Set…Suspend marks an interrupted action and Check…Suspend
 * reports it, and CheckEvolveGetTicket_1 must run before _2.
 */
using System;
using kairo.unity.ui;
using kairo.unity.util;
using main;
using data;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Checks the eleven move-sale places 0 to 10 in order and fires at most one reward per
		/// call, returning right after it. Each place has an 80% tier and a 100% tier with separate
		/// flags. A rate of 100 also passes the 80 test, so a place first reached at 100% gets tier
		/// 1 on one call and tier 2 on the next call.
		/// </summary>
		public void CheckMoveSaleAchievement()
		{
			int placeNo				= 0;
			int rate				= 0;
			placeNo					= 0;
			// Place 0's rate is computed here; each later block resets placeNo and recomputes the
			// rate the same way.
			rate					= SubForm.CulcMoveSellPlaceAchievement(placeNo);
			if(rate >= 80 && !flag_list[FLAG_ACHIEVE_PARK_1]){
				DoAchieveEvent(1,placeNo);
				flag_list[FLAG_ACHIEVE_PARK_1] = true;
				return;
			}
			if(rate >= 100 && !flag_list[FLAG_ACHIEVE_PARK_2]){
				DoAchieveEvent(2,placeNo);
				flag_list[FLAG_ACHIEVE_PARK_2] = true;
				return;
			}
			placeNo			= 1;
			rate			= SubForm.CulcMoveSellPlaceAchievement(placeNo);
			if(rate >= 80 && !flag_list[FLAG_ACHIEVE_SUPER_1]){
				DoAchieveEvent(1,placeNo);
				flag_list[FLAG_ACHIEVE_SUPER_1] = true;
				return;
			}
			if(rate >= 100 && !flag_list[FLAG_ACHIEVE_SUPER_2]){
				DoAchieveEvent(2,placeNo);
				flag_list[FLAG_ACHIEVE_SUPER_2] = true;
				return;
			}
			placeNo			= 2;
			rate			= SubForm.CulcMoveSellPlaceAchievement(placeNo);
			if(rate >= 80 && !flag_list[FLAG_ACHIEVE_ELE_SCHOOL_1]){
				DoAchieveEvent(1,placeNo);
				flag_list[FLAG_ACHIEVE_ELE_SCHOOL_1] = true;
				return;
			}
			if(rate >= 100 && !flag_list[FLAG_ACHIEVE_ELE_SCHOOL_2]){
				DoAchieveEvent(2,placeNo);
				flag_list[FLAG_ACHIEVE_ELE_SCHOOL_2] = true;
				return;
			}
			placeNo			= 3;
			rate			= SubForm.CulcMoveSellPlaceAchievement(placeNo);
			if(rate >= 80 && !flag_list[FLAG_ACHIEVE_MALL_1]){
				DoAchieveEvent(1,placeNo);
				flag_list[FLAG_ACHIEVE_MALL_1] = true;
				return;
			}
			if(rate >= 100 && !flag_list[FLAG_ACHIEVE_MALL_2]){
				DoAchieveEvent(2,placeNo);
				flag_list[FLAG_ACHIEVE_MALL_2] = true;
				return;
			}
			placeNo			= 4;
			rate			= SubForm.CulcMoveSellPlaceAchievement(placeNo);
			if(rate >= 80 && !flag_list[FLAG_ACHIEVE_GAMECENTER_1]){
				DoAchieveEvent(1,placeNo);
				flag_list[FLAG_ACHIEVE_GAMECENTER_1] = true;
				return;
			}
			if(rate >= 100 && !flag_list[FLAG_ACHIEVE_GAMECENTER_2]){
				DoAchieveEvent(2,placeNo);
				flag_list[FLAG_ACHIEVE_GAMECENTER_2] = true;
				return;
			}
			placeNo			= 5;
			rate			= SubForm.CulcMoveSellPlaceAchievement(placeNo);
			if(rate >= 80  && !flag_list[FLAG_ACHIEVE_OFFICE_TOWN_1]){
				DoAchieveEvent(1,placeNo);
				flag_list[FLAG_ACHIEVE_OFFICE_TOWN_1] = true;
				return;
			}
			if(rate >= 100 && !flag_list[FLAG_ACHIEVE_OFFICE_TOWN_2]){
				DoAchieveEvent(2,placeNo);
				flag_list[FLAG_ACHIEVE_OFFICE_TOWN_2] = true;
				return;
			}
			placeNo			= 6;
			rate			= SubForm.CulcMoveSellPlaceAchievement(placeNo);
			if(rate >= 80 && !flag_list[FLAG_ACHIEVE_UNIVERSITY_1]){
				DoAchieveEvent(1,placeNo);
				flag_list[FLAG_ACHIEVE_UNIVERSITY_1] = true;
				return;
			}
			if(rate >= 100 && !flag_list[FLAG_ACHIEVE_UNIVERSITY_2]){
				DoAchieveEvent(2,placeNo);
				flag_list[FLAG_ACHIEVE_UNIVERSITY_2] = true;
				return;
			}
			placeNo			= 7;
			rate			= SubForm.CulcMoveSellPlaceAchievement(placeNo);
			if(rate >= 80 && !flag_list[FLAG_ACHIEVE_EVENTSITE_1]){
				DoAchieveEvent(1,placeNo);
				flag_list[FLAG_ACHIEVE_EVENTSITE_1] = true;
				return;
			}
			if(rate >= 100 && !flag_list[FLAG_ACHIEVE_EVENTSITE_2]){
				DoAchieveEvent(2,placeNo);
				flag_list[FLAG_ACHIEVE_EVENTSITE_2] = true;
				return;
			}
			placeNo			= 8;
			rate			= SubForm.CulcMoveSellPlaceAchievement(placeNo);
			if(rate >= 80 && !flag_list[FLAG_ACHIEVE_RESIDENTIAL_1]){
				DoAchieveEvent(1,placeNo);
				flag_list[FLAG_ACHIEVE_RESIDENTIAL_1] = true;
				return;
			}
			if(rate >= 100 && !flag_list[FLAG_ACHIEVE_RESIDENTIAL_2]){
				DoAchieveEvent(2,placeNo);
				flag_list[FLAG_ACHIEVE_RESIDENTIAL_2] = true;
				return;
			}
			placeNo			= 9;
			rate			= SubForm.CulcMoveSellPlaceAchievement(placeNo);
			if(rate >= 80 && !flag_list[FLAG_ACHIEVE_LUXURY_1]){
				DoAchieveEvent(1,placeNo);
				flag_list[FLAG_ACHIEVE_LUXURY_1] = true;
				return;
			}
			if(rate >= 100 && !flag_list[FLAG_ACHIEVE_LUXURY_2]){
				DoAchieveEvent(2,placeNo);
				flag_list[FLAG_ACHIEVE_LUXURY_2] = true;
				return;
			}
			placeNo			= 10;
			rate			= SubForm.CulcMoveSellPlaceAchievement(placeNo);
			if(rate >= 80 && !flag_list[FLAG_ACHIEVE_SPACE_1]){
				DoAchieveEvent(1,placeNo);
				flag_list[FLAG_ACHIEVE_SPACE_1] = true;
				return;
			}
			if(rate >= 100 && !flag_list[FLAG_ACHIEVE_SPACE_2]){
				DoAchieveEvent(2,placeNo);
				flag_list[FLAG_ACHIEVE_SPACE_2] = true;
				return;
			}
		}
		
		//--------------------------------
		public void DoAchieveEvent(int lv,int place)
		{
			string placeName	= data.MoveSellOccurence.GetPlaceName(place);
			// LT gets the place name and the threshold joined by a tab, matching the <0> and <1>
			// placeholders. The threshold values 80 and 100 are fixed here, not taken from the
			// caller's rate.
			string text1		= LT("<0>の達成率が<1>%を超えたのでお祝いの封筒が届いております",placeName + "\t" + 80);
			string text2		= LT("<0>の達成率が<1>%になりましたのでお祝いの封筒が届いております",placeName + "\t" + 100);
			string text3		= "お祝いにﾌﾟﾚﾐｱﾁｹｯﾄを1枚<br>もらいました";
			string text4		= "お祝いにﾌﾟﾚﾐｱﾁｹｯﾄを3枚<br>もらいました";
			// lv 1 gives a 1-ticket reward and lv 2 a 3-ticket reward; any other lv pushes
			// nothing.
			if(lv == 1){
				int medal		= 1;
				// Outside Japanese, the message is translated and its count rewritten by
				// ReplaceRate while medal still holds the base count. TicketRate rescales medal
				// only afterwards, so the two stay in that order.
				if(!Jp()){
					text3		= LT(text3);
					text3		= main.AppData.ReplaceRate(text3,medal);
					medal		= main.AppData.TicketRate(medal);
				}
				// The talk form is pushed before the event form that carries the ticket grant.
				Push(SubForm.MakeTalkForm(text1));
				Push(SubForm.MakeEventForm(text3,false,medal));
			}
			if(lv == 2){
				int medal		= 3;
				if(!Jp()){
					text4		= LT(text4);
					text4		= main.AppData.ReplaceRate(text4,medal);
					medal		= main.AppData.TicketRate(medal);
				}
				Push(SubForm.MakeTalkForm(text2));
				Push(SubForm.MakeEventForm(text4,false,medal));
			}
		}
		
		//--------------------------------
		public void EnableUseItemMenu()
		{
			// One-time unlock of the item menu: a tutorial talk, three starter items (0, 5, 10)
			// and a popup. The flag is set last, so later calls do nothing.
			if(!flag_list[FLAG_USE_ITEM_AVAILABLE]){
				Push(SubForm.MakeTalkForm("私の方で進めていた調理アイテムの準備が整いました!!\tアイテムは食材や店員の成長にご利用頂ける便利な機能なので<br>うまく活用していきたいですね。\tさっそく画面下の「<co=0066cc>アイテム</co>」からご確認下さい!!"));
				AddNewMoveItem(0);
				AddNewMoveItem(5);
				AddNewMoveItem(10);
				apdat_.AddPopup("ﾒﾆｭｰ「ｱｲﾃﾑ」が使用可能",50);
				flag_list[FLAG_USE_ITEM_AVAILABLE] = true;
			}
		}
		
		//--------------------------------
		public static void SetMakingSuspend(bool set)
		{
			flag_list[FLAG_MAKING_SUSPEND] = set;
		}
		
		//--------------------------------
		public void CheckMakingSuspend()
		{
			if(flag_list[FLAG_MAKING_SUSPEND]){
				try{
					// The flag is cleared before saving so the saved game no longer carries it and
					// the notice appears once. If SaveGame throws, the exception is only logged,
					// the talk form is skipped, and the flag stays cleared in memory.
					flag_list[FLAG_MAKING_SUSPEND] = false;
					apdat_.SaveGame(true);
					Push(SubForm.MakeTalkForm("はっ…!!<br>私の電子手帳の記録によると…\t前回は新レシピの創作中にゲームが終了してしまったようです…\t途中で終了してしまうと創作ポイントだけ消費されてしまいますのでご注意下さい。<br>私も陰ながら応援しています。"));
				}catch(Exception ex){
					Log.Info(ex);
				}
			}
		}
		
		//--------------------------------
		public static void SetDendouSuspend(bool set)
		{
			flag_list[FLAG_DENDOU_SUSPEND] = set;
		}
		
		//--------------------------------
		public void CheckDendouSuspend()
		{
			if(flag_list[FLAG_DENDOU_SUSPEND]){
				try{
					// Same order as CheckMakingSuspend: clear, save, then notify, with any
					// exception logged instead of rethrown.
					flag_list[FLAG_DENDOU_SUSPEND] = false;
					apdat_.SaveGame(true);
					Push(SubForm.MakeTalkForm("はっ…!!<br>私の電子手帳の記録によると…\t前回は殿堂ﾁｬﾚﾝｼﾞ挑戦中にゲームが終了してしまったようです…\t途中で終了してしまうと創作ポイントだけ消費されてしまいますのでご注意下さい。<br>私も陰ながら応援しています。"));
				}catch(Exception ex){
					Log.Info(ex);
				}
			}
		}
		
		//--------------------------------
		public void CheckSpecialDayEvent()
		{
			int year	= apdat_.save_.ints[(int)IntValue.Date_Year];
			int month	= apdat_.save_.ints[(int)IntValue.Date_Month];
			int day		= apdat_.save_.ints[(int)IntValue.Date_Day];
			
			// Only the saved day is compared, so this matches the 22nd of every month. The text is
			// rewritten with the base count 3 and the grant is TicketRate(3).
			if(day == 22){
				string text	= LT("あ、そうそう…\t今日はショートケーキの日らしいので…\t協会から<co=0066cc>プレミアチケット</co>が<br><co=0066cc>3枚</co>到着しました!!美味しいお菓子を作りに活かしましょう。");
				if(!Jp()){
					text	= main.AppData.ReplaceRate(text,3);
				}
				Push(SubForm.MakeTalkForm(text));
				apdat_.AddPlatinumMedal(main.AppData.TicketRate(3));
			}
		}
		
		//--------------------------------
		public void AddSlotEstimateSousakuPointUp()
		{
			// Uses up a pending slot bonus flag: the make-point limit grows by 1, and the flag is
			// cleared so the bonus applies once.
			if(apdat_.GetFlagGatyaGetSousakuPointUp()){
				ExtendMakePointLimit(1);
				apdat_.SetFlagGatyaGetSousakuPointUp(false);
			}
		}
		
		//--------------------------------
		public void AddSlotEstimateMedal()
		{
			// Moves the pending medal estimate into the medal total and zeroes it; an estimate of
			// 0 or less leaves everything untouched.
			if(apdat_.GetGetMedalEstimate() > 0){
				apdat_.AddMedal(apdat_.GetGetMedalEstimate());
				apdat_.SetGetMedalEstimate(0);
			}
		}
		
		//--------------------------------
		public void AutoHealMakePoint()
		{
			// Runs at most once. If points are above 3, the flag stays unset and the check repeats
			// on later calls.
			if(flag_list[FLAG_FIRST_HEAL_MAKEPOINT]){
				return;
			}
			if(GetMakePointNow() <= 3){
				Push(SubForm.MakeTalkForm("おや…左上に表示されている創作ポイントが少ないですね…これでは新しいレシピを創作できません。\t時間の経過で自然に回復するので、しばらくお客さんの観察をして売上を稼ぐのも良いかと思います。\tなお今回は私が事前に入手してた<co=0066cc>プレミアチケット</co>を使い回復してみましょう!!"));
				// The heal form is pushed right after the explanation so it follows that dialogue.
				Push(SubForm.MakeSpecialMiniMakeHealForm("創作ﾎﾟｲﾝﾄ回復","創作ﾎﾟｲﾝﾄが<co=ffff00>全回復</co>しました!!"));
				flag_list[FLAG_FIRST_HEAL_MAKEPOINT] = true;
			}
		}
		
		//--------------------------------
		public void CheckEnableReform()
		{
			if(flag_list[FLAG_REFORM_AVAILABLE]){
				return;
			}
			// Adds up the available interior entries across the eight interior categories; the
			// reform service opens once the total exceeds 8, i.e. at 9 or more.
			int availInCount	= 0;
			availInCount	   += main.AppData.GetListAvailInterior((int)PreIndex.Interior).Length;
			availInCount	   += main.AppData.GetListAvailInterior((int)PreIndex.Interior2).Length;
			availInCount	   += main.AppData.GetListAvailInterior((int)PreIndex.Interior3).Length;
			availInCount	   += main.AppData.GetListAvailInterior((int)PreIndex.Interior4).Length;
			availInCount	   += main.AppData.GetListAvailInterior((int)PreIndex.Interior5).Length;
			availInCount	   += main.AppData.GetListAvailInterior((int)PreIndex.Interior6).Length;
			availInCount	   += main.AppData.GetListAvailInterior((int)PreIndex.Interior7).Length;
			availInCount	   += main.AppData.GetListAvailInterior((int)PreIndex.Interior8).Length;
			
			if(availInCount > 8 && !flag_list[FLAG_REFORM_AVAILABLE]){
				Push(SubForm.MakeTalkForm(FLAG_ADD_SHOP_SUPER_BOOST_SKILL,"ちわーっす!!森野工務店です!!この度、巨匠に弟子入り８年のすえ店舗の改装サービスを開始しました。\t今後インテリアを手に入れたりした際はわが工務店をご利用ください。\tあなただけのステキな店舗に改装してみせましょう。"));
				apdat_.AddPopup("ﾊﾟﾝﾌﾟｷﾝ商会に「森野工務店」が追加",FLAG_ADD_KOKOROE);
				// Along with the dialogue and popup, one stock of item 1 is added before the flag
				// is set.
				AddItemStock(1,1);
				flag_list[FLAG_REFORM_AVAILABLE] = true;
			}
		}
		
		//--------------------------------
		public static void DrawFriendShopInterior(Graphics g,data.Sweets friendSweets,int[] interiorData,int gameHeight,int dendouPoint)
		{
			// The shared shelf is marked available and given the friend's sweets so every Draw
			// below shows them.
			temp_shelf_friend.available_ = true;
			temp_shelf_friend.goods_ = friendSweets;
		
			// Maps points to a rank from 0 to 10 through descending thresholds, with the
			// PRODUCTION_9_NEED_EXP test first. Example: 7500 fails every test down to 5000, so
			// the rank is 5.
			int dendouRank	= 0;
			if(dendouPoint >= PRODUCTION_9_NEED_EXP){
				dendouRank	= 10;
			}else if(dendouPoint >= 100000){
				dendouRank	= 9;
			}else if(dendouPoint >= 50000){
				dendouRank	= 8;
			}else if(dendouPoint >= 20000){
				dendouRank	= 7;
			}else if(dendouPoint >= 10000){
				dendouRank	= 6;
			}else if(dendouPoint >= 5000){
				dendouRank	= 5;
			}else	if(dendouPoint >= 3000){
				dendouRank	= 4;
			}else	if(dendouPoint >= 1000){
				dendouRank	= 3;
			}else if(dendouPoint >= 500){
				dendouRank	= 2;
			}else if(dendouPoint >= 100){
				dendouRank	= 1;
			}else{
				dendouRank	= 0;
			}
			// Rank picks shelf kind, shelf count and work-table count. Rank 5 from the 7500
			// example gives kind 5, 5 shelves and 3 work tables.
			int shelfKind	= 0;
			switch(dendouRank){
			case 9:
			case 10:
				shelfKind	= 9;
				break;
			case 6:
			case 7:
			case 8:
				shelfKind	= 3;
				break;
			case 3:
			case 4:
			case 5:
				shelfKind	= 5;
				break;
			case 0:
			case 1:
			case 2:
				shelfKind	= 1;
				break;
			}
			
			int shelfNum	= 0;
			switch(dendouRank){
			case 9:
			case 10:
				shelfNum	= 7;
				break;
			case 6:
			case 7:
			case 8:
				shelfNum	= 6;
				break;
			case 4:
			case 5:
				shelfNum	= 5;
				break;
			case 2:
			case 3:
				shelfNum	= 4;
				break;
			case 0:
			case 1:
				shelfNum	= 3;
				break;
			}
			int workNum		= 2;
			switch(dendouRank){
			case 6:
			case 7:
			case 8:
			case 9:
			case 10:
				workNum	= 4;
				break;
			case 3:
			case 4:
			case 5:
				workNum	= 3;
				break;
			case 0:
			case 1:
			case 2:
				workNum	= 2;
				break;
			}
			
			// The origin is moved up 13 and restored at the end, and drawing is clipped to the
			// shop frame, so callers see their origin unchanged.
			int oldOriginX			= g.GetOriginX();
			int oldOriginY			= g.GetOriginY();
			g.SetOrigin(oldOriginX,oldOriginY-13);
			g.SetClip(7,39,225,184);
			// posOffset pushes the whole scene down 17 pixels inside the shifted origin.
			int posOffset	= 17;
			g.DrawImage(main.AppData.resBack_.img[1],18,46+posOffset);	//床
			int wallLen			= 9;
			for(int i=0;i < 17;i+=1){
				main.AppData.resCom_.seb[(int)ComIndex.BackWall].DrawFrame(g,FIRST_ROLE_CHANGE+i*wallLen-5,FLAG_ADD_LIMIT_9999+posOffset,main.AppData.resCom_.img,0,-1);
			}
			wallLen			= 6;
			for(int i=0;i < 5;i+=1){
				main.AppData.resCom_.seb[(int)ComIndex.SideWallLeft].DrawFrame(g,204+i*2-5,FLAG_ADD_LIMIT_9999+i*wallLen+posOffset,main.AppData.resCom_.img,0,-1);		//左	横
			}
			
			// Four base tiles at x = 59, 91, 123 and 155 on a common row.
			main.AppData.resCom_.DrawSeb(g,59,FLAG_ITEM_TO_CLERK_AVAILABLE + posOffset- 18 + 1,(int)ComIndex.Base,0);
			main.AppData.resCom_.DrawSeb(g,91,FLAG_ITEM_TO_CLERK_AVAILABLE + posOffset- 18 + 1,(int)ComIndex.Base,0);
			main.AppData.resCom_.DrawSeb(g,123,FLAG_ITEM_TO_CLERK_AVAILABLE + posOffset- 18 + 1,(int)ComIndex.Base,0);
			main.AppData.resCom_.DrawSeb(g,155,FLAG_ITEM_TO_CLERK_AVAILABLE + posOffset- 18 + 1,(int)ComIndex.Base,0);
			
			g.DrawImage(main.AppData.resBack_.img[8],59,91 + posOffset);	//左のレジ近
			
			// Fixed slot layout: 0 register, 1 drink dispenser, 2 packer, 3 ribbon, 4 cooler box,
			// 6 work-area variant, 7 pack table.
			int [] rInt		= interiorData;
			int standNo		= rInt[0];
			int drinkNo		= rInt[1];
			int packNo		= rInt[2];
			int boxNo		= rInt[3];
			int oshikiNo	= rInt[4];
			int curtainNo	= rInt[6];
			int tableNo		= rInt[7];
			
			main.AppData.resFurniture_.DrawSeb(g,0,0,(int)FurnitureIndex.Ribbon,boxNo);//管理区リボン
			
			main.AppData.resFurniture_.DrawSeb(g,0,0,(int)FurnitureIndex.Cash,standNo);//レジ
			main.AppData.resFurniture_.DrawSeb(g,0,0,(int)FurnitureIndex.PackTable,tableNo);//包装机
			
			main.AppData.resFurniture_.DrawSeb(g,0,0,(int)FurnitureIndex.Dispenser,drinkNo);//ドリンク
			main.AppData.resFurniture_.DrawSeb(g,0,0,(int)FurnitureIndex.Pack,packNo);//包装機
			main.AppData.resFurniture_.DrawSeb(g,0,0,(int)FurnitureIndex.Coolerbox,oshikiNo);//保冷器
			
			g.DrawImage(main.AppData.resBack_.img[5],0,FLAG_TUT_SELECT_MOVE_EQUIP+posOffset-1-FLAG_AWARD_FIRST);	//左
			main.AppData.resBack_.DrawSeb(g,0,FLAG_TUT_SELECT_MOVE_EQUIP+posOffset-1,10);
			
			//商品の棚
			g.DrawImage(main.AppData.resBack_.img[7],146,FLAG_ADD_CONCOUR_9+posOffset-1);	//右の水色	
			
			g.DrawImage(main.AppData.resBack_.img[2],147,FLAG_TUT_SELECT_MOVE_PLACE+posOffset-1);	//右の商品入れ
			
			// The shelf takes the kind's maximum stock and is filled to it, so the friend's shop
			// always looks fully stocked.
			temp_shelf_friend.kind_ 			= shelfKind;
			temp_shelf_friend.SetMaxAboutKind(shelfKind);
			temp_shelf_friend.amountsOfGoods_	= temp_shelf_friend.maxAmountsOfGoods_;
			
			// Shelves are added by threshold. The three lower shelves guarded by 3 or 2 are always
			// drawn, since shelfNum is at least 3. The total drawn therefore equals shelfNum: 3
			// gives three lower shelves and 7 adds the fourth lower and all three upper.
			if(shelfNum >= 7){
				temp_shelf_friend.Draw(g,20,FLAG_ADD_CONCOUR_11 + posOffset-3,0);	//上
			}
			if(shelfNum >= 6){
				temp_shelf_friend.Draw(g,FLAG_CONCOUR_WIN_51,FLAG_ADD_CONCOUR_11 + posOffset-3,0);	//上
			}
			if(shelfNum >= 5){
				temp_shelf_friend.Draw(g,100,FLAG_ADD_CONCOUR_11 + posOffset-3,0);	//上
			}
			
			if(shelfNum >= 3){
				temp_shelf_friend.Draw(g,20,FLAG_ADD_CONCOUR_11 + posOffset-3+36,0);	//下		
			}
			if(shelfNum >= 2){
				temp_shelf_friend.Draw(g,FLAG_CONCOUR_WIN_51,FLAG_ADD_CONCOUR_11 + posOffset-3+36,0);	//下
			}
			if(shelfNum >= 2){
				temp_shelf_friend.Draw(g,FLAG_FIRST_STOP_JP,FLAG_ADD_CONCOUR_11 + posOffset-3+36,0);	//下
			}
			if(shelfNum >= 4){
				temp_shelf_friend.Draw(g,180,FLAG_ADD_CONCOUR_11 + posOffset-3+36,0);	//下		
			}
			
			int workOffsetX	= -5;
			int workOffsetY	= -16;
			
			// Two work tables are always drawn and a third and fourth come with workNum 3 and 4.
			// The right-hand pair is mirrored, and flip is reset to FLIP_NO after each group so
			// later drawing is not mirrored.
			if(workNum >= 3){
				main.AppData.resFurniture_.DrawSeb(g,30+workOffsetX - 2 +12+2-2,198+workOffsetY,(int)FurnitureIndex.WorkTable,curtainNo);		//台
			}
			main.AppData.resFurniture_.DrawSeb(g,FLAG_MAKE_S+workOffsetX - 2+10+2-2,198+workOffsetY,(int)FurnitureIndex.WorkTable,curtainNo);	//台
			g.SetFlipMode(data.GlobalStatic.FLIP_LEFT_RIGHT);
			main.AppData.resFurniture_.DrawSeb(g,FLAG_YOBI_21+workOffsetX + 2 - 10-4+2,198+workOffsetY,(int)FurnitureIndex.WorkTable,curtainNo);	//台
			if(workNum >= 4){
				main.AppData.resFurniture_.DrawSeb(g,210+workOffsetX + 2 - 12-4+2,198+workOffsetY,(int)FurnitureIndex.WorkTable,curtainNo);	//台
			}
			g.SetFlipMode(data.GlobalStatic.FLIP_NO);
		
			workOffsetX	= -12;
			workOffsetY	= -7;
			
			// Coolers follow the same count and mirroring pattern as the work tables, with their
			// own offsets.
			if(workNum >= 3){
				main.AppData.resFurniture_.DrawSeb(g,30+workOffsetX - 2,198+workOffsetY,(int)FurnitureIndex.Cooler,curtainNo);		//冷蔵庫
			}
			main.AppData.resFurniture_.DrawSeb(g,FLAG_MAKE_S+workOffsetX - 2,198+workOffsetY,(int)FurnitureIndex.Cooler,curtainNo);	//冷蔵庫
			g.SetFlipMode(data.GlobalStatic.FLIP_LEFT_RIGHT);
			main.AppData.resFurniture_.DrawSeb(g,FLAG_YOBI_21+workOffsetX + 2,198+workOffsetY,(int)FurnitureIndex.Cooler,curtainNo);	//冷蔵庫
			if(workNum >= 4){
				main.AppData.resFurniture_.DrawSeb(g,210+workOffsetX + 2,198+workOffsetY,(int)FurnitureIndex.Cooler,curtainNo);	//冷蔵庫
			}
			g.SetFlipMode(data.GlobalStatic.FLIP_NO);
			
			// The clip is cleared first so the red border at the frame edge is not cut off.
			g.ClearClip();
			g.SetColor(173,12,8);
			g.DrawRect(7,39,224,183);
			
			g.SetOrigin(oldOriginX,oldOriginY);
		}
		
		//--------------------------------
		public static void SetMyShopOsusumeSweets(data.Sweets setSweets)
		{
			// The shared myselfSweets is handed to CopySweets on the given object; a null
			// setSweets throws NullReferenceException.
			setSweets.CopySweets(myselfSweets);
		}
		
		//--------------------------------
		public override void Suspend()
		{
			// The base suspend runs first. The game is then saved only when this form is topmost,
			// so no save happens while another form covers it, and save failures are only logged.
			base.Suspend();
			
			try{
			if(formMan_.GetTopForm() == this){
				apdat_.SaveGame(true);
			}
			}catch(Exception ex){
				Log.Info(ex);
			}
		}
		
		//--------------------------------
		public void CheckMoveLvAndGetInterior()
		{
			int type		= -1;
			int number		= -1;
			
			if(GetMoveSaleLv() >= DISCOVER_PROG_BABAROA){
				type		= 0;
				number		= 6;
				if(!data.GatyaItem.CheckHaveInterior(type,number)){
					main.AppData.EnableInterior(type,number);
					Push(SubForm.MakeTalkForm("店長！\t何やら、行商を頑張っている業績が認められ、ﾊﾟﾃｨｼｴ協会からインテリアをいただきました。\t気分転換にリフォームしてみるのもいいかもしれませんね。"));
					Push(SubForm.MakeEventForm("新しいインテリアを<br>もらいました！"));
					return;
				}
			}
			if(GetMoveSaleLv() >= 21){
				type		= 1;
				number		= 6;
				if(!data.GatyaItem.CheckHaveInterior(type,number)){
					main.AppData.EnableInterior(type,number);
					Push(SubForm.MakeTalkForm("店長！\t何やら、行商を頑張っている業績が認められ、ﾊﾟﾃｨｼｴ協会からインテリアをいただきました。\t気分転換にリフォームしてみるのもいいかもしれませんね。"));
					Push(SubForm.MakeEventForm("新しいインテリアを<br>もらいました！"));
					return;
				}
			}
			if(GetMoveSaleLv() >= 25){
				type		= 2;
				number		= 6;
				if(!data.GatyaItem.CheckHaveInterior(type,number)){
					main.AppData.EnableInterior(type,number);
					Push(SubForm.MakeTalkForm("店長！\t何やら、行商を頑張っている業績が認められ、ﾊﾟﾃｨｼｴ協会からインテリアをいただきました。\t気分転換にリフォームしてみるのもいいかもしれませんね。"));
					Push(SubForm.MakeEventForm("新しいインテリアを<br>もらいました！"));
					return;
				}
			}
			if(GetMoveSaleLv() >= 17){
				type		= 4;
				number		= 6;
				if(!data.GatyaItem.CheckHaveInterior(type,number)){
					main.AppData.EnableInterior(type,number);
					Push(SubForm.MakeTalkForm("店長！\t何やら、行商を頑張っている業績が認められ、ﾊﾟﾃｨｼｴ協会からインテリアをいただきました。\t気分転換にリフォームしてみるのもいいかもしれませんね。"));
					Push(SubForm.MakeEventForm("新しいインテリアを<br>もらいました！"));
					return;
				}
			}
			if(GetMoveSaleLv() >= 29){
				type		= 5;
				number		= 6;
				if(!data.GatyaItem.CheckHaveInterior(type,number)){
					main.AppData.EnableInterior(type,number);
					Push(SubForm.MakeTalkForm("店長！\t何やら、行商を頑張っている業績が認められ、ﾊﾟﾃｨｼｴ協会からインテリアをいただきました。\t気分転換にリフォームしてみるのもいいかもしれませんね。"));
					Push(SubForm.MakeEventForm("新しいインテリアを<br>もらいました！"));
					return;
				}
			}
			if(GetMoveSaleLv() >= 5){
				type		= 6;
				number		= 6;
				if(!data.GatyaItem.CheckHaveInterior(type,number)){
					main.AppData.EnableInterior(type,number);
					Push(SubForm.MakeTalkForm("店長！\t何やら、行商を頑張っている業績が認められ、ﾊﾟﾃｨｼｴ協会からインテリアをいただきました。\t気分転換にリフォームしてみるのもいいかもしれませんね。"));
					Push(SubForm.MakeEventForm("新しいインテリアを<br>もらいました！"));
					return;
				}
			}
			if(GetMoveSaleLv() >= 11){
				type		= 7;
				number		= 6;
				if(!data.GatyaItem.CheckHaveInterior(type,number)){
					main.AppData.EnableInterior(type,number);
					Push(SubForm.MakeTalkForm("店長！\t何やら、行商を頑張っている業績が認められ、ﾊﾟﾃｨｼｴ協会からインテリアをいただきました。\t気分転換にリフォームしてみるのもいいかもしれませんね。"));
					Push(SubForm.MakeEventForm("新しいインテリアを<br>もらいました！"));
					return;
				}
			}
		}
		
		//--------------------------------
		public void CheckEvolveGetTicket_1()
		{
			if(apdat_.GetEvolveGetTicket() > 0){
				Push(SubForm.MakeTalkForm("あ、先ほどの創作中に新ﾚｼﾋﾟが発見されたことを祝い、ﾊﾟﾃｨｼｴ協会から…"));
				getEvolveTicket_	= true;
			}
		}
		
		//--------------------------------
		public void CheckEvolveGetTicket_2()
		{
			// Runs only after CheckEvolveGetTicket_1 has set getEvolveTicket_. The displayed text
			// is built with a fixed 2, while the grant uses the stored ticket count.
			if(getEvolveTicket_){
				string text		= LT("なんと、<co=0066cc>ﾌﾟﾚﾐｱﾁｹｯﾄ</co>を<br>2枚手に入れました!!");
				if(!Jp()){
					text		= main.AppData.ReplaceRate(text,2);
				}
				
				Push(SubForm.MakeEventForm(text));
				getEvolveTicket_	= false;
				// The stored count must be read for the grant before InitEvolveGetTicket resets
				// it.
				apdat_.AddPlatinumMedal(main.AppData.TicketRate(apdat_.GetEvolveGetTicket()));
				apdat_.InitEvolveGetTicket();
			}
		}
		
		//--------------------------------
		public void CheckLoginAmount()
		{
			// Three independent login-total unlocks at 10, 20 and 5 days, each guarded by its own
			// flag. A first call at 20 or more days pushes all three, in the order 10, 20, 5.
			if(!flag_list[FLAG_DENDOU_APPEAR] && apdat_.GetTotalLoginAmount() >= 10){
				Push(SubForm.MakeTalkForm("さらに何か封筒が届きました。ログイン通算<co=0066cc>10日</co>特典で…<br><co=0066cc>殿堂ﾁｬﾚﾝｼﾞ</co>開催のお知らせと書いてあります。\t未発見の食材も自由に組み合わせて調理を楽しめる会で、なんと賞品も出るみたいです!!\tさっそく画面下の、<br>｢<co=0066cc>お菓子</co>｣-｢<co=0066cc>殿堂ﾁｬﾚﾝｼﾞ</co>｣を選んでみましょう!!"));
				apdat_.AddPopup("ﾒﾆｭｰに「殿堂ﾁｬﾚﾝｼﾞ」を追加",FLAG_ADD_KOKOROE);
				flag_list[FLAG_DENDOU_APPEAR] = true;
			}
			if(!flag_list[FLAG_LABO_AVAILABLE] && apdat_.GetTotalLoginAmount() >= 20){
				Push(SubForm.MakeTalkForm(FLAG_FIRST_MONEY_MINUS_2,"こんにちは。<br>ログイン通算が<co=0066cc>20日</co>を達成したと聞いてやって来ました。\t長く遊んで頂いている感謝の気持ちを込めて…<co=0066cc>レシピラボ</co>を開設しました。私はそこの受付です!!\tレシピラボでは一度作られたお店の商品を、更に磨くことができちゃいます!!\tコンクールであと一歩だった…<br>そんなときは、ぜひ画面下の<br>｢<co=0066cc>経営</co>｣からラボをご利用下さいませ。では失礼します。"));
				apdat_.AddPopup("レシピラボが追加されました",FLAG_ADD_KOKOROE);
				flag_list[FLAG_LABO_AVAILABLE] = true;
			}
			if(!flag_list[FLAG_ITEM_COMPOSITION_AVAILABLE] && apdat_.GetTotalLoginAmount() >= 5){
				Push(SubForm.MakeTalkForm("おめでとうございます。ログインが<co=0066cc>5日</co>を超えましたね。ここでなんと…\t<co=0066cc>ｱｲﾃﾑ合成</co>が使用可能になったみたいですよ!!画面下の｢ｱｲﾃﾑ｣から開いてみましょう。\t今後も<co=0066cc>ログイン日数</co>が増えるとステキなコマンドが追加される可能性があるとかないとか噂されております。お楽しみに。"));
				apdat_.AddPopup("ｱｲﾃﾑ合成が使用可能",FLAG_ADD_KOKOROE);
				flag_list[FLAG_ITEM_COMPOSITION_AVAILABLE] = true;
			}
		}
		
		/// <summary>
		/// Same unlock sequence as EnableUseItemMenu, but it also needs addNewMoveItem_. It returns
		/// early if the menu is already open or that field is false.
		/// </summary>
		public void CheckUseItemAvail()
		{
			if(flag_list[FLAG_USE_ITEM_AVAILABLE]){
				return;
			}
			if(!addNewMoveItem_){
				return;
			}
			Push(SubForm.MakeTalkForm("私の方で進めていた調理アイテムの準備が整いました!!\tアイテムは食材や店員の成長にご利用頂ける便利な機能なので<br>うまく活用していきたいですね。\tさっそく画面下の「<co=0066cc>アイテム</co>」からご確認下さい!!"));
			AddNewMoveItem(0);
			AddNewMoveItem(5);
			AddNewMoveItem(10);
			apdat_.AddPopup("ﾒﾆｭｰ「ｱｲﾃﾑ」が使用可能",50);
			flag_list[FLAG_USE_ITEM_AVAILABLE] = true;
			
		}
	}
}
