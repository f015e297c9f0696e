/*
 * Handles shop commands and per-tick checks for the game form. It pulls customers and clerks off a
 * shelf, refills shelves, calls a customer in, and adds coffee and rare dough stock. It also draws
 * countdown effects, levels up production, ticks recipe discovery and queues story and news
 * messages. Nearly all of it reads and writes shared static GameForm state: humans_, clerk_,
 * shelf_, doughStock_, apdat_ save ints, flag_list and availList_. DoCommandCharge starts shelf
 * jumps, and UpdateCommandCharge later refills those shelves when their jumpTime_ reaches 7.
 * CheckNewProduction passes work to CheckNewProductionMakePoint through
 * newProductionMakePointInfo, so it has to run first. Messages are queued with Push in the order
 * the code calls it.
 */
using System;
using game;
using data;
using main;
using kairo.unity.ui;
using form;
using kairo.unity.util;

namespace form
{
    public partial class GameForm : MyFormBase
    {
		//３分の２除外対象外処理
		public static void EraseAllCustomerRootToShelf(int shelfId)
		{
			for(int i=0;i<humans_.Size();i++)
			{
				Human human=(Human)humans_.ElementAt(i);
				// Only existing non-clerk humans are handled here; clerks are dealt with in the
				// second loop.
				if(human.flagClerk_==false&&human.exist_==true)
				{
					// The route to the shelf is erased for every customer, including those not
					// currently heading to this shelf; the checks below then decide who gets a new
					// script.
					human.EraseRootToShelf(shelfId);
					// This branch covers a customer assigned to this shelf who is inside the shop
					// flow, not going home, and carrying nothing.
					if(human.nowShelfID_==shelfId
						&&human.goHomeNow_==false&&human.enterShopNow_==true
						&&human.pickOkashiFlag_==false&&human.putOkashiRegiFlag_==false)
					{
						// The 224 boundary splits the cases: customers at or above it are sent
						// home, and lower ones walk sideways.
						if(human.y_<=224)
						{
							//店の外にいて帰宅
							human.ClearScript();
							// A failure in GoHomeFromShelf is logged and swallowed, so the loop
							// still reaches the remaining customers.
							try
							{
								human.GoHomeFromShelf(1);
							}
							catch(Exception e)
							{
								Log.Info(e);
							}
						}
						else
						{
							//店内にいて除外される人
							human.ClearScript();
							// The walk direction depends on the side. For example, x_=150 walks to
							// LIMIT_LEFT and x_=100 walks to x 300, both one pixel lower, using
							// script type 1.
							if(human.x_>120)
							{
								human.AddScript(1,LIMIT_LEFT,(int)human.y_+1,human.speed_);
							}
							else
							{
								human.AddScript(1,300,(int)human.y_+1,human.speed_);
							}
						}
					}else if(human.nowShelfID_==shelfId
						&&human.goHomeNow_==false&&human.enterShopNow_==true
						&&human.pickOkashiFlag_==true&&human.putOkashiRegiFlag_==false)//棚にお菓子をとりに行く人
					{
						// Only a customer whose first script entry is type 2 is cancelled; anyone
						// else who matches this branch keeps their script unchanged.
						if(human.script_[0][0]==2)//まだ行く途中の人か？
						{
							// The pick amount, pick flag and speech bubble are reset before going
							// home, so the customer leaves holding nothing.
							human.pickOkashiAmount_=0;
							human.pickOkashiFlag_=false;
							human.ClearScript();
							human.SetFukidashi(-1,-1,-1);
							try
							{
								human.GoHomeFromShelf(1);
							}
							catch(Exception e)
							{
								Log.Info(e);
							}
						}
					}
				}
			}
			// Any clerk charging this shelf stops, gets a fresh script that moves to (201,155),
			// and then runs script 9.
			for(int i=0;i<clerk_.Size();i++)
			{
				Human human=(Human)clerk_.ElementAt(i);
				if(human.flagClerk_==true&&human.exist_==true)
				{
					if(human.nowCharging_==true&&human.nowChargingId_==shelfId)
					{
						human.nowCharging_=false;
						human.ClearScript();
						human.AddScript(25,201,155,human.speed_);
						human.AddScript(9);
					}
				}
			}
		}
		//カフェモカストックの表示
		public static void DrawCoffeeStock(Graphics g,int x,int y)
		{
			// With a stock of zero or less, nothing is drawn.
			int amount=apdat_.GetCoffeeStockAmount();
			if(amount>0){
				int offX=13;
				int offY=-22;
				//数字背景
				g.SetColor(255,225,172);
				// The number background uses fixed coordinates, (168,77) with size 13x10, and
				// ignores x and y; the icons and the digits are placed relative to x and y.
				g.FillRect(154+offX+1,98+offY+1,13,10);
				//コーヒー豆
				main.AppData.resCom_.DrawSeb(g,x+10-1+3-1+offX,y+10+2+offY,97,2);
				//カップ
				main.AppData.resCom_.DrawSeb(g,x+10+3-1+offX,y+10+offY,97,0);
				//数字
				apdat_.DrawNumImage(g,58,amount,x+15-4+2-1+3+offX,y+3-5+offY,2);
			}
		}
		//カフェモカをｽﾄｯｸ追加
		public void DoCommandCoffee()
		{
			apdat_.AddCoffeeStock();
		}
		//激レアもちｽﾄｯｸ追加
		public static void DoCommandAddRareMochi()
		{
			// RemoveDough runs first, so the index passed to the new Dough is the stock size after
			// that removal.
			RemoveDough();
			doughStock_.AddElement(new Dough(25,58,8,doughStock_.Size(),false,true,true));
		}
		
