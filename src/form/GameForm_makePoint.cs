/*
 * Keeps a capped "make point" gauge: the current value and its limit live in SecureInt fields of
 * apdat_, and save_.ints[FLAG_FIRST_AUTO_ITEM] holds a 600-second countdown that grants one point
 * each time it reaches zero. Every change that adds points, removes points or raises the limit
 * sets showMakePoint_ to 60, and DrawMakePoint shows the values, two bars and the countdown while
 * that counter is above zero. The other members count entries of allMoveSellOccurenece_, shift the
 * move logs, track sale level and experience against moveSaleNeedExp_, and map place and like
 * values to fixed numbers.
 */
namespace form {
using kairo.unity.ui;
using kairo.unity.util;

using java.util;

using main;
using data;

public partial class GameForm : form.MyFormBase {

	/// <summary>
	/// Walks the first seven entries of shelf_, so shelf_ must hold at least seven shelves. Each
	/// shelf's goods get the bonus added to their sell price, and SetUpEffect(2,0,20) is started on
	/// that shelf.
	/// </summary>
	public static void AllShelfBonusPrice(int bonus){
		for(int i=0;i<7;i++){
             ((shelf_.ElementAt(i)) as data.Shelf).goods_.AddBonusSellPrice(bonus);
             (((shelf_.ElementAt(i)) as data.Shelf)as Shelf).SetUpEffect(2,0,20);
		}
	}

	/// <summary>
	/// Ages the logs one slot: 3 goes to 4, 2 to 3, and 1 to 2, and then the current occurrences go
	/// into slot 1. The oldest slot is copied first so that no log is overwritten before it has
	/// moved, and the old contents of slot 4 are dropped.
	/// </summary>
	public static void SaveLogToPastLog(){
		if(movePastLog4_.Size() > 0){
			movePastLog4_.RemoveAllElements();
		}
		CopyVector(movePastLog3_, movePastLog4_);
		CopyVector(movePastLog2_, movePastLog3_);
		CopyVector(movePastLog1_, movePastLog2_);

		movePastLog1_.RemoveAllElements();
		CopyVector(allMoveSellOccurenece_,movePastLog1_);
	}

	/// <summary>
	/// Clears dst and then appends src's elements in order, so dst holds the same element objects.
	/// src and dst must be different vectors, because clearing dst first would empty src as well.
	/// </summary>
	public static void CopyVector(java.util.Vector src, java.util.Vector dst){
		dst.RemoveAllElements();
		for(int i=0;i<src.Size();i++){
			dst.AddElement(src.ElementAt(i));
		}
	}

	/// <summary>
	/// Counts the entries whose kind_ is 36. The next two methods do the same for 39 and 40.
	/// </summary>
	public static int GetRare1Amount(){
		int count=0;
		for(int i=0;i<allMoveSellOccurenece_.Size();i++){
			if((allMoveSellOccurenece_.ElementAt(i)as data.MoveSellOccurence).kind_== 36){
				count++;	
			}
		}
		return count;
	}
	public static int GetRare2Amount(){
		int count=0;
		for(int i=0;i<allMoveSellOccurenece_.Size();i++){
			if((allMoveSellOccurenece_.ElementAt(i)as data.MoveSellOccurence).kind_== 39){
				count++;	
			}
		}
		return count;
	}
	public static int GetRare3Amount(){
		int count=0;
		for(int i=0;i<allMoveSellOccurenece_.Size();i++){
			if((allMoveSellOccurenece_.ElementAt(i)as data.MoveSellOccurence).kind_== 40){
				count++;	
			}
		}
		return count;
	}

	/// <summary>
	/// Adds up buySweetsAmount_ over the entries whose buySweetId_ is 1, so the result is a
	/// quantity of sweets, not a number of entries.
	/// </summary>
	public static int GetMoveSellOkashi1Amount(){
		int count=0;
		for(int i=0;i<allMoveSellOccurenece_.Size();i++){
			if((allMoveSellOccurenece_.ElementAt(i)as data.MoveSellOccurence).buySweetId_== 1){
				count+=(allMoveSellOccurenece_.ElementAt(i)as data.MoveSellOccurence).buySweetsAmount_;	
			}
		}
		return count;
	}

