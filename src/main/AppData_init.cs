/*
 * Puts the game back into its new-game state and keeps a few counters that live in the save data.
 * InitializeData first empties five lists in place, then rebuilds the AppData secure counters and
 * resets the friend data, the sub form and a long run of GameForm fields to fixed starting values.
 * CheckLoginBonus compares two stored dates in save_.ints and, when they differ, bumps the secure
 * login total and copies the current date over the previous one. The remaining methods read and
 * write single save_.ints slots: slot 175 for the medal estimate and slot 7 for the last chosen
 * dish, which is checked only when it is read.
 */
namespace main
{

	public partial class AppData
	{
		/// <summary>
		/// Resets everything to starting values and has no return value or result to check. Most
		/// arrays are replaced with new zero or false arrays, but some are filled in place and keep
		/// their current length: shop_item_stock_, clerkManage_, availableClerkList_,
		/// eatTableAvailable, sugorokuJPMap_, the sugorokuMapRandomStop arrays and the friend
		/// interior arrays. Those in-place arrays must already exist and be long enough for the
		/// fixed indices written below, or this method throws partway through and leaves a mix of
		/// old and new state.
		/// </summary>
		public void InitializeData()
		{
			// These five Vectors are emptied before shelf_, humans_, clerk_, allRecipe_ and
			// haveItem_ are given new instances further down. Any other object that still holds
			// one of the old Vectors therefore sees it empty instead of keeping stale entries.
			form.GameForm.shelf_.RemoveAllElements();
			form.GameForm.humans_.RemoveAllElements();
			form.GameForm.clerk_.RemoveAllElements();
			form.GameForm.allRecipe_.RemoveAllElements();
			form.GameForm.haveItem_.RemoveAllElements();
			// Each secure counter is replaced by a new wrapper built from a literal, not reset
			// through a setter. The starting values are 0 for move exp, move level, tickets, total
			// logins and dendou points; 10 for both makePNow and makePLimit, so the current value
			// starts equal to the limit; 5 medals; and 30000 money, held in a SecureLong rather
			// than a SecureInt.
			secureMoveExp_ = new kairo.unity.util.SecureInt(0);
			secureMoveLevel_ = new kairo.unity.util.SecureInt(0);
			secureMakePNow_ = new kairo.unity.util.SecureInt(10);
			secureMakePLimit_ = new kairo.unity.util.SecureInt(10);
			secureTicket_ = new kairo.unity.util.SecureInt(0);
			secureMedal_ = new kairo.unity.util.SecureInt(5);
			secureMoney_ = new kairo.unity.util.SecureLong(30000);
			secureTotalLogin_ = new kairo.unity.util.SecureInt(0);
			secureDendouP_ = new kairo.unity.util.SecureInt(0);
			// The interior availability, the friend singleton and the sub form are reset here,
			// before the GameForm fields below. Any of these calls that read GameForm state will
			// therefore see the previous game's values.
			FirstInitInteriorAvail();
			system.friend.ui.FriendData.GetInstance().InitializeData();

			form.SubForm.Initialize();
			form.GameForm.sugorokuStartRealtime_ = true;
			form.GameForm.allWeekly_ = false;
			// -1 here, and in many fields below such as the command selections, the temp interior
			// picks, the touch and menu selections and the recipe ids, marks "nothing set", as
			// opposed to index 0, which is a valid choice.
			form.GameForm.sugorokuTimeEla_ = -1;
			form.GameForm.sugorokuNow_ = false;
			form.GameForm.sugorokuReserverStart_ = false;
			form.GameForm.allMenuOpen_ = false;
			form.GameForm.alphaEnable_ = true;
			form.GameForm.reservDialogHealMakePoint_ = false;
			form.GameForm.reservDialogContinue_ = false;
			form.GameForm.sugorokuGameOverCheck_ = false;
			form.GameForm.useTicketToHealMakePoint_ = false;
			form.GameForm.useTicketToHealMakePoint2_ = false;
			form.GameForm.notDraw_ = false;
			form.GameForm.ANDROID_Y_ADJUST = -10;
			form.GameForm.showMakePoint_ = 0;
			form.GameForm.android_zureY = 0;
			form.GameForm.drawMenuBlack = true;
			form.GameForm.nowAddMaterialToReserv_ = false;
			form.GameForm.padDebugShow_ = false;
			form.GameForm.showCommandEffect_ = false;
			form.GameForm.nowReformMode_ = false;
			form.GameForm.nowBottomInfoMode = 0;
			form.GameForm.beforeSelectCommand_ = -1;
			form.GameForm.nowSelectCommand_ = -1;
			form.GameForm.thisCommandIgnore = false;
			form.GameForm.tempInteriorGenkan_ = -1;
			form.GameForm.tempInteriorYane_ = -1;
			form.GameForm.tempInteriorInnerShop_ = -1;
			form.GameForm.tempInteriorHashira_ = -1;
			form.GameForm.tempInteriorHisashi_ = -1;
			form.GameForm.tempInteriorShutter_ = -1;
			form.GameForm.tempInteriorKadan_ = -1;
			form.GameForm.tempInteriorTable_ = -1;
			// Each newFlag array is paired with a newTempFlag array of the same length: 52, 95,
			// 24, 162, 11, 86, 86, then 8 for each interior part except InnerShop, which has 9. If
			// you change one size, change its partner as well.
			form.GameForm.newFlagInvest_ = new bool[52];
			form.GameForm.newFlagShop_ = new bool[95];
			form.GameForm.newFlagConcour_ = new bool[24];
			form.GameForm.newFlagMaterial_ = new bool[162];
			form.GameForm.newFlagProduction_ = new bool[11];
			form.GameForm.newFlagKyaku_ = new bool[86];
			form.GameForm.newFlagClerk_ = new bool[86];
			form.GameForm.newFlagInteriorGenkan_ = new bool[8];
			form.GameForm.newFlagInteriorHashira_ = new bool[8];
			form.GameForm.newFlagInteriorHisashi_ = new bool[8];
			form.GameForm.newFlagInteriorInnerShop_ = new bool[9];
			form.GameForm.newFlagInteriorKadan_ = new bool[8];
			form.GameForm.newFlagInteriorShutter_ = new bool[8];
			form.GameForm.newFlagInteriorTable_ = new bool[8];
			form.GameForm.newFlagInteriorYane_ = new bool[8];
			form.GameForm.newTempFlagInvest_ = new bool[52];
			form.GameForm.newTempFlagShop_ = new bool[95];
			form.GameForm.newTempFlagConcour_ = new bool[24];
			form.GameForm.newTempFlagMaterial_ = new bool[162];
			form.GameForm.newTempFlagProduction_ = new bool[11];
			form.GameForm.newTempFlagKyaku_ = new bool[86];
			form.GameForm.newTempFlagClerk_ = new bool[86];
			form.GameForm.newTempFlagInteriorGenkan_ = new bool[8];
			form.GameForm.newTempFlagInteriorHashira_ = new bool[8];
			form.GameForm.newTempFlagInteriorHisashi_ = new bool[8];
			form.GameForm.newTempFlagInteriorInnerShop_ = new bool[9];
			form.GameForm.newTempFlagInteriorKadan_ = new bool[8];
			form.GameForm.newTempFlagInteriorShutter_ = new bool[8];
			form.GameForm.newTempFlagInteriorTable_ = new bool[8];
			form.GameForm.newTempFlagInteriorYane_ = new bool[8];
			form.GameForm.showTresureEventNow_ = false;
			form.GameForm.newProductionMessage_ = 0;
			form.GameForm.newProductionMakePointInfo = 0;
			form.GameForm.showMoveSellInfo_ = false;
			form.GameForm.addNewMoveItem_ = false;
			form.GameForm.newRecipeDiscover = new int[162];
			form.GameForm.delay_time_list = new short[18];
			// These two award arrays are sized by ENDING_YEAR and flag_list by
			// RESCOM_SEB_NUMBER_OKASHI_PARAM, so their lengths follow those constants and not a
			// literal.
			allAwardResult_ = new int[ENDING_YEAR];
			allAwardResultScore_ = new int[ENDING_YEAR];
			form.GameForm.flag_list = new bool[RESCOM_SEB_NUMBER_OKASHI_PARAM];
			form.GameForm.nowConcourId_ = 0;
			form.GameForm.nowConcourLv_ = 0;
			form.GameForm.productionLv_ = new int[11];
			form.GameForm.productionNeedExpVolume_ = new int[11];
			form.GameForm.productionNeedExpTaste_ = new int[11];
			form.GameForm.productionNeedExpFlavor_ = new int[11];
			form.GameForm.effectBurstMedal_ = new java.util.Vector();
			// shop_item_stock is cleared element by element instead of being reallocated, so it
			// keeps whatever length it already has.
			for (int i = 0;i < form.GameForm.shop_item_stock.Length;i++)
			{
				form.GameForm.shop_item_stock[i] = 0;
			}
			form.GameForm.shelfReserve_ = new int[7];
			form.GameForm.materialInterest_ = new int[162];
			form.GameForm.shelfInterest_ = new int[7];
			form.GameForm.clerkSelectNow2_ = 0;
			form.GameForm.beforeSelectChelfFlag_ = false;
			form.GameForm.selectChelfFlag_ = false;
			form.GameForm.selectChelfRealTime_ = true;
			form.GameForm.nowMoveStartFrame_ = -1;
			form.GameForm.now_mail_order = -1;
			form.GameForm.nowMoveEndFrame_ = -1;
			form.GameForm.beforeTresureWait_ = 0;
			form.GameForm.showMailOrderResult_ = 0;
			form.GameForm.checkShelfNothingTime = new int[7];
			// RESET_TIME and, further down, tiyokoPointNorma_ both start from the same
			// RESCOM_SEB_SAMPLING_DAMAGE constant, so changing that constant moves both values.
			form.GameForm.RESET_TIME = RESCOM_SEB_SAMPLING_DAMAGE;

			form.GameForm.trendSweets_ = new data.Sweets();
			form.GameForm.moveSaleSweets_1 = new data.Sweets();
			form.GameForm.moveSaleSweets_2 = new data.Sweets();
			form.GameForm.moveSaleSweets_3 = new data.Sweets();
			form.GameForm.contestNow_ = false;
			form.GameForm.ExamNow_ = false;
			form.GameForm.autoDoorOpenFrame_ = 0;
			form.GameForm.autoDoorOpenFullFrame_ = 0;
			form.GameForm.doorOpenFlag_ = false;
			form.GameForm.tempSetSweet_ = new data.Sweets();
			form.GameForm.setSweetsNow_ = false;
			form.GameForm.contestSweets_ = new data.Sweets();
			form.GameForm.popular_ = 0;
			form.GameForm.popularBoost_ = 0;
			form.GameForm.selectShelf_ = 0;
			form.GameForm.materialAll_ = new java.util.Vector();
			form.GameForm.availDeco_ = new java.util.Vector();
			form.GameForm.availDish_ = new java.util.Vector();
			form.GameForm.availMain_ = new java.util.Vector();
			form.GameForm.availSauce_ = new java.util.Vector();
			form.GameForm.availDecoTurn_ = new java.util.Vector();
			form.GameForm.availDishTurn_ = new java.util.Vector();
			form.GameForm.availMainTurn_ = new java.util.Vector();
			form.GameForm.availSauceTurn_ = new java.util.Vector();
			form.GameForm.availList_ = new bool[162];
			form.GameForm.newList_ = new bool[162];
			form.GameForm.showAvailMaterialGet_ = new int[162];
			form.GameForm.materialList_ = new java.util.Vector();
			form.GameForm.frame_ = 0;
			form.GameForm.frameDrawNew_ = 0;
			// Only the first six clerkManage_ slots are set to -1, and the array is not recreated,
			// so it must hold at least six entries. Any entries beyond index 5 keep their old
			// values.
			for (int i = 0;i < 6;i++)
			{
				form.GameForm.clerkManage_[i] = -1;
			}
			// allRecipe_ was emptied at the start of the method and is now replaced by a new
			// Vector, so from here on GameForm refers to an empty list that is not shared with
			// anyone.
			form.GameForm.allRecipe_ = new java.util.Vector();
			// Entries 0 and 3 of eatTableAvailable get 100 and entries 1 and 2 get -1. The array
			// is written in place, so it needs at least four elements.
			form.GameForm.eatTableAvailable[0] = 100;
			form.GameForm.eatTableAvailable[1] = -1;
			form.GameForm.eatTableAvailable[2] = -1;
			form.GameForm.eatTableAvailable[3] = 100;
			form.GameForm.doughStock_ = new java.util.Vector();
			form.GameForm.availConcours_ = new int[24];
			form.GameForm.prouctionAvailable_ = new bool[11];
			form.GameForm.checkFirstComeInCustomer_ = new int[86];
			form.GameForm.discoverComboList_ = new bool[23];
			form.GameForm.salesAll2_ = new int[12];
			form.GameForm.salesNow_ = false;
			form.GameForm.doughProductGauge_ = 0;
			form.GameForm.chargeAvailableShelf_ = new bool[7];
			form.GameForm.showHaveItem = new java.util.Vector();
			form.GameForm.openMenuNow_ = false;
			form.GameForm.availShelfKind_ = new bool[10];
			form.GameForm.paperSnowOn_ = 0;
			form.GameForm.snowOn_ = 0;
			form.GameForm.rainOn_ = 0;
			form.GameForm.developAvailableList_ = new bool[25];
			form.GameForm.concour_sweets = new data.Sweets();
			// The shop starts with a customer limit of 2, and every per-group popularity value and
			// its boost are zeroed below.
			form.GameForm.shopCustomerLimit_ = 2;
			form.GameForm.investAvailable_ = new int[52];
			form.GameForm.shopPopChild_man_ = 0;
			form.GameForm.shopPopChild_woman_ = 0;
			form.GameForm.shopPopYoung_man_ = 0;
			form.GameForm.shopPopYoung_woman_ = 0;
			form.GameForm.shopPopElder_man_ = 0;
			form.GameForm.shopPopElder_woman_ = 0;
			form.GameForm.shopPopChild_man_Boost = 0;
			form.GameForm.shopPopChild_woman_Boost = 0;
			form.GameForm.shopPopYoung_man_Boost = 0;
			form.GameForm.shopPopYoung_woman_Boost = 0;
			form.GameForm.shopPopElder_man_Boost = 0;
			form.GameForm.shopPopElder_woman_Boost = 0;
			form.GameForm.okashiOnConveyor = new java.util.Vector();
			form.GameForm.haveItem_ = new java.util.Vector();
			form.GameForm.investAddFlag_ = new int[52];
			form.GameForm.nowInvestAmount_ = 0;
			form.GameForm.nowInvestIdOrder_ = new int[52];
			form.GameForm.sale_concour_ = 0;
			form.GameForm.sale_halfPrice_ = 0;
			form.GameForm.coffeeTime_ = 0;
			form.GameForm.priceUpTime_ = 0;
			form.GameForm.haveEquipItemTemp_ = new java.util.Vector();
			form.GameForm.allMoveSellOccurenece_ = new java.util.Vector();
			form.GameForm.haveEquipItemAll_ = new int[63];
			form.GameForm.haveStockItemAll_ = new int[63];
			form.GameForm.getDendouMedal_ = 0;
			form.GameForm.getTresureMedal_ = 0;
			form.GameForm.movePastLog1_ = new java.util.Vector();
			form.GameForm.movePastLog2_ = new java.util.Vector();
			form.GameForm.movePastLog3_ = new java.util.Vector();
			form.GameForm.movePastLog4_ = new java.util.Vector();
			form.GameForm.tresureEventKind_ = new int[50];
			form.GameForm.tresureEventParam_ = new int[50];
			form.GameForm.tresureEventActTime_ = new int[50];
			form.GameForm.tresureEventRare_ = new int[50];
			form.GameForm.prepareMakeTresureResult_ = 0;
			// Both item discovery tables are requested from JTool.MakeArray with dimensions 97 by
			// 3, which matches the 97 entries of moveSellDiscoverCustomer_. The Temp table has the
			// same shape as the main one.
			form.GameForm.moveSellDiscoverItem_ = java.util.JTool.MakeArray<bool[][]>(new int[]{97, 3});
			form.GameForm.moveSellDiscoverCustomer_ = new bool[97];
			form.GameForm.moveSellDiscoverItemTemp_ = java.util.JTool.MakeArray<bool[][]>(new int[]{97, 3});
			form.GameForm.moveOkashi1_recipeId = -1;
			form.GameForm.moveOkashi2_recipeId = -1;
			form.GameForm.moveOkashi3_recipeId = -1;
			form.GameForm.availDendouAll_ = new java.util.Vector();
			form.GameForm.expandRecipeMaxAmount_ = 0;
			form.GameForm.investAvailableIdOrder_ = new int[52];
			form.GameForm.shelf_ = new java.util.Vector();
			form.GameForm.clerk_ = new java.util.Vector();
			// oven_ is only emptied and never replaced, unlike shelf_ and clerk_ just above, so
			// the same Vector instance survives the reset.
			form.GameForm.oven_.RemoveAllElements();
			form.GameForm.makingSpeedSum_ = 0;
			form.GameForm.monthNewsFrame_ = 0;
			form.GameForm.infoViewNow_ = false;
			// availableClerkList_ is written in place for indices 0 through 19, with entry i
			// holding i + 1. Indices 0 to 3 hold the positive values 1 to 4, and from index 4 the
			// value is negated, so index 4 holds -5 and index 19 holds -20. The array needs at
			// least 20 elements.
			form.GameForm.availableClerkList_[0] = 1;
			form.GameForm.availableClerkList_[1] = 2;
			form.GameForm.availableClerkList_[2] = 3;
			form.GameForm.availableClerkList_[3] = 4;
			form.GameForm.availableClerkList_[4] = -5;
			form.GameForm.availableClerkList_[5] = -6;
			form.GameForm.availableClerkList_[6] = -7;
			form.GameForm.availableClerkList_[7] = -8;
			form.GameForm.availableClerkList_[8] = -9;
			form.GameForm.availableClerkList_[9] = -10;
			form.GameForm.availableClerkList_[10] = -11;
			form.GameForm.availableClerkList_[11] = -12;
			form.GameForm.availableClerkList_[12] = -13;
			form.GameForm.availableClerkList_[13] = -14;
			form.GameForm.availableClerkList_[14] = -15;
			form.GameForm.availableClerkList_[15] = -16;
			form.GameForm.availableClerkList_[16] = -17;
			form.GameForm.availableClerkList_[17] = -18;
			form.GameForm.availableClerkList_[18] = -19;
			form.GameForm.availableClerkList_[19] = -20;
			// Ranking starts at 1000, not 0.
			form.GameForm.rankingNow_ = 1000;
			form.GameForm.humans_ = new java.util.Vector();
			form.GameForm.charas_ = new java.util.Vector();
			form.GameForm.forceEnd = false;
			form.GameForm.dialogNow_ = false;
			form.GameForm.regularCount_ = 0;
			form.GameForm.errCode_ = 0;
			form.GameForm.notTouchShowMainMenu_ = false;
			form.GameForm.showWeeklyBonus_ = false;
			form.GameForm.showEigyouInfo = 0;
			form.GameForm.bottom_command_show = false;
			form.GameForm.bottom_command_frame = 0;
			form.GameForm.command_select = 0;
			form.GameForm.command_off_y = 0;
			form.GameForm.temp_material_make = new data.Material();

			// effect_ is created with 32 slots and then every slot is set to int.MaxValue,
			// overriding the zeros that new int[32] gives. effectValue_ and effectFrame_ have the
			// same length but are left at zero.
			form.GameForm.effect_ = new int[32];
			for (int i = 0;i < form.GameForm.effect_.Length;i++)
			{
				form.GameForm.effect_[i] = int.MaxValue;
			}
			form.GameForm.effectValue_ = new int[32];
			form.GameForm.effectFrame_ = new int[32];
			form.GameForm.shutter_x = 0;
			form.GameForm.shutter_y = 0;
			form.GameForm.popY = 0;
			form.GameForm.trackX = 0;
			// The four draw position arrays take their length from eatOkashiPosX, so they always
			// match it, and they start as all zeros.
			form.GameForm.drawEatOkashiPosX_1 = new int[form.GameForm.eatOkashiPosX.Length];
			form.GameForm.drawEatOkashiPosX_2 = new int[form.GameForm.eatOkashiPosX.Length];
			form.GameForm.drawEatOkashiPosX_3 = new int[form.GameForm.eatOkashiPosX.Length];
			form.GameForm.drawEatOkashiPosX_4 = new int[form.GameForm.eatOkashiPosX.Length];
			form.GameForm.drawSalesInfoFlag_ = 0;
			// The sales name starts as a fixed non-empty label, not string.Empty.
			form.GameForm.drawSalesName_ = "お菓子";
			form.GameForm.drawSalesAmount_ = 0;
			form.GameForm.drawSalesPrice_ = 0;
			form.GameForm.drawSalesKind_ = 0;
			form.GameForm.drawSalesTrend_ = 0;
			form.GameForm.doCheckNewCustomer_ = 0;
			form.GameForm.arrangeShelfSales_result = new int[7];
			form.GameForm.arrangeShelfSales_tmp = new int[7];
			form.GameForm.makeCoffeeEffect = 0;
			form.GameForm.blossom_ = new int[20];
			form.GameForm.blossomX_ = new int[20];
			form.GameForm.blossomY_ = new int[20];
			form.GameForm.tyoutyo_ = new int[10];
			form.GameForm.tyoutyoX_ = new int[10];
			form.GameForm.tyoutyoY_ = new int[10];
			form.GameForm.tyoutyoDir_ = new int[10];
			form.GameForm.tyoutyoColor_ = new int[10];
			form.GameForm.varPass_ = new int[20];
			form.GameForm.varPassX_ = new double[20];
			form.GameForm.varPassY_ = new int[20];
			form.GameForm.varPassKind_ = new int[20];
			form.GameForm.varPassSpeed_ = new double[20];
			form.GameForm.varPassDir_ = new double[20];
			form.GameForm.suzume_ = new int[20];
			form.GameForm.suzumeX_ = new double[20];
			form.GameForm.suzumeY_ = new double[20];
			form.GameForm.suzumeAct_ = new int[20];
			form.GameForm.suzumeStayTime_ = new int[20];
			form.GameForm.suzumeBirthX_ = new int[20];
			form.GameForm.suzumeBirthY_ = new int[20];
			form.GameForm.suzumeEndX_ = new int[20];
			form.GameForm.suzumeEndY_ = new int[20];
			form.GameForm.suzumeFlyAwayX_ = new int[20];
			form.GameForm.suzumeFlyAwayY_ = new int[20];
			form.GameForm.suzumeDir_ = new int[20];
			form.GameForm.oldPopY = 0;
			form.GameForm.newPopY = 0;
			form.GameForm.moveSalesFailed_ = false;
			form.GameForm.moveSalesSuccessed_ = false;
			form.GameForm.makeHealMakePointEffect = 0;
			form.GameForm.touchXNow = 0;
			form.GameForm.touchYNow = 0;
			form.GameForm.touchHuman_ = null;
			form.GameForm.touchHumanTime = 0;
			form.GameForm.nowTouchSelectIn_ = -1;
			form.GameForm.nowTouchSelectOut_ = -1;
			form.GameForm.beforeSelectShelf = -1;
			form.GameForm.nowSelectShelf = -1;
			form.GameForm.nowMainMenuTouchIn_ = -1;
			form.GameForm.nowAndroidMenuSelect_ = -1;
			form.GameForm.mainMenuOn_ = false;
			form.GameForm.mainMenuSelect_ = -1;
			form.GameForm.subMenuSelect_ = -1;
			form.GameForm.beforeMakeSantiInfo_ = false;
			form.GameForm.flashShopArea_ = 0;
			// The three sugorokuMapRandomStop arrays are filled with -1 across their current
			// lengths and are not reallocated.
			for (int i = 0;i < form.GameForm.sugorokuMapRandomStopFrame_.Length;i++)
			{
				form.GameForm.sugorokuMapRandomStopFrame_[i] = -1;
			}
			for (int i = 0;i < form.GameForm.sugorokuMapRandomStopColor_.Length;i++)
			{
				form.GameForm.sugorokuMapRandomStopColor_[i] = -1;
			}
			for (int i = 0;i < form.GameForm.sugorokuMapRandomStopKind_.Length;i++)
			{
				form.GameForm.sugorokuMapRandomStopKind_[i] = -1;
			}
			// The first six sugorokuJPMap_ entries get 24 through 29, with entry i holding i + 24.
			// sugorokuJPMapSafe_ is created a little further down with the same count of 6.
			form.GameForm.sugorokuJPMap_[0] = 24;
			form.GameForm.sugorokuJPMap_[1] = 25;
			form.GameForm.sugorokuJPMap_[2] = 26;
			form.GameForm.sugorokuJPMap_[3] = 27;
			form.GameForm.sugorokuJPMap_[4] = 28;
			form.GameForm.sugorokuJPMap_[5] = 29;
			form.GameForm.sugorokuNormaClear_ = false;
			form.GameForm.sugorokuNeedMakePoint_ = 0;
			form.GameForm.sugorokuRewardPoint_ = 0;
			form.GameForm.sugorokuFrame_ = 0;
			form.GameForm.tiyokoPointNorma_ = RESCOM_SEB_SAMPLING_DAMAGE;
			form.GameForm.tiyokoHavePoint_ = 0;
			form.GameForm.nowSugorokuLoop_ = 0;
			form.GameForm.nowSugorokuMasu_ = 0;
			form.GameForm.zureMasu_ = 0;
			form.GameForm.zureFrame_ = -1;
			form.GameForm.zureMasuScrollAll_ = 0;
			form.GameForm.beforeZureMasuScrollAll_ = 0;
			form.GameForm.zureMasuScrollTempSum_ = 0;
			form.GameForm.sugorokuHatenaAllRandomMag_ = false;
			form.GameForm.sugorokuHatenaAllRandomPlus_ = false;
			form.GameForm.sugorokuHatenaAllRandomMinus_ = false;
			form.GameForm.sugorokuHatenaAllRandomPlusMinus1_ = false;
			form.GameForm.sugorokuHatenaAllRandomPlusMinus2_ = false;
			form.GameForm.thisTurnSaikoro_ = 0;
			form.GameForm.diceStock_ = new int[6];
			form.GameForm.actWaitDiceCount_ = 0;
			form.GameForm.sugorokuJpPoint_ = 0;
			form.GameForm.sugorokuJPMapSafe_ = new bool[6];
			form.GameForm.zureJPMasuScrollTempSum_ = 0;
			form.GameForm.zureJPMasuScrollAll_ = 0;
			form.GameForm.sugorokuJpPointBefore_ = 0;
			form.GameForm.JPDiceRest_ = 0;
			form.GameForm.sugorokuHatenaAllRandomJP_ = false;
			form.GameForm.tempRestMedalDraw_ = 0;
			form.GameForm.tempRestUpMetal_ = 0;
			form.GameForm.tempRestUpMetalVal_ = 0;
			form.GameForm.showBeJPMode_ = 0;
			form.GameForm.plusAmount = 0;
			form.GameForm.showPlusAmountFrame_ = 0;
			form.GameForm.sugorokuLoopExtendEffect_ = 0;
			form.GameForm.tiyokoJumpFrame_ = 0;
			form.GameForm.tiyokoSadFrame_ = 0;
			form.GameForm.effectTrendPoint_ = new java.util.Vector();
			form.GameForm.sugorokuHealNow_ = false;
			form.GameForm.tiyokoFrame_ = 0;
			form.GameForm.tiyokoState_ = 0;
			form.GameForm.jpEffect_ = new int[20];
			form.GameForm.jpEffectX_ = new double[20];
			form.GameForm.jpEffectY_ = new double[20];
			form.GameForm.jpEffectDir_ = new int[20];
			form.GameForm.drawUpJPEffect_ = 0;
			form.GameForm.existRegiClerk_ = false;
			form.GameForm.checkLogin_ = false;
			form.GameForm.friendSweets_1 = new data.Sweets();
			form.GameForm.friendSweets_2 = new data.Sweets();
			form.GameForm.friendSweets_3 = new data.Sweets();
			form.GameForm.friendSweets_4 = new data.Sweets();
			form.GameForm.friendSweets_5 = new data.Sweets();
			form.GameForm.friendSweets_6 = new data.Sweets();
			form.GameForm.friendSweets_7 = new data.Sweets();
			form.GameForm.friendSweets_8 = new data.Sweets();
			form.GameForm.friendSweets_9 = new data.Sweets();
			form.GameForm.friendSweets_10 = new data.Sweets();
			form.GameForm.myselfSweets = new data.Sweets();
			// Ten friend slots and the player's own slot are cleared alike: head, upper and lower
			// appearance values and friend ids go to -1, names and shop names go to string.Empty,
			// and dendou points go to 0.
			form.GameForm.friend1_head = -1;
			form.GameForm.friend1_upper = -1;
			form.GameForm.friend1_lower = -1;
			form.GameForm.friend2_head = -1;
			form.GameForm.friend2_upper = -1;
			form.GameForm.friend2_lower = -1;
			form.GameForm.friend3_head = -1;
			form.GameForm.friend3_upper = -1;
			form.GameForm.friend3_lower = -1;
			form.GameForm.friend4_head = -1;
			form.GameForm.friend4_upper = -1;
			form.GameForm.friend4_lower = -1;
			form.GameForm.friend5_head = -1;
			form.GameForm.friend5_upper = -1;
			form.GameForm.friend5_lower = -1;
			form.GameForm.friend6_head = -1;
			form.GameForm.friend6_upper = -1;
			form.GameForm.friend6_lower = -1;
			form.GameForm.friend7_head = -1;
			form.GameForm.friend7_upper = -1;
			form.GameForm.friend7_lower = -1;
			form.GameForm.friend8_head = -1;
			form.GameForm.friend8_upper = -1;
			form.GameForm.friend8_lower = -1;
			form.GameForm.friend9_head = -1;
			form.GameForm.friend9_upper = -1;
			form.GameForm.friend9_lower = -1;
			form.GameForm.friend10_head = -1;
			form.GameForm.friend10_upper = -1;
			form.GameForm.friend10_lower = -1;
			form.GameForm.friend1_name = string.Empty;
			form.GameForm.friend2_name = string.Empty;
			form.GameForm.friend3_name = string.Empty;
			form.GameForm.friend4_name = string.Empty;
			form.GameForm.friend5_name = string.Empty;
			form.GameForm.friend6_name = string.Empty;
			form.GameForm.friend7_name = string.Empty;
			form.GameForm.friend8_name = string.Empty;
			form.GameForm.friend9_name = string.Empty;
			form.GameForm.friend10_name = string.Empty;
			form.GameForm.friend1_shopName = string.Empty;
			form.GameForm.friend2_shopName = string.Empty;
			form.GameForm.friend3_shopName = string.Empty;
			form.GameForm.friend4_shopName = string.Empty;
			form.GameForm.friend5_shopName = string.Empty;
			form.GameForm.friend6_shopName = string.Empty;
			form.GameForm.friend7_shopName = string.Empty;
			form.GameForm.friend8_shopName = string.Empty;
			form.GameForm.friend9_shopName = string.Empty;
			form.GameForm.friend10_shopName = string.Empty;
			form.GameForm.friend1_friendId = -1;
			form.GameForm.friend2_friendId = -1;
			form.GameForm.friend3_friendId = -1;
			form.GameForm.friend4_friendId = -1;
			form.GameForm.friend5_friendId = -1;
			form.GameForm.friend6_friendId = -1;
			form.GameForm.friend7_friendId = -1;
			form.GameForm.friend8_friendId = -1;
			form.GameForm.friend9_friendId = -1;
			form.GameForm.friend10_friendId = -1;
			form.GameForm.myself_head = -1;
			form.GameForm.myself_upper = -1;
			form.GameForm.myself_lower = -1;
			form.GameForm.myself_shopName = string.Empty;
			form.GameForm.myselfDendouPoint = 0;
			form.GameForm.dendouFailed_ = false;
			// The ten friend interior arrays are written in place at indices 0 to 7, so each must
			// already hold at least eight entries.
			for (int i = 0;i < 8;i++)
			{
				form.GameForm.friend1_interior[i] = -1;
				form.GameForm.friend2_interior[i] = -1;
				form.GameForm.friend3_interior[i] = -1;
				form.GameForm.friend4_interior[i] = -1;
				form.GameForm.friend5_interior[i] = -1;
				form.GameForm.friend6_interior[i] = -1;
				form.GameForm.friend7_interior[i] = -1;
				form.GameForm.friend8_interior[i] = -1;
				form.GameForm.friend9_interior[i] = -1;
				form.GameForm.friend10_interior[i] = -1;
			}
			form.GameForm.friendDendouPoint_1 = 0;
			form.GameForm.friendDendouPoint_2 = 0;
			form.GameForm.friendDendouPoint_3 = 0;
			form.GameForm.friendDendouPoint_4 = 0;
			form.GameForm.friendDendouPoint_5 = 0;
			form.GameForm.friendDendouPoint_6 = 0;
			form.GameForm.friendDendouPoint_7 = 0;
			form.GameForm.friendDendouPoint_8 = 0;
			form.GameForm.friendDendouPoint_9 = 0;
			form.GameForm.friendDendouPoint_10 = 0;
			form.GameForm.myselfDendouPoint = 0;
			// firstInit_ is cleared only after every other field has been reset.
			form.GameForm.firstInit_ = false;
			form.GameForm.checkLogin_ = false;
		}