		public void DoCommandCharge()
		{
			// Only the first seven shelves are scanned, so shelf_ must hold at least seven
			// entries. Shelves that are full or unavailable get no jump.
			for(int i=0;i<7;i++)
			{
				Shelf shelf=(Shelf)shelf_.ElementAt(i);
				if(shelf.available_==true)
				{
					if(shelf.amountsOfGoods_<shelf.maxAmountsOfGoods_)
					{
						shelf.Jump(i+10);
					}
				}
			}
		}

		public void UpdateCommandCharge()
		{
			// This scans the same seven shelves that DoCommandCharge may have set jumping.
			for(int c=0;c<7;c++)
			{
				Shelf shelf=(Shelf)shelf_.ElementAt(c);
				if(shelf.available_==true)
				{
					// Refill runs only on the tick where jumpTime_ reaches 7, so each jump adds
					// stock once. Every unit adds to the reserve and to the sweets set out, and
					// books its cost three times: shelf total, money and this month's material cost.
					if(shelf.jumpTime_==7)
					{
						if(shelf.amountsOfGoods_<shelf.maxAmountsOfGoods_)
						{
							shelf.amountsOfGoods_++;
							shelfReserve_[c]++;
							apdat_.save_.ints[AppData.SAVEI_ALL_COOK_AMOUNT]++;
							// The cost is subtracted from the shelf's running total because it is
							// passed as a negative value.
							int foodCost=((Shelf)shelf_.ElementAt(c)).goods_.foodCost_;
							ShelfAddTotalSumMoney(c,-1*foodCost);
							apdat_.SubMoney(foodCost);
							AppData.GetInstance().AddThisMonthMaterialCost(foodCost);
						}
						// While the bonus is active, one jump can add a second unit, but only if
						// there is still room. For example, max 10 and amount 9 gives one unit,
						// and the bonus unit is skipped.
						if (AppData.WeeklyBonusNow(3) && shelf.amountsOfGoods_ < shelf.maxAmountsOfGoods_) {
							shelf.amountsOfGoods_++;
							shelfReserve_[c]++;
							apdat_.save_.ints[AppData.SAVEI_ALL_COOK_AMOUNT]++;
							int foodCost = ((Shelf) shelf_.ElementAt(c)).goods_.foodCost_;
							ShelfAddTotalSumMoney(c, -1 * foodCost);
							apdat_.SubMoney(foodCost);
							AppData.GetInstance().AddThisMonthMaterialCost(foodCost);
						}
					}
				}
			}
		}
		
		public void DoCommandYobikomi(bool noMedal)
		{
			// The customer id is chosen first, and ComeShop is then called with that id, passing
			// noMedal through.
			int id=GetAbsolutelyComeAvailableId();
			ComeShop(id,true,true,false,0,noMedal);
		}
		
		public void DoCommandYobikomi()
		{
			// The form without arguments behaves like DoCommandYobikomi(false).
			DoCommandYobikomi(false);
		}
		