	public static int GetMoveSellOkashi2Amount(){
		int count=0;
		for(int i=0;i<allMoveSellOccurenece_.Size();i++){
			if((allMoveSellOccurenece_.ElementAt(i)as data.MoveSellOccurence).buySweetId_== 2){
				count+=(allMoveSellOccurenece_.ElementAt(i)as data.MoveSellOccurence).buySweetsAmount_;	
			}
		}
		return count;
	}

	public static int GetMoveSellOkashi3Amount(){
		int count=0;
		for(int i=0;i<allMoveSellOccurenece_.Size();i++){
			if((allMoveSellOccurenece_.ElementAt(i)as data.MoveSellOccurence).buySweetId_== 3){
				count+=(allMoveSellOccurenece_.ElementAt(i)as data.MoveSellOccurence).buySweetsAmount_;	
			}
		}
		return count;
	}
	
	/// <summary>
	/// at is 1-based and counts only entries of kind 36, 39 or 40, in list order. For example, with
	/// kinds [5,36,12,40], at=2 returns the kind-40 entry. If at is 0 or less, or larger than the
	/// number of matches, a new MoveSellOccurence(-1,-1,-1) is returned rather than null.
	/// </summary>
	public static data.MoveSellOccurence SeekRewardAt(int at){
		int count=0;
		int rewardcount=0;
		for(int i=0;i<allMoveSellOccurenece_.Size();i++){
			if((allMoveSellOccurenece_.ElementAt(i)as data.MoveSellOccurence).kind_== 36 ||
			   (allMoveSellOccurenece_.ElementAt(i)as data.MoveSellOccurence).kind_== 39 ||
			   (allMoveSellOccurenece_.ElementAt(i)as data.MoveSellOccurence).kind_== 40){
				rewardcount++;
				if(rewardcount==at){
					return (allMoveSellOccurenece_.ElementAt(i)as data.MoveSellOccurence);
				}
			}
		}
		data.MoveSellOccurence tmp = new data.MoveSellOccurence(-1,-1,-1);
		return tmp;
	}

	#region MOVE	
	
	/// <summary>
	/// Place ids 0 to 10 have fixed values, and any other id gives 0. Unless event_minute_to_second
	/// is set, the value is multiplied by 60, so place 6 gives 90*60 = 5400.
	/// </summary>
	public static int  GetPerSecondFromPlace(int placeId){
		int per=0;
		switch(placeId){
		case 0:per=25;break;	
		case 1:per=45;break;	
		case 2:per=45;break;	
		case 3:per=50;break;	
		case 4:per=50;break;	
		case 5:per=45;break;	
		case 6:per=90;break;	
		case 7:per=45;break;	
		case 8:per=25;break;	
		case 9:per=45;break;	
		case 10:per=25;break;	
		}
		if(!event_minute_to_second){
			per*=60;
		}
		return per;
	}
		
	#endregion
	
	#region MAKE POINT
	
	public static void SetShowMakePointTime(int frame){
		showMakePoint_ = frame;
	}

	/// <summary>
	/// Lowers the display counter by one per call and stops at zero.
	/// </summary>
	public static void UpdateShowMakePointTime(){
		if(showMakePoint_ > 0){
			showMakePoint_--;
		}
	}

	public static void DrawMakePoint(Graphics g, int off_x, int off_y){
		DrawMakePoint(g, off_x, off_y, false);
	}