		/// <summary>
		/// Returns -1 when serverUnixTime_ is -1, and also when the stored previous login date
		/// equals the stored current date. Otherwise it returns the login total after one has been
		/// added. For example, if the total is 4 and the previous day in slot 171 differs from the
		/// current day in slot 174, the total becomes 5, slots 169 to 171 are overwritten with
		/// slots 172 to 174, and 5 is returned. A second call with the same slots then finds both
		/// dates equal and returns -1.
		/// </summary>
		public int CheckLoginBonus()
		{
			if (serverUnixTime_ == -1)
			{
				return -1;
			}
			int totalLoginAmount = -1;
			int beforeLoginYear = save_.ints[169];
			int beforeLoginMonth = save_.ints[170];
			int beforeLoginDay = save_.ints[171];
			int nowLoginYear = save_.ints[172];
			int nowLoginMonth = save_.ints[173];
			int nowLoginDay = save_.ints[174];
			// A change in any one of year, month or day counts as a new login date.
			if (beforeLoginYear != nowLoginYear || beforeLoginMonth != nowLoginMonth || beforeLoginDay != nowLoginDay)
			{
				// The total is incremented before the previous date is overwritten, and it is read
				// afterwards, so the returned value already includes this login.
				AddTotalLoginAmount();
				save_.ints[169] = save_.ints[172];
				save_.ints[170] = save_.ints[173];
				save_.ints[171] = save_.ints[174];
				totalLoginAmount = GetTotalLoginAmount();
			}
			return totalLoginAmount;
		}