		public static int GetNowDiscoverClerk()
		{
			// This counts the first six clerkManage_ slots that hold a value of 0 or more, then
			// adds GetAvailableClerkNum. For example, 2 filled slots plus 3 available gives 5.
			int i=0;
			for(int j=0;j<6;j++)
			{
				if(clerkManage_[j]>=0)
				{
					i++;
				}
			}
			i+=GetAvailableClerkNum();
			return i;
		}
		
		public void DrawRareMochiEffect(Graphics g,int offY)
		{
			for(int i=0;i<doughStock_.Size();i++)
			{
				if(((Dough)doughStock_.ElementAt(i)).frashEffectTime_>0)
				{
					int param=-1;
					// The countdown maps to a frame: 9 to 7 gives frame 0, 6 to 4 gives frame 2,
					// and 3 to 1 gives frame 4. Values above 9 leave param at -1, so nothing is
					// drawn.
					switch(((Dough)doughStock_.ElementAt(i)).frashEffectTime_)
					{
						case 9:
							param=0;
							break;
						case 8:
							param=0;
							break;
						case 7:
							param=0;
							break;
						case 6:
							param=2;
							break;
						case 5:
							param=2;
							break;
						case 4:
							param=2;
							break;
						case 3:
							param=4;
							break;
						case 2:
							param=4;
							break;
						case 1:
							param=4;
							break;
					}
					if(param!=-1)
					{
						main.AppData.resEffect_.DrawSeb(g,((Dough)doughStock_.ElementAt(i)).x_+5,((Dough)doughStock_.ElementAt(i)).y_-1+offY,10,param);
					}
				}
			}
		}
		
		public void DrawCustomerForcedEffect(Graphics g,int offY)
		{
			for(int i=0;i<humans_.Size();i++)
			{
				Human human=(Human)humans_.ElementAt(i);
				if(human.enterForced_>0)
				{
					int param=0;
					// Integer division turns the countdown into a frame, which is then clamped to
					// 0..2. For example, enterForced_ 2 gives 3-1=2, 5 gives 1, 9 gives 0, and 1
					// gives 3, which is clamped to 2.
					param=3-(human.enterForced_+1)/3;
					if(param<0)
					{
						param=0;
					}
					if(param>2)
					{
						param=2;
					}
					main.AppData.resEffect_.DrawSeb(g,(int)human.x_-10+9,(int)human.y_-40+offY,10,param);
				}
			}
		}
		
		public void DrawMakeCoffeeEffect(Graphics g,int offY)
		{
			// The range check keeps the switch on 1..9 and uses the same frame mapping as the
			// dough effect. The effect is always drawn at the fixed point (175, 78+offY).
			if(makeCoffeeEffect>0&&makeCoffeeEffect<=9)
			{
				int param=0;
				switch(makeCoffeeEffect)
				{
					case 9:
						param=0;
						break;
					case 8:
						param=0;
						break;
					case 7:
						param=0;
						break;
					case 6:
						param=2;
						break;
					case 5:
						param=2;
						break;
					case 4:
						param=2;
						break;
					case 3:
						param=4;
						break;
					case 2:
						param=4;
						break;
					case 1:
						param=4;
						break;
				}
				main.AppData.resEffect_.DrawSeb(g,175,78+offY,10,param);
			}
		}
		
		public static bool CheckProductionLevelUp(int nowId)
		{
			// A needExp of int.MaxValue marks the max level; the isMaxLv flag then blocks the
			// level-up.
			int needExp=GetProductionNeedExp(nowId);
			bool isMaxLv=false;
			if(needExp==int.MaxValue)
			{
				isMaxLv=true;
			}
			// All three remaining amounts must reach zero or less for a level-up, and level 98 is
			// also excluded.
			int restVolume=needExp-productionNeedExpVolume_[nowId];
			int restTaste=needExp-productionNeedExpTaste_[nowId];
			int restFlavor=needExp-productionNeedExpFlavor_[nowId];
			if(restVolume<=0&&restTaste<=0&&restFlavor<=0&&!isMaxLv&&productionLv_[nowId]!=98)
			{
				// On a level-up, all three experience counters restart from zero, and any surplus
				// is dropped.
				productionNeedExpVolume_[nowId]=0;
				productionNeedExpTaste_[nowId]=0;
				productionNeedExpFlavor_[nowId]=0;
				productionLv_[nowId]++;
				// Only the step from level 0 to level 1 can return true, and only when save int 38
				// is not 10. Every other level-up still raises the level but returns false.
				if(productionLv_[nowId]==1)
				{
					if(apdat_.save_.ints[38]==10)
					{
						return false;
					}
					SetTempNewProduction(nowId+1);
					return true;
				}
			}
			return false;
		}
		