	/// <summary>
	/// Returns before touching the origin on the title screen, or once the display counter has run
	/// out unless useTicketToHealMakePoint_ is set. Otherwise the origin is moved to (3,6) and
	/// restored at the end. off_x is never used; off_y is used only when offsetEnable is true.
	/// </summary>
	public static void DrawMakePoint(Graphics g, int off_x, int off_y, bool offsetEnable){
    	if(titleNow_){
    		return;
    	}

		if(showMakePoint_ <= 0 && !useTicketToHealMakePoint_){
			return;
		}
		int save_x = g.GetOriginX();
		int save_y = g.GetOriginY();
		g.SetOrigin(3,6);

		int other_x = off_x;
		int other_y = off_y;
		other_x = 0;
		other_y = 0;
		if(offsetEnable){
			other_y = off_y;
		}
	
		// The last DrawSeb argument picks variant 1 when the gauge is full and 0 otherwise.
		if(GetMakePointLimit() == GetMakePointNow()){
			main.AppData.resEffect_.DrawSeb(g,0+other_x, 23+other_y, 54, 1);
		}else{
			main.AppData.resEffect_.DrawSeb(g,0+other_x, 23+other_y, 54, 0);
		}
		AppData.GetInstance().DrawNumImage(g, 214, (long)GetMakePointNow(), 40+other_x, 25+other_y, 4);
		AppData.GetInstance().DrawNumImage(g, 214, (long)GetMakePointLimit(), 59+other_x, 25+other_y, 4);

		int baseWidth = 28;
		int currentWidth = 0; 
		g.SetColor(255,241,156);
		// The bar width is 28*now/limit; for example, 5 of 20 points gives 7 pixels. No line is
		// drawn when now is 0, and the width is capped at 28.
		currentWidth = (int)((baseWidth*GetMakePointNow())/GetMakePointLimit());
		if(GetMakePointNow()==0){
		}else{
			if(currentWidth>baseWidth){ 
				currentWidth=baseWidth;
			}
			g.DrawLine(29+other_x,37+other_y,29+currentWidth+other_x,37+other_y,1);
		}
		
		// The countdown bar and the clock are drawn only while the gauge is below its limit.
		if(GetMakePointLimit() == GetMakePointNow()){
		}else{
			// score is the number of seconds already elapsed in the 600-second countdown. For
			// example, 450 seconds remaining gives 150, and 27*150/600 gives a 6-pixel bar.
			int score = 600-apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM];

			baseWidth = 27;
			currentWidth=0;
			currentWidth=(int)((baseWidth*score)/600);
			g.SetColor(132,235,255);
			if(currentWidth>baseWidth){ 
				currentWidth=baseWidth;
			}
			g.DrawLine(1+other_x+28,41+other_y-19,2+currentWidth+other_x+28,41+other_y-19,1);
			
			// Splits the remaining seconds into digits: 425 gives 7 minutes and 5 seconds, so the
			// minute digits are 0 and 7 and the second digits are 0 and 5. A zero tens-of-minutes
			// digit is not drawn.
			int minutes = apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM]/60;
			int num_hen = minutes/10;
			int num_kozanu = minutes-num_hen*10;			
			int second = apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM]-minutes*60;
			int second_left = second/10;
			int second_right = second-second_left*10;
			if(num_hen!=0){	
				AppData.GetInstance().DrawNumImage(g,216,
				                                           (long)num_hen, 7+other_x-1-4+2, 19+other_y,4);
			}

			AppData.GetInstance().DrawNumImage(g,216,
			                                           (long)num_kozanu, 11+other_x-3+2, 19+other_y,4);
			AppData.GetInstance().DrawNumImage(g,216,
			                                           (long)second_left, 22+other_x-1, 19+other_y,4);
			AppData.GetInstance().DrawNumImage(g,216,
			                                           (long)second_right, 27+other_x, 19+other_y,4);