		/// <summary>
		/// Replaces the secure login counter with a new wrapper holding val as given; no range
		/// check is applied.
		/// </summary>
		public void SetTotalLoginAmount(int val)
		{
			secureTotalLogin_ = new kairo.unity.util.SecureInt(val);
		}

		public void AddTotalLoginAmount()
		{
			// Reads the current value through Get and stores value + 1 in a new SecureInt, rather
			// than changing the existing wrapper.
			secureTotalLogin_ = new kairo.unity.util.SecureInt(secureTotalLogin_.Get() + 1);
		}

		public int GetTotalLoginAmount()
		{
			return secureTotalLogin_.Get();
		}

		/// <summary>
		/// Adds directly to save slot 175, so a negative add lowers the stored estimate.
		/// </summary>
		public void AddGetMedalEstimate(int add)
		{
			save_.ints[175] += add;
		}

		public int GetGetMedalEstimate()
		{
			return save_.ints[175];
		}

		public void SetGetMedalEstimate(int amount)
		{
			save_.ints[175] = amount;
		}

		/// <summary>
		/// Stores any id without checking it; the check happens only when the value is read back in
		/// GetBeforeSelectDish.
		/// </summary>
		public void SetBeforeSelectDish(int id)
		{
			save_.ints[7] = id;
		}

		/// <summary>
		/// Returns the stored dish id only if it is one of the ten listed ids, and falls back to 3
		/// otherwise. A stored 90 is returned as 90, while a stored 5 returns 3. The fallback is
		/// not written back, so slot 7 still holds 5 afterwards.
		/// </summary>
		public int GetBeforeSelectDish()
		{
			int recipeId = save_.ints[7];
			if (recipeId == 3 || recipeId == 12 || recipeId == 90 || recipeId == 19 || recipeId == 74 || recipeId == 77 || recipeId == 15 || recipeId == 89 || recipeId == 91 || recipeId == 55)
			{
			}
			else
			{
				recipeId = 3;
			}
			return recipeId;
		}
	}
}