		public static int[] UpdateDiscoverNewRecipe(){
			// disc_ret is a shared static array that is cleared and refilled on each call. Callers
			// get that same array back, so its contents change on the next call.
			for(int i=0;i<disc_ret.Length;i++){
				disc_ret[i]=0;
			}
			for(int i=0;i<newRecipeDiscover.Length;i++){
				// Counters above 1 tick down, and a slot is flagged only on the tick it reaches 1.
				// For example, 3 goes to 2 with no flag, then 2 goes to 1 with a flag, and
				// afterwards 1 stays put unflagged.
				if(newRecipeDiscover[i]>1){
					newRecipeDiscover[i]--;
					if(newRecipeDiscover[i]==1){
						disc_ret[i]=1;
					}
				}
			}
			// Each owned item clears one fixed discovery slot. The hex and decimal indices below
			// are the same kind of slot index.
			if(CheckHaveItem(12))
			{
				disc_ret[(1)]=0;
			}
			
			if(CheckHaveItem(33))
			{
				disc_ret[(5)]=0;
			}
			if(CheckHaveItem(34))
			{
				disc_ret[(6)]=0;
			}
			if(CheckHaveItem(35))
			{
				disc_ret[(0x27)]=0;
			}
			
			if(CheckHaveItem(24))
			{
				disc_ret[(0x2e)]=0;
			}
			
			
			if(CheckHaveItem(21))
			{
				disc_ret[(0x2b)]=0;
			}
			
			
			if(CheckHaveItem(17))
			{
				disc_ret[(0x23)]=0;
			}
			if(CheckHaveItem(14))
			{
				disc_ret[(0x1d)]=0;
			}
			if(CheckHaveItem(27))
			{
				disc_ret[(0x31)]=0;
			}if(CheckHaveItem(28))
			{
				disc_ret[(0x32)]=0;
			}
			
			
			if(CheckHaveItem(20))
			{
				disc_ret[(0x2a)]=0;
			}
			if(CheckHaveItem(29))
			{
				disc_ret[(0x33)]=0;
			}
			
			
			if(CheckHaveItem(26))
			{
				disc_ret[(0x30)]=0;
			}
			
			
			if(CheckHaveItem(30))
			{
				disc_ret[(0x34)]=0;
			}
			
			
			if(CheckHaveItem(25))
			{
				disc_ret[(0x2f)]=0;
			}
			
			
			if(CheckHaveItem(19))
			{
				disc_ret[(0x29)]=0;
			}
			
			
			if(CheckHaveItem(15))
			{
				disc_ret[(0x1e)]=0;
			}
			if(CheckHaveItem(31))
			{
				disc_ret[(0x35)]=0;
			}
			
			
			if(CheckHaveItem(16))
			{
				disc_ret[(0x22)]=0;
			}
			if(CheckHaveItem(22))
			{
				disc_ret[(0x2c)]=0;
			}
			
			
			if(CheckHaveItem(18))
			{
				disc_ret[(0x28)]=0;
			}
			
			
			if(CheckHaveItem(32))
			{
				disc_ret[(0x36)]=0;
			}
			
			
			if(CheckHaveItem(23))
			{
				disc_ret[(0x2d)]=0;
			}
			
			
			if(CheckHaveItem(13))
			{
				disc_ret[(0x15)]=0;
			}
			return disc_ret;
		}
		
