/*
 * Builds and acts on the game's pop-up menus, and draws the shop front and interior backgrounds.
 * Each GetNowMenuList_N fills a bool array that marks which slot ids are visible, and the matching
 * GetMenuText_N turns a slot id into a label constant. DrawMainMenu_5 stacks the visible slots of
 * menu 5 on screen and registers a touch area for each. UpdateSubMenuTouch later reads the shared
 * nowAndroidMenuSelect_ (which menu) and subMenuSelect_ (which slot), resolves the label, and
 * pushes the matching form. CloseMainAndSubMenu then resets that shared state. The draw methods
 * save the graphics origin, draw from an origin they choose, and restore it before returning.
 */
using kairo.unity.ui;
using kairo.unity.ui.input;
using kairo.unity.util;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		public void DrawMainMenu_5(kairo.unity.ui.Graphics g)
		{
			// With Jp() true the menu sits at x 167; otherwise it is right-aligned, e.g. a game
			// width of 240 and a menu_w of 100 give x 140.
			menu_x_5 = 167;
			if(Jp() == false)
			menu_x_5 = view_.GetGameWidth() - menu_w;
			
			// The origin is saved and zeroed so the full-screen touch and SetTouchHealMakePoint
			// use screen coordinates; it is restored before any menu entry is drawn.
			int origX = g.GetOriginX();
			int origY = g.GetOriginY();
			g.SetOrigin(0,0);
			// タッチ追加
			surface.GameView.AddTouch(g, 4, 0, 0, 240, view_.GetGameHeight()-53, 22, TouchOption.Create(4));	
			this.SetTouchHealMakePoint(g);
		
			// ここにメニュー描画
			g.SetOrigin(origX,origY);
			
			// This first pass only counts visible slots so the drawing loop can tell which drawn
			// entry ends up topmost (cnt == menuAllNum - 1).
			int menuAllNum = 0;
			#region メニューの数を取得→縦の計算で使う
			for( int j = GetNowMenuList_5().Length -1; j >= 0; j--) {
				if(GetNowMenuList_5()[j] == false){
					continue;
				}
				menuAllNum ++;
			}
			#endregion
			
			int cnt = 0;
			// Slots are walked from the highest id down, and cnt counts only drawn entries, so
			// hidden slots leave no gap. For a list of [true, false, true, true], id 3 sits at
			// menu_y, id 2 one menu_step higher, and id 0 on top with cnt 2.
			for(int i = GetNowMenuList_5().Length -1; i >= 0; i--) {
				if(GetNowMenuList_5()[i] == false){
					continue;
				}
				// The selected slot uses sprite variant 3 with white text; every other slot uses
				// variant 2 with black text.
				int sebNum = 2;
				string menuText = this.GetMenuText_5(i);
				g.SetColor(main.AppData.COLOR_TEXT_BLACK);
				if(subMenuSelect_  == i){
					sebNum = 3;
					g.SetColor(main.AppData.COLOR_TEXT_WHITE);
				}
				main.AppData.resCom_.DrawSeb(g, menu_x_5, menu_y - menu_step * cnt, 9, sebNum); 
				// The label's x is the entry's horizontal midpoint, menu_x_5 + menu_w/2, and its y
				// is 7 pixels below the entry's top.
				g.DrawString(LF("10"), menuText, menu_x_5 + (menu_w/2), menu_y - menu_step * cnt + 7, 2);
				// Both branches register the same rectangle and id, which is the slot index
				// combined by OR with the fixed constant. Only the topmost entry gets a third
				// margin value of 10 instead of 0.
				if(cnt == menuAllNum -1){	//一番うえのidのｔに下にドット足す
				surface.GameView.AddTouch(g, 2, menu_x_5, menu_y - menu_step * cnt, menu_w, menu_h, 1835008 | i, TouchOption.Create(4).Margin(10, 10, 10, 0));
				}
				else{
				surface.GameView.AddTouch(g, 2, menu_x_5, menu_y - menu_step * cnt, menu_w, menu_h, 1835008 | i, TouchOption.Create(4).Margin(10, 10, 0, 0));
				}	
						//新機能ポップアップ
						if(this.CheckDrawNewIcon(menuText) == true){
							// Divides the frame counter by 10, then takes it mod 2, so the badge
							// alternates between frames 0 and 1 every 10 frames: counters 0–9 give
							// 0 and 10–19 give 1.
							int animeNum = frameDrawNew_ /10 % 2;
							main.AppData.resCom_.DrawSeb(g, menu_x_5 + 2, menu_y - menu_step * cnt + 2, 148, animeNum);
						}
				cnt++;
			}
		}
		/// <summary>
		/// Checks the draw new icon.
		/// </summary>
		/// <returns>The draw new icon.</returns>
		/// <param name="checkStr">Check string.</param>
		public bool CheckDrawNewIcon(string checkStr)
		{
			// The match is done on the label text, not the slot id. The shop label lights the
			// badge if either new shop stock or new interior exists, and any label without a
			// branch here returns false.
			if(checkStr == GameForm.MAIN_MENU_INVEST){
				if(CheckNewInvestExist() == true){
					return true;
				}
						
			}
			else if(checkStr == GameForm.MAIN_MENU_SHOP_PUMPKIN){
				if(CheckNewShopExist() == true){	
					return true;
				}			
				if(CheckNewInteriorExist() == true){	
					return true;
				}		
			}		
			else if(checkStr == GameForm.MAIN_MENU_CONCOUR){
				if(CheckNewConcourExist() == true){	
					return true;
				}
			}		
			else if(checkStr == GameForm.MAIN_MENU_MATERIAL_INFO){
				if(CheckNewMaterialExist() == true){	
					return true;
				}
			}		
			else if(checkStr == GameForm.MAIN_MENU_PRODUCTION){
				if(CheckNewProductionExist() == true){	
					return true;
				}
			}
			else if(checkStr == GameForm.MAIN_MENU_SHOP_GATYA){
				if(CheckNewGatyaExist() == true){	
					return true;
				}
			}
			else if(checkStr == GameForm.MAIN_MENU_CLERK_DATA){
				if(CheckNewClerkExist() == true){	
					return true;
				}
			}

			return false;
		}
		
		public bool[] GetNowMenuList_1()
		{
			// Writes into the shared nowMenu1_List field and returns that same array, so each call
			// overwrites what an earlier caller holds. Indices must stay aligned with the case ids
			// in GetMenuText_1.
			nowMenu1_List[0] = true;
			nowMenu1_List[1] = true;
			nowMenu1_List[2] = flag_list[17];
			nowMenu1_List[3] = flag_list[FLAG_DENDOU_APPEAR];
			nowMenu1_List[4] = CheckHaveItem(40);
			
			return nowMenu1_List;
		}
		
			public string  GetMenuText_1(int id)
		{		string menuName = string.Empty;
		// Any id outside 0–4 leaves menuName as string.Empty.
		switch (id) {
			case 0:
				menuName = GameForm.MAIN_MENU_OKASHI_MAKE;
			break;
			case 1:
				menuName = GameForm.MAIN_MENU_MATERIAL_INFO;
			break;
			case 2:
				menuName = GameForm.MAIN_MENU_CONCOUR;
			break;
			case 3:
				menuName = GameForm.MAIN_MENU_DENDOU;
			break;
			case 4:
				menuName = GameForm.MAIN_MENU_RECOMMEND;
			break;
		}
			return menuName;
		}
		
		public bool[] GetNowMenuList_2()
		{
			nowMenu2_List[0] = false;//学校（使用していません）
			// Slots 1–3 are always visible; slot 4 follows FLAG_LABO_AVAILABLE.
			nowMenu2_List[1] = true;
			nowMenu2_List[2] = true;
			nowMenu2_List[3] = true;
			nowMenu2_List[4] = flag_list[FLAG_LABO_AVAILABLE];
			
			return nowMenu2_List;
		}
		
			public string  GetMenuText_2(int id)
		{		string menuName = string.Empty;
		switch (id) {
			case 0:
				menuName = GameForm.MAIN_MENU_CLERK_TRANING;
			break;
			case 1:
				menuName = GameForm.MAIN_MENU_CLERK_DATA;
			break;
			case 2:
				menuName = GameForm.MAIN_MENU_INVEST;
			break;
			case 3:
				menuName = GameForm.MAIN_MENU_PRODUCTION;
			break;
			case 4:
				menuName = GameForm.MAIN_MENU_RECIPE_LABO;
			break;
		}
		return menuName;
		}
		
		public bool[] GetNowMenuList_3()
		{
			// Slots 0 and 1 are mutually exclusive: the order entry shows while
			// CheckMoveSaleAvail() is true, the sales log while it is false, and the past log
			// always shows.
			nowMenu3_List[0] = CheckMoveSaleAvail();
			nowMenu3_List[1] = !CheckMoveSaleAvail();
			nowMenu3_List[2] = true;
			
			return nowMenu3_List;
		}
		
			public string  GetMenuText_3(int id)
		{		string menuName = string.Empty;
		switch (id) {
			case 0:
				menuName = GameForm.MAIN_MENU_MOVE_ORDER;
			break;
			 case 1:
				menuName = GameForm.MAIN_MENU_MOVE_SALES_LOG;
			break;
			case 2:
				menuName = GameForm.MAIN_MENU_MOVE_PAST_LOG;
			break;
		}
			return menuName;

		}
		
		public bool[] GetNowMenuList_4()
		{
			// Slots 0 and 1 appear together under FLAG_USE_ITEM_AVAILABLE, and slot 3 shows
			// exactly when they are hidden. Slot 2 depends on its own flag.
			nowMenu4_List[0] = flag_list[FLAG_USE_ITEM_AVAILABLE];
			nowMenu4_List[1] = flag_list[FLAG_USE_ITEM_AVAILABLE];
			nowMenu4_List[2] = flag_list[FLAG_ITEM_COMPOSITION_AVAILABLE];
			nowMenu4_List[3] = !flag_list[FLAG_USE_ITEM_AVAILABLE];
			return nowMenu4_List;
		}
		
			public string  GetMenuText_4(int id)
		{		string menuName = string.Empty;
		switch (id) {
			case 0:
				menuName = GameForm.MAIN_MENU_ITEM_TO_MATERIAL;
			break;
			case 1:
				menuName = GameForm.MAIN_MENU_ITEM_TO_CLERK;
			break;
			case 2:
				menuName = GameForm.MAIN_MENU_MOVE_ITEM_COMP;
			break;
			case 3:
				menuName = GameForm.MAIN_MENU_ITEM_NOT_AVAIL;
			break;
		}
			return menuName;
		}
		
		public bool[] GetNowMenuList_5()
		{
			bool dendou = false;
			// Unlike GetNowMenuList_1, slot 0 reads the saved int rather than flag_list, and shows
			// only when that value is exactly 1.
			if( apdat_.save_.ints[FLAG_DENDOU_APPEAR] == 1 ) {
				dendou = true;
			}
			nowMenu5_List[0] = dendou;
			nowMenu5_List[1] = true;
			nowMenu5_List[2] = flag_list[FLAG_GATYA_AVAILABLE];
			// The last slot follows the build configuration, not game progress.
			nowMenu5_List[3] = cfg.MyConfig.TAPJOY_ENABLE;
			
			return nowMenu5_List;
		}
		
			public string  GetMenuText_5(int id)
		{		string menuName = string.Empty;
		switch (id) {
			case 0:
				menuName = GameForm.MAIN_MENU_SHOP_PUMPKIN;
			break;
			case 1:
				menuName = GameForm.MAIN_MENU_SHOP_WAIRO;
			break;
			case 2:
				menuName = GameForm.MAIN_MENU_SHOP_GATYA;
			break;
			case 3:
				menuName = GameForm.MAIN_MENU_TAP_JOY;
			break;
		}
			return menuName;
		}
			
			
		#region サブメニューを閉じる
		public static void CloseMainAndSubMenu()
		{
			// A value of -1 in nowAndroidMenuSelect_ makes UpdateSubMenuTouch return early on
			// later SELECT pulses until a menu is opened again.
			subMenuSelect_ = -1;
			mainMenuOn_ = false;
			nowAndroidMenuSelect_ = -1;
		}
		#endregion
		
		#region メニューの選択に応じて各メニューに飛ばす
		/// <summary>
		/// Runs only on the frame Key.SELECT pulses; with no main menu open (-1) it returns before
		/// CloseMainAndSubMenu, so nothing is reset.
		/// </summary>
		public void UpdateSubMenuTouch()
		{
				if(canvas_.CheckKeyPulse(Key.SELECT) == true){
					if(nowAndroidMenuSelect_ == -1){return;}
					//どのメニューを押しているのか表示
					string selString = string.Empty;
					// nowAndroidMenuSelect_ chooses which menu's label table interprets
					// subMenuSelect_; any other value leaves selString empty. Each block below is
					// a separate if, tested against the resolved label.
					switch (nowAndroidMenuSelect_){
						case 0:
							selString = this.GetMenuText_1(subMenuSelect_);
							break;
						case 1:
							selString = this.GetMenuText_2(subMenuSelect_);
							break;
						case 2:
							selString = this.GetMenuText_3(subMenuSelect_);
							break;
						case 3:
							selString = this.GetMenuText_4(subMenuSelect_);
							break;
						case 4:
							selString = this.GetMenuText_5(subMenuSelect_);
							break;
						default:
							break;
				}
					
					#region 菓子創作
					// Both branches of CheckMakingAvail run the same steps. If the recipe box is
					// at its limit, a talk and the recipe form are pushed. Otherwise only notices
					// are pushed and beforeMakeSantiInfo_ is set for later handling.
					if(selString == GameForm.MAIN_MENU_OKASHI_MAKE){

						if(apdat_.CheckMakingAvail() == true){
							//創作数規制
							if(GetHaveRecipeAmount() >= GetNowStockRecipeLimit()){
								base.Push(SubForm.MakeTalkForm("ﾚｼﾋﾟBOXがいっぱいです。<br><co=0000ff>BOXを拡張</co>するか、<co=0000ff>売却</co>して<br>SP(ｼｭｶﾞｰﾎﾟｲﾝﾄ)を手に入れちゃいましょう!!"));
								base.Push(SubForm.MakeRecipeForm());
							}
							else{
								if (apdat_.GetReserveProduction() !=  -1){
									base.Push(SubForm.MakeTalkForm("ただいま産地変更の手続をしています。創作経験値は変更前の産地に足されますのでご了承下さい。"));
								}
								// The flag is set right after the intro talk is pushed, so that
								// intro appears only on the first selection.
								if(flag_list[FLAG_SELECT_MAKE_FIRST] == false){
									base.Push(SubForm.MakeTalkForm("ここではお店に並べる、とっておきの新作レシピを開発することが出来ます!!"+ "\t" +"途中でアプリを終了しちゃうと創作ポイントだけ消費されちゃうのでご注意下さいね。"));
									flag_list[FLAG_SELECT_MAKE_FIRST] = true;
								}
								beforeMakeSantiInfo_ = true;
							}
						}
						else{
							//創作数規制
							if(GetHaveRecipeAmount() >= GetNowStockRecipeLimit()){
								base.Push(SubForm.MakeTalkForm("ﾚｼﾋﾟBOXがいっぱいです。<br><co=0000ff>BOXを拡張</co>するか、<co=0000ff>売却</co>して<br>SP(ｼｭｶﾞｰﾎﾟｲﾝﾄ)を手に入れちゃいましょう!!"));
								base.Push(SubForm.MakeRecipeForm());
							}
							else{
								if (apdat_.GetReserveProduction() !=  -1){
									base.Push(SubForm.MakeTalkForm("ただいま産地変更の手続をしています。創作経験値は変更前の産地に足されますのでご了承下さい。"));
								}
								if(flag_list[FLAG_SELECT_MAKE_FIRST] == false){
									base.Push(SubForm.MakeTalkForm("ここではお店に並べる、とっておきの新作レシピを開発することが出来ます!!"+ "\t" +"途中でアプリを終了しちゃうと創作ポイントだけ消費されちゃうのでご注意下さいね。"));
									flag_list[FLAG_SELECT_MAKE_FIRST] = true;
								}
								beforeMakeSantiInfo_ = true;
							}
						}
						
					}
					#endregion
					#region 食材情報
					if(selString == GameForm.MAIN_MENU_MATERIAL_INFO){		
						base.Push(SubForm.MakeMaterialInfoForm());
					}
					#endregion
					
					#region ﾚｼﾋﾟラボメニュー
					if(selString == GameForm.MAIN_MENU_RECIPE_LABO){

							// Both a reserved and a running sugoroku block entry to the lab with
							// the same message.
							if(sugorokuReserverStart_ == true){	//すごろく始めたらラボに入らせないように制御してみる
								base.Push(SubForm.MakeTalkForm(GameForm.FLAG_FIRST_MONEY_MINUS_2, "既にレシピの強化中です!!<br>完了するまでお待ちください。"));
							}
							else if(sugorokuNow_ == true){
								base.Push(SubForm.MakeTalkForm(GameForm.FLAG_FIRST_MONEY_MINUS_2, "既にレシピの強化中です!!<br>完了するまでお待ちください。"));
							}
							else{
								base.Push(SubForm.MakeRecipeLaboForm(string.Empty));
							}
						
					}
					#endregion
					#region 産地
					if(selString == GameForm.MAIN_MENU_PRODUCTION){		
						
							// A value other than -1 means a production change is pending. The
							// "<0>" placeholder is replaced with the localized production name
							// after the whole message is localized by LT.
							if(apdat_.GetReserveProduction() !=  -1) {
								string mess = "現在" + "<co=0066cc>" + "<0>" + "</co>" + "からお取り寄せの準備中です。来月までお待ちください。";
								string name = GetProductionName(main.AppData.GetInstance().GetReserveProduction());
								mess = kairo.unity.util.StringUtil.Replace(LT(mess), "<0>", LT(name));
								base.Push(SubForm.MakeTalkForm(mess));
							}
							else {
								base.Push(SubForm.MakeTalkForm("産地の品質はいままで創作されたお菓子にも反映されますよ。"));
								base.Push(SubForm.MakeDevelopWindow());
							}		
						
					}
					#endregion	
					
					#region 当店のオススメ
					if(selString == GameForm.MAIN_MENU_RECOMMEND){									
							
						base.Push(SubForm.CreateCheckVersion(SubForm.MakeSelectOsusumeMenuForm()));
											
					}
					#endregion
					#region 経営計画
					if(selString == GameForm.MAIN_MENU_INVEST){									
						// While CheckInvestDoing() is true only a notice is shown, and the invest
						// form is not opened.
						if(CheckInvestDoing() == true){
							base.Push(SubForm.MakeTalkForm("現在実行中の経営計画があります。そちらが終わるまで待ちましょう。"));
						}
						else{
							base.Push(SubForm.MakeInvestForm());
						}					
					}
					#endregion
					
					#region 　菓子創作コンクール
					//開始時のレシピ選択状態が引き継がれないように関数呼び出し
					if(selString == GameForm.MAIN_MENU_CONCOUR){									
							base.Push(SubForm.MakeContestForm());
					}
					#endregion
					
					#region ﾁｹｯﾄｼｮｯﾌﾟ
					if(selString == GameForm.MAIN_MENU_SHOP_WAIRO){
						base.Push(SubForm.MakeTestWairoShopForm());
					}	
					#endregion
					
					#region ガチャ
					if(selString == GameForm.MAIN_MENU_SHOP_GATYA){
						WarnNearLimitMedal();//メダル上限なら通知
						base.Push(SubForm.MakeGatyaMenuForm());
					}	
					#endregion
					
					#region ショップ
					if(selString == GameForm.MAIN_MENU_SHOP_PUMPKIN){
						// When CheckSellKind() returns 0, only the sold-out talk is pushed and no
						// buy form opens.
						if (CheckSellKind() == 0) {
								base.Push(SubForm.MakeTalkForm(FLAG_MAKE_C, "おっと、只今品切れ状態です。次回の入荷をお待ち下さい…"));
						}
						else {
								base.Push(SubForm.MakeTalkForm(FLAG_MAKE_C, "いらっしゃいませ。<br>本日は何をお求めですか。"));
								base.Push(SubForm.MakeBuyForm());
						}
					}
					#endregion
					
					#region 殿堂ﾁｬﾚﾝｼﾞ
					//まずは情報取得ができてるのかを判定し次にステージ選択画面
					if(selString == GameForm.MAIN_MENU_DENDOU){
						// Without server time only the notice appears. With it, nothing at all
						// happens when GetNowAvailDendouAmount() is 0.
						if(apdat_.CheckGetServerTimeIs() == false){
							base.Push(SubForm.MakeTalkForm("現在時刻が取得できませんでした…通信状態の良い場所で再起動してください。"));
						}
						else{
							if(GetNowAvailDendouAmount() != 0){
								WarnNearLimitMedal();//メダル上限なら通知
								base.Push(SubForm.MakeDendouForm());
							}
						}
					}	
					#endregion
					
					#region 行商に出発
					if(selString == GameForm.MAIN_MENU_MOVE_ORDER){
						if(apdat_.CheckGetServerTimeIs() == false){
							base.Push(SubForm.MakeTalkForm("現在時刻が取得できませんでした…通信状態の良い場所で再起動してください。"));
						}
						else{
							// Departure needs server time, at least three recipes and
							// CheckMoveSaleAvail() true. If that last check fails, the selection
							// does nothing.
							if(GetHaveRecipeAmount() < 3){//３個以上必要
								base.Push(SubForm.MakeTalkForm("行商にはお菓子のレシピが３つ以上必要です。"));
							}
							else{
								if(CheckMoveSaleAvail() == true){	//行商中で無いと突入
									base.Push(SubForm.MakeMailOrderSelectForm());
								}
							}
						}
					}
					#endregion
					#region 行商の販売状況
					if(selString == GameForm.MAIN_MENU_MOVE_SALES_LOG){
						// With an empty occurrence list the sales-log selection silently does
						// nothing, even before the server-time check.
						if(GameForm.allMoveSellOccurenece_.Size() != 0){
							if(apdat_.CheckGetServerTimeIs() == false){
								base.Push(SubForm.MakeTalkForm("現在時刻が取得できませんでした…通信状態の良い場所で再起動してください。"));
							}
							else{
								base.Push(SubForm.MakeMoveSalesLogForm(allMoveSellOccurenece_));
							}
						}
					}
					#endregion
					
					#region 行商の過去の成果
					if(selString == GameForm.MAIN_MENU_MOVE_PAST_LOG){
						if(apdat_.CheckGetServerTimeIs() == false){
							base.Push(SubForm.MakeTalkForm("現在時刻が取得できませんでした…通信状態の良い場所で再起動してください。"));
						}
						else{
							base.Push(SubForm.MakeMoveSalesPastLogForm());
						}
					}
					#endregion
					#region ｱｲﾃﾑ合成
					if(selString == GameForm.MAIN_MENU_MOVE_ITEM_COMP){
							base.Push(SubForm.MakeItemCompositionForm());
					}
					#endregion
					
					#region 現在準備中
					if(selString == GameForm.MAIN_MENU_ITEM_NOT_AVAIL){
							base.Push(SubForm.MakeTalkForm("食材に使える便利アイテムは、ただいま準備中です!!<br>少々お待ち下さいませ…"));
					}
					#endregion
					
					#region 店員教室
					if(selString == GameForm.MAIN_MENU_CLERK_TRANING){
										base.Push(SubForm.MakeEducateForm());
					}
					#endregion
					
					#region 家事・店員に使用
					if(selString == GameForm.MAIN_MENU_ITEM_TO_CLERK){
							base.Push(SubForm.MakeClerkUseItemListForm());
					}
					#endregion
					#region 創作アイテム使用
					if(selString == GameForm.MAIN_MENU_ITEM_TO_MATERIAL){
							base.Push(SubForm.MakeItemUseMaterialListForm());
					}
					#endregion
					
				#region 店員情報
				if(selString == GameForm.MAIN_MENU_CLERK_DATA){
				base.Push(SubForm.MakeClerkForm());
				}
				#endregion	
						#region タップジョイ
				// The config flag is checked again here, not only when the slot's visibility is
				// decided.
				if(cfg.MyConfig.TAPJOY_ENABLE && selString == GameForm.MAIN_MENU_TAP_JOY){
				base.Push(SubForm.CreateTapjoy());
				}
				#endregion	
				
				// Runs after every SELECT pulse that gets past the -1 check, whether or not any
				// label matched.
				CloseMainAndSubMenu();
			}
			//注　そのフレームにメニューが追加される場合さらにそのフレームタッチをしないとこのメニューを閉じる判定が走らないようにした
		}
			#endregion
			
		public void DrawScreenBlack(kairo.unity.ui.Graphics g)
		{
						int origX = g.GetOriginX();
			int origY = g.GetOriginY();
			g.SetOrigin( 0, 0);	
			// Tiles a 100-pixel-high sprite down the screen using height/100 + 1 rows. A height of
			// 480 gives 5 rows covering 0–499, and 400 also gives 5 rows.
			int backAmari = view_.GetGameHeight();
			int ichimaiHanIch = backAmari/100 + 1;
			for(int i = 0; i < ichimaiHanIch; ++ i) {
				main.AppData.resBack_.DrawSeb(g, 0, i * 100, 7);
			}	
			g.SetOrigin(origX, origY );
		}
		public static void SetMoveTrackReturn()
		{
			// Resets the move animation to its return state: end frame 1 and track x 242.
			nowMoveEndFrame_ = 1;
			trackX = 242;				//帰還した演出
		}
		public void DrawShopBack(kairo.unity.ui.Graphics g, bool marker)
		{
			int origX = g.GetOriginX();
			int origY = g.GetOriginY();
				// Centers a 240-high scene in the screen: a height of 480 gives (480 + 24 - 240)/2
				// = 132 plus ANDROID_Y_ADJUST. The origin is then lifted by 61.
				int sty = (view_.GetGameHeight()  + 24 - 240) /2 + GameForm.ANDROID_Y_ADJUST; 
			g.SetOrigin( 0, -61 + sty);	

			// A reserved preview choice in SubForm wins over the saved interior part; -1 means no
			// preview, so the saved part is drawn.
			int genkanTemp = SubForm.tempReserveSelectGenkan_;
			if(genkanTemp == -1){genkanTemp = apdat_.GetInteriorGenkan();}
			int yaneTemp = SubForm.tempReserveSelectYane_;
			if(yaneTemp == -1){yaneTemp = apdat_.GetInteriorYane();}
			int hashiraTemp = SubForm.tempReserveSelectHashira_;
			if(hashiraTemp == -1){hashiraTemp = apdat_.GetInteriorHashira();}
			int hisashiTemp = SubForm.tempReserveSelectHisashi_;
			if(hisashiTemp == -1){hisashiTemp = apdat_.GetInteriorHisashi();}
			int kadanTemp = SubForm.tempReserveSelectKadan_;
			if(kadanTemp == -1){kadanTemp = apdat_.GetInteriorKadan();}
			int tableTemp = SubForm.tempReserveSelectTable_;
			if(tableTemp == -1){tableTemp = apdat_.GetInteriorTable();}
			
			main.AppData.resFurniture_.DrawSeb(g, 0, 0, 5, genkanTemp);		//玄関
			main.AppData.resFurniture_.DrawSeb(g, 0, 0, 6, yaneTemp);		//屋根
			main.AppData.resFurniture_.DrawSeb(g, 0, 0, 7, hashiraTemp);		//柱
			main.AppData.resFurniture_.DrawSeb(g, 0, 0, 8, hisashiTemp);		//庇
			main.AppData.resFurniture_.DrawSeb(g, 0, 0, 9, kadanTemp);		//花壇
			
			// The two middle tables always draw. The outer left needs at least 3 tables and the
			// outer right at least 4. The right-hand pair draws with flip mode 1, which is reset
			// to 0 afterward.
			int tableDx = -5;
			int tableDy = -16;
			if(GetHaveTableAmount() >= 3){//テーブル
				main.AppData.resFurniture_.DrawSeb(g, 30 + tableDx - 2 + 12 + 2 - 2, 198+tableDy, 1, tableTemp);
			}
			main.AppData.resFurniture_.DrawSeb(g, 74 + tableDx - 2 + 10 + 2 - 2, 198+tableDy, 1, tableTemp);
			g.SetFlipMode(1);
			main.AppData.resFurniture_.DrawSeb(g, 166 + tableDx + 2 - 10 - 4 +2, 198+tableDy, 1, tableTemp);
			if(GetHaveTableAmount() >= 4){//テーブル
				main.AppData.resFurniture_.DrawSeb(g, 210 +tableDx + 2 -12 - 4 + 2, 198+tableDy, 1, tableTemp);
			}
			g.SetFlipMode(0);

			// The legs pass repeats the table pattern with its own offsets so the legs line up
			// under each top.
			tableDx = -12;
			tableDy = -7;
			if(GetHaveTableAmount() >= 3){//テーブルの足
				main.AppData.resFurniture_.DrawSeb(g, 30 + tableDx - 2, 198 + tableDy, 11, tableTemp);
			}
			main.AppData.resFurniture_.DrawSeb(g, 74 + tableDx - 2, 198+ tableDy, 11, tableTemp);
			g.SetFlipMode(1);
			main.AppData.resFurniture_.DrawSeb(g,166  + tableDx + 2, 198 + tableDy, 11, tableTemp);
			if(GetHaveTableAmount() >= 4){//テーブルの足
				main.AppData.resFurniture_.DrawSeb(g, 210 + tableDx + 2, 198 + tableDy, 11, tableTemp);
			}
			g.SetFlipMode(0);
			
			// Highlights the part chosen by reformSelect_: first an outline, then a translucent
			// fill in a pulsing color. Values 2 and 5 mark two rectangles each.
			if (marker == true) {
				//マーカー
				g.SetColor(168, 251, 148);
				if(main.AppData.reformSelect_ == 0){
				g.DrawRect(0,0,239,62);
				}
				if(main.AppData.reformSelect_ == 1){
				g.DrawRect(9,52,221,12);
				}
				if(main.AppData.reformSelect_ == 2){
				g.DrawRect(0, 62, 17, 123);
				}
				if(main.AppData.reformSelect_ == 2){
				g.DrawRect(222, 62, 17, 123);
				}
				if(main.AppData.reformSelect_ == 3){
				g.DrawRect(0, 179, 239, 41);
				}
				if(main.AppData.reformSelect_ == 5){
				g.DrawRect(0, 210, 93, 19);
				}
				if(main.AppData.reformSelect_ == 5){
				g.DrawRect(146, 210, 93, 19);
				}
				if(main.AppData.reformSelect_ == 6){
					tableDx = -12;
					tableDy = -7;
					if(GetHaveTableAmount() >= 3){//テーブルの足
						g.DrawRect(30 + tableDx - 2, 198 + tableDy, 26, 20);
					}
					g.DrawRect(74 + tableDx - 2, 198+ tableDy, 26, 20);
					g.DrawRect(166  + tableDx + 2, 198 + tableDy, 26, 20);
					if(GetHaveTableAmount() >= 4){//テーブルの足
						g.DrawRect(210 + tableDx + 2, 198 + tableDy, 26, 20);
					}
				}
				if(main.AppData.reformSelect_ == 7){
					// Value 7 draws the shutter check and then re-sets the marker color before
					// outlining, since that call may change the color. It gets no fill in the pass
					// below.
					this.DrawShutterInteriorCheck(g);
					g.SetColor(168, 251, 148);
					g.DrawRect(18, 64, 203, 115);
				}
				if(main.AppData.reformSelect_ == 4){
				g.DrawRect(18, 64, 203, 115);
				}
				
				// Divides frameDrawNew_ by 3, then takes it mod 4, so the color steps every 3
				// frames through dark, mid, light, mid: counters 0–2, 3–5, 6–8 and 9–11.
				switch (frameDrawNew_/3 % 4) {
				case 0:
					g.SetColor(111, 229, 117);
					break;
				case 1:
					g.SetColor(140, 240, 128);
					break;
				case 2:
					g.SetColor(168, 255, 156);
					break;
				case 3:
					g.SetColor(140, 240, 128);
					break;
				}
				g.SetRenderMode(1, 80, 175);	
				if(main.AppData.reformSelect_ == 0){
				g.FillRect(0,0,239,62);
				}
				if(main.AppData.reformSelect_ == 1){
				g.FillRect(9,52,221,12);
				}
				if(main.AppData.reformSelect_ == 2){
				g.FillRect(0, 62, 17, 123);
				}
				if(main.AppData.reformSelect_ == 2){
				g.FillRect(222, 62, 17, 123);
				}
				if(main.AppData.reformSelect_ == 3){
				g.FillRect(0, 179, 239, 41);
				}
				if(main.AppData.reformSelect_ == 5){
				g.FillRect(0, 210, 93, 19);
				}
				if(main.AppData.reformSelect_ == 5){
				g.FillRect(146, 210, 93, 19);
				}
				if(main.AppData.reformSelect_ == 6){
					tableDx = -12;
					tableDy = -7;
					if(GetHaveTableAmount() >= 3){//テーブルの足
						g.FillRect(30 + tableDx - 2, 198 + tableDy, 26, 20);
					}
					g.FillRect(74 + tableDx - 2, 198+ tableDy, 26, 20);
					g.FillRect(166 + tableDx + 2, 198 + tableDy, 26, 20);
					if(GetHaveTableAmount() >= 4){//テーブルの足
						g.FillRect(210 + tableDx + 2, 198 + tableDy, 26, 20);
					}
				}
				if(main.AppData.reformSelect_ == 4){
				g.FillRect(18, 64, 203, 115);
				}
				// The render mode is reset before the origin is restored, so later drawing is not
				// blended.
				g.SetRenderMode();
			}
			g.SetOrigin(origX, origY );
		}
			
			public void DrawShopInnerBack(kairo.unity.ui.Graphics g, bool marker)
		{
			int origX = g.GetOriginX();
			int origY = g.GetOriginY();
				// Uses the same vertical centering as DrawShopBack so the ceiling lines up with
				// the front view.
				int sty = (view_.GetGameHeight()  + 24 - 240) /2 + GameForm.ANDROID_Y_ADJUST; 
			g.SetOrigin( 0, -61 + sty);	

			// As in DrawShopBack, a preview choice other than -1 overrides the saved inner-shop
			// interior.
			int innerTemp = SubForm.tempReserveSelectInnerShop_;
			if(innerTemp == -1){innerTemp = apdat_.GetInteriorInnerShop();}

			//店内の天井
			main.AppData.resFurniture_.DrawSeb(g, 0, 0, 12, innerTemp);		
			
			g.SetOrigin( origX, origY );
		}
	}
}