			// The separator is drawn only when the ones digit of the seconds is even, so it blinks
			// as the countdown ticks.
			if(second_right%2==0){
				main.AppData.resCom_.DrawSeb(g,12+other_x-2+1,20+other_y, 217,0);
			}
		}
		g.SetOrigin(save_x,save_y);
	}

	/// <summary>
	/// Fills the gauge to its limit and restarts the countdown at 600.
	/// </summary>
	public static void FullHealMakePoint(){
		SetShowMakePointTime(60);
		apdat_.secureMakePNow_ = new SecureInt(apdat_.secureMakePLimit_.Get());
		apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM] = 600;
	}
	/// <summary>
	/// Returns 0 when no save is loaded. GetMakePointNow has no such check.
	/// </summary>
	public static int GetMakePointLimit(){
		if(apdat_.save_==null){
			return 0;
		}
		return apdat_.secureMakePLimit_.Get();
	}
	public static int GetMakePointNow(){
		return apdat_.secureMakePNow_.Get();
	}
	
	/// <summary>
	/// The result is clamped down to the limit but has no lower bound, so a negative add can push
	/// the value below zero. Reaching the limit resets the countdown to 600.
	/// </summary>
	public static void AddMakePoint(int add){
		if(add>0){
			SetShowMakePointTime(60);
		}
		apdat_.secureMakePNow_ = new SecureInt(apdat_.secureMakePNow_.Get()+add);
		if(apdat_.secureMakePNow_.Get() > apdat_.secureMakePLimit_.Get()){
			apdat_.secureMakePNow_ = new SecureInt(apdat_.secureMakePLimit_.Get());
		}
		if(apdat_.secureMakePNow_.Get() == apdat_.secureMakePLimit_.Get()){
			apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM]=600;
		}
	}
	/// <summary>
	/// Clamps at 0 and does not check the limit.
	/// </summary>
	public static void SubMakePoint(int sub){		
		if(sub>0){
			SetShowMakePointTime(60);
		}
		apdat_.secureMakePNow_ = new SecureInt(apdat_.secureMakePNow_.Get()-sub);
		if(apdat_.secureMakePNow_.Get() < 0){
			apdat_.secureMakePNow_ = new SecureInt(0);
		}
	}
	
	/// <summary>
	/// Raises only the limit, capped at 99. The current value is left unchanged.
	/// </summary>
	public static void ExtendMakePointLimit(int extend){
		if(extend>0){
			SetShowMakePointTime(60);
		}
		apdat_.secureMakePLimit_ = new SecureInt(apdat_.secureMakePLimit_.Get()+extend);
		if(apdat_.secureMakePLimit_.Get() > 99){
			apdat_.secureMakePLimit_ = new SecureInt(99);
		}
	}
	
	/// <summary>
	/// Neither setter clamps its value or triggers the display.
	/// </summary>
	public static void SetMakePointLimit(int value){
		apdat_.secureMakePLimit_ = new SecureInt(value);
	}

	public static void SetMakePointNow(int value){
		apdat_.secureMakePNow_ = new SecureInt(value);
	}
		
	/// <summary>
	/// Each whole 600 seconds is worth one point, and the remainder is ticked through the countdown
	/// one second at a time. For example, sec=1250 gives 50 ticks and then 2 points. Ticking stops
	/// once the gauge is full, and a countdown sitting at 0 is reset to 600 first. The whole points
	/// go through AddMakePoint, which clamps them to the limit.
	/// </summary>
	public static void CheckHealMakePointTime(int sec){
		int wholePoints = sec/600;
		
		int times = sec%600;
		for(int i=0;i<times;i++){
			if(GetMakePointNow() >= GetMakePointLimit()){
				break;
			}
			if(apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM]==0){
				apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM]=600;
			}
			if(apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM]>0){
				apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM]--;
				if(apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM]==0){
					AddMakePoint(1);
				}
			}
		}
		AddMakePoint(wholePoints);
	}
	/// <summary>
	/// Uses the same split as CheckHealMakePointTime, but offTime is converted to int before the
	/// division and remainder.
	/// </summary>
	public static void CheckHealMakePointTimeOffLineTime(long offTime){
		int wholePoints = (int)offTime/600;
		int times = (int)offTime%600;
		for(int i=0;i<times;i++){
			if(GetMakePointNow() >= GetMakePointLimit()){
				break;
			}
			if(apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM]==0){
				apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM]=600;
			}
			if(apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM]>0){
				apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM]--;
				if(apdat_.save_.ints[FLAG_FIRST_AUTO_ITEM]==0){
					AddMakePoint(1);
				}
			}
		}
		AddMakePoint(wholePoints);
	}
	
	
	/// <summary>
	/// Effect values 9 to 7, 6 to 4 and 3 to 1 pass 0, 2 and 4 as the last DrawSeb argument. Values
	/// outside 1 to 9 draw nothing, and this method does not change the counter.
	/// </summary>
	public void DrawHealMakePointEffect(Graphics g){
		if(makeHealMakePointEffect>0 && makeHealMakePointEffect<=9){
			int off_y = 0;
			switch(makeHealMakePointEffect){
			case 9:off_y =0;break;
			case 8:off_y =0;break;
			case 7:off_y =0;break;
			case 6:off_y =2;break;
			case 5:off_y =2;break;
			case 4:off_y =2;break;
			case 3:off_y =4;break;
			case 2:off_y =4;break;
			case 1:off_y =4;break;
			}
			main.AppData.resEffect_.DrawSeb(g,49,37, 10,off_y);
		}
	}
	
	#endregion
	
	#region BREAK MAKE MAX UP
	
	public static void AddShopMakeMaxUp(){
		AddItemStock(37,1);
	}
	
	/// <summary>
	/// Raises the limit by one and adds one point, so the gap to the limit stays the same unless
	/// the limit is already at 99.
	/// </summary>
	public static void AddHaveMakeMaxUp(){
		ExtendMakePointLimit(1);
		AddMakePoint(1);
	}
	
	#endregion

	#region SALE LEVEL / SALE EXP
	
	public static int GetMoveSaleLv(){
		return apdat_.secureMoveLevel_.Get();
	}
	
	/// <summary>
	/// The level is capped at 99.
	/// </summary>
	public static void AddMoveSaleLv(int add){
		apdat_.secureMoveLevel_ = new SecureInt(apdat_.secureMoveLevel_.Get()+add);
		if(apdat_.secureMoveLevel_.Get() > 99){
			apdat_.secureMoveLevel_ = new SecureInt(99);
		}
	}
		
	public static int GetMoveSaleExp(){
		return apdat_.secureMoveExp_.Get();
	}
	
	/// <summary>
	/// Caps experience at 999999999 and then applies any level-ups it has earned.
	/// </summary>
	public static void AddMoveSaleExp(int add){
		apdat_.secureMoveExp_ = new SecureInt(apdat_.secureMoveExp_.Get()+add);
		if(apdat_.secureMoveExp_.Get() > 999999999){
			apdat_.secureMoveExp_ = new SecureInt(999999999);
		}
		CheckMoveSaleLevelUp();
	}
	
	/// <summary>
	/// Levels 32 and up give 5 slots, 13 to 31 give 4, and 0 to 12 give 3. A negative level gives
	/// 0.
	/// </summary>
	public static int GetNowItemSlotAmount(){
		int ret = 0;
		int lv = apdat_.secureMoveLevel_.Get();
		if(lv >= 32){
			ret = 5;
		}else if(lv >= 13){
			ret = 4;
		}else if(lv >= 0){
			ret = 3;
		}
		return ret;
	}
	
	/// <summary>
	/// need is the sum of moveSaleNeedExp_[0..lv], which is the total experience needed to leave
	/// level lv. The loop levels up and recomputes need until exp falls short. For example, with
	/// the table [10,20,30], lv 0 and exp 35, the level rises to 1 (need 10) and then to 2 (need
	/// 30), and stops at need 60. The table must reach index lv+1 for every level reached.
	/// </summary>
	public static void CheckMoveSaleLevelUp(){
		int lv = GetMoveSaleLv();
		int exp = GetMoveSaleExp();
		int need=0;
		int needxlv=0;
		int fromlv=0;
		for(int i=0;i<lv+1;i ++){
			need+=moveSaleNeedExp_[i];
		}
		int tblLv = 0;
		for(int i=0;i<lv;i++){
			tblLv+=moveSaleNeedExp_[i];
		}
		needxlv = need -tblLv;
		fromlv=tblLv;
		while(exp >= need){
			MoveSaleLevelUp();
			lv = GetMoveSaleLv();
			need=0;
			
			for(int i=0;i<lv+1;i ++){
				need+=moveSaleNeedExp_[i];
			}
		}
	}

	/// <summary>
	/// Every single level gained also calls MoveSellCheckNewEvent.
	/// </summary>
	public static void MoveSaleLevelUp(){
		AddMoveSaleLv(1);
		// new event start
		MoveSellCheckNewEvent();
	}
	
	/// <summary>
	/// Uses the currentExp argument, not the stored experience, and measures it against the span of
	/// the current level. For example, with the table [10,20,30], lv 1 has a span of 20 starting at
	/// 10, so currentExp 25 gives 15*100/20 = 75. A zero span gives 0.
	/// </summary>
	public static int GetNextSaleLevelPercent(int currentExp){
		int percent=0;
		int lv = GetMoveSaleLv();
		int exp = GetMoveSaleExp();
		int need=0;
		int needxlv=0;
		int fromlv=0;
		for(int i=0;i<lv+1;i ++){
			need+=moveSaleNeedExp_[i];
		}
		int tblLv = 0;
		for(int i=0;i<lv;i++){
			tblLv += moveSaleNeedExp_[i];
		}
		needxlv = need -tblLv;
		fromlv=tblLv;
		int expInLevel = currentExp - fromlv;
		if(needxlv==0){
			percent=0;
		}else{
			percent=expInLevel*100/needxlv;
		}
		if(percent >= 100){
		}

		return percent;
	}

	/// <summary>
	/// For example, level 3 gives 3*10+50 = 80.
	/// </summary>
	public static int GetNowDefaultHp(){
		int hp =0;
		hp = GetMoveSaleLv()*10+50;
		return hp;
	}
	
	/// <summary>
	/// Uses integer division, so level 8 gives 8/3+10 = 12.
	/// </summary>
	public static int GetNowMaxCargo(){
		int max =0;
		max = GetMoveSaleLv()/3+10;
		return max;
	}
		
	#endregion
	
	#region RARE UNCOMMON COUNT
	
	/// <summary>
	/// Both counters are kept in save_.ints slots and capped at 999. Negative adds are not clamped.
	/// </summary>
	public static void AddCountNotTresureRare(int add){
		apdat_.save_.ints[FLAG_FIRST_RARE_GATYA_FREE]+=add;
		if(apdat_.save_.ints[FLAG_FIRST_RARE_GATYA_FREE] > 999){
			apdat_.save_.ints[FLAG_FIRST_RARE_GATYA_FREE] = 999;
		}
	}
	
	public static int GetCountNotTresureRare(){
		int ret = apdat_.save_.ints[FLAG_FIRST_RARE_GATYA_FREE];
		return ret;
	}

	public static void InitCountNotTresureRare(){
		apdat_.save_.ints[FLAG_FIRST_RARE_GATYA_FREE]=0;
	}

	public static void AddCountNotTresureUncommon(int add){
		apdat_.save_.ints[FLAG_ITEM_COMPOSITION_AVAILABLE]+=add;
		if(apdat_.save_.ints[FLAG_ITEM_COMPOSITION_AVAILABLE] > 999){
			apdat_.save_.ints[FLAG_ITEM_COMPOSITION_AVAILABLE] = 999;
		}
	}
	
	public static int GetCountNotTresureUncommon(){
		int ret = apdat_.save_.ints[FLAG_ITEM_COMPOSITION_AVAILABLE];
		return ret;
	}

	public static void InitCountNotTresureUncommon(){
		apdat_.save_.ints[FLAG_ITEM_COMPOSITION_AVAILABLE]=0;
	}
				
	/// <summary>
	/// Walks the entries in order while releaseTime_ is at or before the app time, and keeps the
	/// nowHaveAmount_ of the last released entry. It stops at the first unreleased entry, so it
	/// relies on the list being ordered by releaseTime_. It returns 0 when the list is empty or
	/// nothing has been released yet.
	/// </summary>
	public static int GetNowTresureAmount(){
		int size = allMoveSellOccurenece_.Size();
		if(size==0){
			return 0;
		}
		int treasure_amount = 0;
		for(int i=0;i<size;i++){
			data.MoveSellOccurence mso = allMoveSellOccurenece_.ElementAt(i)as data.MoveSellOccurence;
			if(mso.releaseTime_ <= apdat_.GetAppliTime()){
				treasure_amount = mso.nowHaveAmount_;
			}else{
				break;
			}
		}
		return treasure_amount;
	}
	
	
	#endregion
	
	/// <summary>
	/// Like points 0 to 8 map to falling percentages. Any other value gives 100.
	/// </summary>
	public static int GetReduceStaminaFromLike(int likePoint){
		int ret = 100;
		switch(likePoint){
		case 0: ret = 100;break;
		case 1: ret = 95;break;
		case 2: ret = 83;break;
		case 3: ret = 71;break;
		case 4: ret = 60;break;
		case 5: ret = 48;break;
		case 6: ret = 45;break;
		case 7: ret = 40;break;
		case 8: ret = 40;break;
		}
		return ret;
	}
	
	/// <summary>
	/// Like points 0 to 8 map to rising percentages from 100 to 150. Any other value gives 150.
	/// </summary>
	public static int GetMagBuyAmountFromLike(int likePoint){
		int ret = 150;
		switch(likePoint){
		case 0: ret = 100;break;
		case 1: ret = 105;break;
		case 2: ret = 110;break;
		case 3: ret = 115;break;
		case 4: ret = 120;break;
		case 5: ret = 130;break;
		case 6: ret = 135;break;
		case 7: ret = 140;break;
		case 8: ret = 150;break;
		}
		return ret;
	}
	
}

}