        public void CheckNewProduction()
		{
			// Code 10 has its own path: dialogue, save int 98 set to 1, and two event messages. It
			// grants no material and never sets newProductionMakePointInfo.
			if (newProductionMessage_ == 10)
			{
				this.Push(SubForm.MakeTalkForm("店長!!"));
				this.Push(SubForm.MakeTalkForm("今回のお菓子創作で創作経験値が貯まり・・・"));
				this.Push(SubForm.MakeTalkForm("新しい産地を発見しました!!<br>さっそくオーナーの方が挨拶にきています。"));
				// The speaker id is the message code plus 100, and the same rule holds for the
				// later talks from the owner.
				this.Push(SubForm.MakeTalkForm(newProductionMessage_ + 100, "はじめまして!!ウチの品質のいい食材でお菓子の質を高めてください!!\tこちらはお近づきのしるしにお持ちしました。どうぞお納めください。"));
				GameForm.apdat_.save_.ints[98] = 1;
				this.Push(SubForm.MakeEventForm("秘伝のお皿改造ｷｯﾄを<br>もらいました"));
				this.Push(SubForm.MakeEventForm("なんと…全部のお皿の<br><co=000080>ﾄｯﾋﾟﾝｸﾞ回数が+1</co>されました!!"));
				newProductionMessage_ = 0;
				return;
			}
			if (newProductionMessage_ == 0)
			{
				return;
			}
			// If the material tied to this code is already available, the message is dropped
			// silently. These pairs match the switch below.
			if ((newProductionMessage_ == 2 && GameForm.availList_[90]) || (newProductionMessage_ == 1 && GameForm.availList_[19]) || (newProductionMessage_ == 3 && GameForm.availList_[12]) || (newProductionMessage_ == 4 && GameForm.availList_[15]) || (newProductionMessage_ == 5 && GameForm.availList_[74]) || (newProductionMessage_ == 6 && GameForm.availList_[91]) || (newProductionMessage_ == 7 && GameForm.availList_[55]) || (newProductionMessage_ == 8 && GameForm.availList_[77]) || ((newProductionMessage_ == 9 && GameForm.availList_[89])))
			{
				newProductionMessage_ = 0;
				return;
			}
			this.Push(SubForm.MakeTalkForm("店長!!"));
			this.Push(SubForm.MakeTalkForm("今回のお菓子創作で創作経験値が貯まり・・・"));
			this.Push(SubForm.MakeTalkForm("新しい産地を発見しました!!<br>さっそくオーナーの方が挨拶にきています。"));
			this.Push(SubForm.MakeTalkForm(newProductionMessage_ + 100, "はじめまして!!ウチの品質のいい食材でお菓子の質を高めてください!!\tこちらはお近づきのしるしにお持ちしました。どうぞお納めください。"));
			int materialId = 0;
			switch (newProductionMessage_)
			{
				case 1:
					materialId = 19;
					break;
				case 2:
					materialId = 90;
					break;
				case 3:
					materialId = 12;
					break;
				case 4:
					materialId = 15;
					break;
				case 5:
					materialId = 74;
					break;
				case 6:
					materialId = 91;
					break;
				case 7:
					materialId = 55;
					break;
				case 8:
					materialId = 77;
					break;
				case 9:
					materialId = 89;
					break;
			}
			this.Push(SubForm.MakeGetNewMaterialForm(new Material(materialId)));
			GameForm.AddAvailMaterial(materialId);
			// Only materials 19 and 12 get an extra explanation talk.
			if (materialId == 19)
			{
				this.Push(SubForm.MakeTalkForm("あら、お皿を頂きました。<br>お皿によってﾄｯﾋﾟﾝｸﾞ回数やお値段が変わってきますよ。\t今回のお皿は…<br>ﾄｯﾋﾟﾝｸﾞ回数が1回増やせるようです!!\tこれでもっと美味しいお菓子が作れそうですね!!"));
			}
			if (materialId == 12)
			{
				this.Push(SubForm.MakeTalkForm("おぉ、初めての大皿ですね。<br>大皿を使うと大きなお菓子のレシピを発見できる可能性がありますよ。\tさっそく挑戦してみましょう!!"));
			}
			this.Push(SubForm.MakeTalkForm(newProductionMessage_ + 100, "あと創作ポイントの上限をアップさせる秘密アイテムも持ってきたので使ってみましょう…<br>えいっ!!"));
			this.Push(SubForm.MakeEventForm("創作ﾎﾟｲﾝﾄの上限が<br>１ﾎﾟｲﾝﾄ上がりました"));
			GameForm.AddHaveMakeMaxUp();
			this.Push(SubForm.MakeTalkForm(newProductionMessage_ + 100, "現在の創作ポイントも全回復しておきますね。ステキなお菓子を作って立派なお店を目指して下さいね!!"));
			// The code is stored so that CheckNewProductionMakePoint pushes the make-point heal
			// message on its next call.
			GameForm.newProductionMakePointInfo = newProductionMessage_;
			newProductionMessage_ = 0;
		}
        public void CheckNewProductionMakePoint()
		{
			if (GameForm.newProductionMakePointInfo == 0)
			{
				return;
			}
			int newProductionMakePointInfo = GameForm.newProductionMakePointInfo;
			// The handoff is cleared before pushing, so the heal message is queued only once.
			GameForm.newProductionMakePointInfo = 0;
			this.Push(SubForm.MakeSpecialMiniMakeHealForm("創作ﾎﾟｲﾝﾄ回復", "創作ﾎﾟｲﾝﾄが<co=254,233,1>全回復</co>しました"));
		}
        public void ChangeProduction()
		{
			// -1 means nothing is reserved. The reserve is applied and cleared only when it
			// differs from save int 38; a reserve equal to the current value stays in place.
			if (GameForm.apdat_.GetReserveProduction() != -1 && GameForm.apdat_.save_.ints[38] != GameForm.apdat_.GetReserveProduction())
			{
				GameForm.apdat_.save_.ints[38] = GameForm.apdat_.GetReserveProduction();
				this.Push(SubForm.MakeTalkForm("産地変更の手続きができました、今月から仕入先が変わります。"));
				GameForm.apdat_.SetReserveProduction(-1);
			}
		}
        public void CheckPublishNews(int year, int month, int hour)
		{
			// Each dated check is a separate if, so several news items could queue in one call if
			// their dates matched.
			if (year == 1 && month == 4 && hour == 17)
			{
				string openingNews = "\u3000こんにちは、全国のお菓子好きの皆さまにホットな情報をお届けするｽｲｰﾂ通信です<br>\u3000さてスイーツ店を待ち望んでいた商店街に、ついに待望のお菓子屋さんがオープンしたようです。<br>\u3000仕事帰りに来店したというＯＬの佐藤みよ子さん(29)は｢疲れた時にちょっと食べたくなったりするのよね、近くにできてうれしいわ｣とパンパンに膨らませたハンドバッグから大量のお菓子をのぞかせていました。<br>\u3000小紙はこれからの<0>に注目していきたいと思います。";
				// LT runs before the shop name is substituted for <0>.
				openingNews = MyFormBase.LT(openingNews).Replace("<0>", GameForm.apdat_.GetShopName());
				this.Push(SubForm.MakeNewsForm(openingNews, "春のさわやか創刊号"));
			}
			if (year == 2 && month == 4 && hour == 17)
			{
				this.Push(SubForm.MakeNewsForm("\u3000みなさん経営は順調にお進みでしょうか。<br>\u3000最近お客さんがなかなか満足してくれなくて困っているという声をお聞きして、今回は繁盛店からお客さんを満足させるポイントを聞いてみました。<br>\u3000まずは｢お客さんにも好みがあるからさ、好みに合わせたお菓子を作ってあげたらいいんじゃない？｣と割と軽いノリで教えてくれました。<br>\u3000ランクの高いお菓子を作るのも大事ですが、お客さんの好みに合わせたお菓子を作るのも重要なポイントだと言えそうですね。", "お客さんの好み"));
			}
			if (year == 4 && month == 6 && hour == 17)
			{
				string originalityNews = "\u3000<0>もすっかり商店街になじみ、常連客もふえてきたようですね。<br>\u3000｢お客さんは増えてきたけどなかなかコンクールで勝てないんだよね｣というそこのあなた。｢独創性｣について考えたことはあるでしょうか。コンクールではおいしさや香り、ボリューム以外に独創性を求められたりします。<br>\u3000極端に甘かったり、硬かったり、高さがあったりする、ちょっと個性的なお菓子は独創性が高くなる傾向があるようです。<br>\u3000今まで無難なお菓子しか作っていないお店は、チャレンジしてみるといいかもしれませんね。";
				originalityNews = MyFormBase.LT(originalityNews).Replace("<0>", GameForm.apdat_.GetShopName());
				this.Push(SubForm.MakeNewsForm(originalityNews, "独創性とは"));
			}
			if (year == 3 && month == 6 && hour == 17)
			{
				this.Push(SubForm.MakeNewsForm("\u3000みなさん、陳列できる棚も増え、店内もにぎやかになってきたのではないでしょうか。<br>\u3000ところで、陳列するお菓子は何を基準に選んでますか？<br>お菓子評論家歴35年の北別府まなみさんは｢流行りすたりのない美味しさこそ、本物の美味しさばってん｣とシュークリームを頬張りながら熱く語ってくれました。<br>\u3000流行も大事な要素の１つですが、それにとらわれすぎてランクの低いお菓子ばかり並べておくと、なかなかお客さんが来店してくれません…。流行も意識しつつ、ランクの高いお菓子を陳列して、お客さんをたくさん呼び込めるといいですね。", "陳列するお菓子"));
			}
			// This window opens in year 1 from month 10, and in any month from year 2, at hour 11.
			// The news appears once, tracked by flag 48, and only when some customer has money_lv_
			// above 2.
			if ((year == 1 && month >= 10 && hour == 11) || (year >= 2 && hour == 11))
			{
				if (!GameForm.flag_list[48])
				{
					bool hasWealthyCustomer = false;
					for (int i = 0; i < GameForm.humans_.Size(); i++)
					{
						if (((Human)GameForm.humans_.ElementAt(i)).money_lv_ > 2)
						{
							hasWealthyCustomer = true;
						}
					}
					if (hasWealthyCustomer)
					{
						string fanLetterNews = "\u3000最近<0>にお客さんからファンレターが届いたようですので、さっそくご紹介したいと思います。<br>「お店のお菓子食べました!!ちょーおいしくって驚きました!!ほんとは毎日食べたいけど、テストが赤点でおこづかいを減らされたので、店外にもれる甘い香りをビニール袋に詰めて持ち帰ってます。これからもおいしいお菓子を作ってくださいね。かしこ｣<br>\u3000<0>は着実にお店のファンを増やしていっているようですね。これからもお客さんに愛されるお菓子を作って欲しいものです。";
						fanLetterNews = MyFormBase.LT(fanLetterNews).Replace("<0>", GameForm.apdat_.GetShopName());
						this.Push(SubForm.MakeNewsForm(fanLetterNews, "ファンレター"));
						GameForm.flag_list[48] = true;
					}
				}
			}
			if (year == 16 && month == 9 && hour == 17)
			{
				string productionSkillNews = "\u3000突然ですが、産地スキルというモノがあったのを覚えていますか？<br>\u3000各産地はﾚﾍﾞﾙが上がると産地スキルを覚えます。その産地を選択中に創作したお菓子の食感や甘さなどが大きく変わりますよ。<br>\u3000今まで勝てなくてやきもきしたコンテストも、この産地スキルで独創性を伸ばして優勝しちゃいましょう！";
				productionSkillNews = MyFormBase.LT(productionSkillNews).Replace("<0>", GameForm.apdat_.GetShopName());
				this.Push(SubForm.MakeNewsForm(productionSkillNews, "産地スキル"));
			}
			if (year == 5 && month == 2 && hour == 15)
			{
				// Besides the talk, this adds one unit of item 5 to stock, and ItemData(5)
				// supplies the name shown.
				ItemData itemData = new ItemData(5);
				this.Push(SubForm.MakeTalkForm(71, "どうもこんにちは。<br>今日は新商品のお知らせにやってきました。"));
				this.Push(SubForm.MakeTalkForm(71, MyFormBase.LT("<co=0066cc><0></co>を入荷しました。<br>これ買うとお店に設置できる棚の数が増えますよ!!\tぜひ買いにいらしてください。では、失礼します。").Replace("<0>", itemData.GetName())));
				GameForm.AddItemStock(5, 1);
			}
			// This one-time news returns early, so any hour-12 tip waits for a later call. News
			// pushed earlier in this same call still stays queued.
			if (GameForm.flag_list[77] && !GameForm.flag_list[135])
			{
				this.Push(SubForm.MakeNewsForm("\u3000こんにちは、ついに殿堂ﾁｬﾚﾝｼﾞが開催されましたね。<br>\u3000景品にはパンプキン商会でも取り扱いが難しいという、<co=0066cc>激レアなお菓子セット</co>もゲットできちゃうとのことで、全国のパティシエ達が我先にと会場に向かっているようです。", "パティシエの殿堂"));
				GameForm.flag_list[135] = true;
				return;
			}
			// At most one tip is shown per hour-12 call because each branch returns. The
			// thresholds are move-sale level 3, 5, 7, 9 and 14, and each tip appears once. For
			// example, at level 9 with none shown yet, tip one appears now and tip two at the next
			// hour-12 call.
			if (hour == 12)
			{
				if (!GameForm.flag_list[131] && GameForm.GetMoveSaleLv() >= 4 - 1)
				{
					this.Push(SubForm.MakeNewsForm("\u3000☆行商耳より情報ｺｰﾅｰ☆<br>行商でやってくるお客には好みがあります。好みのお菓子があるお客ほど来店しやすく、来店時の消費する体力も減ります。<br>\u3000好みのお菓子がないとお客の態度が露骨に悪くなるので体力をたくさん消費してしまいます。<br>\u3000それと、ｸﾁｺﾐが上がりｸﾁｺﾐLVが変わると来店するお客さんも変わります。<br>\u3000事前に販売場所のお客情報を調べておくといいかもしれませんね。", "行商TIPS その①"));
					GameForm.flag_list[131] = true;
					return;
				}
				if (!GameForm.flag_list[132] && GameForm.GetMoveSaleLv() >= 6 - 1)
				{
					this.Push(SubForm.MakeNewsForm("\u3000☆行商耳より情報ｺｰﾅｰ☆<br>行商でお客さんからもらえる宝箱の持てる数はご存じですか？<br>\u3000行商ﾚﾍﾞﾙが上がると、荷台の最大量が増えます。この最大量こそが運べるお宝の数です。<br>\u3000しかし装備するｱｲﾃﾑには重さがあり、たくさんｱｲﾃﾑを装備すると荷台が圧迫されてしまいます。<br>\u3000世の中には荷台を拡張する装備もあるとの事です、手に入れたらぜひ使ってみたいものですね。", "行商TIPS その②"));
					GameForm.flag_list[132] = true;
					return;
				}
				if (!GameForm.flag_list[133] && GameForm.GetMoveSaleLv() >= 8 - 1)
				{
					this.Push(SubForm.MakeNewsForm("\u3000☆行商耳より情報ｺｰﾅｰ☆<br>行商中に各営業場所によって特定のｲﾍﾞﾝﾄが発生するのは知っていましたか？<br>\u3000発生するｲﾍﾞﾝﾄには２種類あり、一定時間ごとに発動するものと、ランダムに発生するものがあります。<br>\u3000ｲﾍﾞﾝﾄの効果には様々な物があるので気になったら行商の過去ログを見てみるのもいいですね。", "行商TIPS その③"));
					GameForm.flag_list[133] = true;
					return;
				}
				if (!GameForm.flag_list[134] && GameForm.GetMoveSaleLv() >= 10 - 1)
				{
					this.Push(SubForm.MakeNewsForm("\u3000☆行商耳より情報ｺｰﾅｰ☆<br>行商の営業場所にはそれぞれ達成率があります。来店したお客・もらえるお宝が判明すればするほどどんどん上がります。<br>\u3000たくさん達成率が上がるといい事があるかもしれませんね。ないかもしれません。嘘です、あります。", "行商TIPS その④"));
					GameForm.flag_list[134] = true;
					return;
				}
				if (!GameForm.flag_list[136] && GameForm.GetMoveSaleLv() >= 15 - 1)
				{
					this.Push(SubForm.MakeNewsForm("\u3000☆行商耳より情報ｺｰﾅｰ☆<br>そろそろ行商に慣れてきた頃だと思います。ここら辺で既にクリア済の販売場所に行ってみるのはどうでしょうか？<br>\u3000装備でｸﾁｺﾐを高めておけば最初から高いｸﾁｺﾐLVで始める事ができ、珍しいお客がくるかもしれません。<br>\u3000ｺﾝｸｰﾙで優勝したお菓子や、総合ランクが高いお菓子を持って行ってもｸﾁｺﾐや魅力は上がるみたいですよ。", "行商TIPS その⑤"));
					GameForm.flag_list[136] = true;
				}
			}
		}
	}
}
