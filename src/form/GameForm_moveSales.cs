/*
 * Plans, runs and closes a mobile sale trip through one shared static vector,
 * allMoveSellOccurenece_. CulcMoveSaleAll fills the vector with timed MoveSellOccurence entries
 * before the trip, based on the planned tasks, the equipped items and the place. UpdateMoveSaleAll
 * then calls Update on those entries each pass, and it stops the trip when stamina runs out or
 * when the end time has passed and every entry has acted. EndMoveSales cuts the log and adds a
 * closing entry. It also sets the flags that UpdateEndMoveSales reads, once the truck animation
 * counters are idle, to push the failure or success screens. The rest are helpers for customer
 * taste scoring, collecting takings, truck movement, medal payouts and shelf bonuses.
 */
using java.util;
using kairo.unity.form;
using main;
using data;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Checks only the first GetNowItemSlotAmount() entries of SubForm.equipItemNow_, and it
		/// keeps scanning after a match. With zero slots it returns false.
		/// </summary>
		public static bool CheckEquipItemId(int itemId)
		{
			bool flg = false;
			
			for(int i=0; i<GetNowItemSlotAmount(); i++)
			{
				if(SubForm.equipItemNow_[i] == itemId)
				{
					flg = true;
				}
			}
			
			return flg;
		}
		
		public static bool CheckEquipItemHave(int id)
		{
			bool flg = false;
			
			// True only for a positive count, so a count of zero or below means the item is not
			// owned.
			if(haveEquipItemAll_[id] > 0)
			{
				flg = true;
			}
			
			return flg;
		}

		public static void SeeMoveSaleLog()
		{
		}

		//移動販売プランでの移動販売確認処理
		public static void CulcMoveSaleAll()
		{
			// hourCheckVector becomes the position number given to each new entry. prevStage and
			// nowStage both start at 1, so the first stage change is seen as soon as GetStageLv
			// returns anything other than 1.
			int hourCheckVector = 0;
			int prevStage = 1;
			int nowStage = 1;

			// These are reset before building so that customer thresholds and the doubling flag do
			// not carry over from the previous trip.
			nowComeCustomerAmount_ = 0;
			buyAmount2bai_ = false;

			MoveSellOccurence.countLog_ = 0;
			// The interval between generated events depends on the chosen plan length. For
			// example, selection 2 gives 12/2 = 6. An id outside 0 to 4 leaves the previous value
			// in place.
			switch(SubForm.thisPlanTimeSelectId_)
			{
			case 0:
				EVENT_OCCUR_PER_TIME = 6/2;
				break;

			case 1:
				EVENT_OCCUR_PER_TIME = 8/2;
				break;

			case 2:
				EVENT_OCCUR_PER_TIME = 12/2;
				break;

			case 3:
				EVENT_OCCUR_PER_TIME = 16/2;
				break;

			case 4:
				EVENT_OCCUR_PER_TIME = 24/2;
				break;
			}

			if(!event_minute_to_second)
			{
				EVENT_OCCUR_PER_TIME *= FLAG_CONCOUR_WIN_51;
			}

			// Sets the cap on position numbers that may still trigger follow-up events. An
			// unlisted selection leaves it at 0, and because hourCheckVector is never negative, no
			// follow-ups happen at all.
			int maxEventCount = 0;
			switch(SubForm.thisPlanTimeSelectId_)
			{
			case 0:
				maxEventCount = 10;
				break;

			case 1:
				maxEventCount = 15;
				break;

			case 2:
				maxEventCount = 20;
				break;

			case 3:
				maxEventCount = 30;
				break;

			case 4:
				maxEventCount = 40;
				break;	
			}
			
			// Each counter records how many periodic entries of its kind have been added so far.
			// Each step compares it with the number of whole time units that have passed, so at
			// most one entry per kind is added per step.
			int durPopEventCount = 0;
			int durWarikomiEventCount = 0;
			int durHappyEventCount = 0;
			int durRoadEventCount = 0;
			int durGouseizuEventCount = 0;
			int durYasaiEventCount = 0;
			int durElementaryEventCount = 0;
			int durNaikaiEventCount = 0;

			for(int j = 0; j < SubForm.planNow_.Length; j++)
			{
				int nowTask = SubForm.planNow_[j];

				// A task slot of -1 is empty and is skipped.
				if(nowTask == -1)
				{
					continue;
				}

				// Seeds the first entry when the log is empty. Element 0 later carries the sweets
				// data, and its releaseTime_ is the baseline for diffSec.
				if(allMoveSellOccurenece_.Size() == 0)
				{
					allMoveSellOccurenece_.AddElement(new MoveSellOccurence(14, DISCOVER_PROG_BABAROA, -1, true));
				}

				if(nowTask == 0)
				{
					allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_MAKE_SSS, FLAG_ACHIEVE_MALL_1, 0, true));
				}

				int durationCountMax = SubForm.GetPlanNeedTime(nowTask);
				if(!event_minute_to_second)
				{
					durationCountMax *= FLAG_CONCOUR_WIN_51;
				}
				
				// One generated event per interval of the task. For example, a need time of 30
				// with an interval of 6 gives 5 iterations.
				for(int k = 0; k < (durationCountMax / EVENT_OCCUR_PER_TIME); k++)
				{
					int tempEventId = MoveSellOccurence.GetPlanOccurEvent(0);
					
					// The result array holds the kind at index 0 and the text id at index 1.
					int[] arge = MoveSellOccurence.GetPlanEventResult(tempEventId);
					int tempKind = arge[0];
					int tempTextId = arge[1];
					
					// The position is the count of entries whose interrupt_ is false, plus 1 for
					// task 0. This means entries with interrupt_ true do not advance the
					// numbering.
					hourCheckVector = 0;
					if(nowTask == 0)
					{
						hourCheckVector = 1;
					}
					
					for(int k2 = 0; k2 < allMoveSellOccurenece_.Size(); k2++)
					{
						if(((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(k2)).interrupt_ == false)
						{
							hourCheckVector++;
						}
					}
					
					allMoveSellOccurenece_.AddElement(new MoveSellOccurence(tempKind, tempTextId, hourCheckVector));
					
					
					//タスクに応じて発生イベントを変化させる
					if(hourCheckVector < maxEventCount)
					{
						bool showFlg = false;
						
						// This is keyed on the first planned task, planNow_[0], and not on
						// nowTask, so every task in the plan gets the first task's place events.
						switch(SubForm.planNow_[0])
						{
						case 1: //住宅地
							//たまに誰か発生するイベント
							if((tempEventId == 29) && (AppData.Random(5) == 1))
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(30, FLAG_FIRST_EVOLVED, hourCheckVector, true));
							}
							break;
							
							//HP公園
						case 2:
							if(tempEventId == 26)
							{
								if((AppData.Random(3) == 1)) //キネ化
								{
									allMoveSellOccurenece_.AddElement(new MoveSellOccurence(13, DISCOVER_PROG_KAIRO, hourCheckVector, true));
									showFlg = true;
								}
								else //オーラ化
								{
									allMoveSellOccurenece_.AddElement(new MoveSellOccurence(36, FIRST_AURA, hourCheckVector, true));
								}
							}
							
							if(tempEventId == 27)
							{
								if((AppData.Random(2) == 1)) //キネ化
								{
									allMoveSellOccurenece_.AddElement(new MoveSellOccurence(13, DISCOVER_PROG_KAIRO, hourCheckVector, true));
									showFlg = true;
								}
								else //オーラ化
								{
									allMoveSellOccurenece_.AddElement(new MoveSellOccurence(36, FIRST_AURA, hourCheckVector, true));
								}
							}
							
							if(tempEventId == 29)
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(13, DISCOVER_PROG_KAIRO, hourCheckVector, true));
								showFlg = true;
							}
							break;
							
							//服飾街
						case 3:
							//たまに誰か発生するイベント
							if((tempEventId == 27) && (AppData.Random(5) == 1))
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(41, SHOP_ADD_RECIPE, hourCheckVector, true));
							}
							break;
							
							//おもちゃ屋
						case 4:
							//たまに誰か発生するイベント
							if((tempEventId == 27) && (AppData.Random(5) == 1))
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(46, 62, hourCheckVector, true));
							}
							break;
							
							//お寺
						case 5:
							//たまに誰か発生するイベント
							if((tempEventId == 27) && (AppData.Random(5) == 1))
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(CONCOUR_REGIST, FLAG_ADD_SHOP_SUPER_BOOST_SKILL, hourCheckVector, true));
							}
							break;
						}
						
						// Event 13 always brings an interrupting customer. Otherwise a customer
						// comes only when the place switch above set showFlg.
						if((tempEventId == 13) || showFlg)
						{
							WarikomiComeCustomer(showFlg, hourCheckVector);
						}
						
						//かくたびごと
						int ketuCountMax = 0;
						// Sets the customer-count threshold for the first task. An unlisted task
						// leaves 0, so the check below passes whenever the counter is not
						// negative.
						int dageki_ketu = SubForm.planNow_[0];
						
						switch(dageki_ketu)
						{
						case 0:
							ketuCountMax = 3;
							break;
							
						case 1:
							ketuCountMax = 4;
							break;
							
						case 2:
							ketuCountMax = 6;
							break;
							
						case 3:
							ketuCountMax = 5;
							break;
							
						case 4:
							ketuCountMax = 6;
							break;

						case 5:
							ketuCountMax = 5;
							break;

						case 6:
							ketuCountMax = 8;
							break;
							
						case 7:
							ketuCountMax = 12;
							break;
						}
						
						// Once enough customers have come, a task-specific entry is added and the
						// counter restarts from 0.
						if(nowComeCustomerAmount_ >= ketuCountMax)
						{
							switch(dageki_ketu)
							{
							case 0:
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_LOSE_AND_ORG_100, FLAG_MAKE_A, hourCheckVector, true));
								break;
								
							case 1:
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(SHOP_ADD_RECIPE, FLAG_MAKE_AAA, hourCheckVector, true));
								break;
								
							case 2:
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_ADD_CLERK_16, FLAG_MAKE_S, hourCheckVector, true));
								break;
								
							case 3:
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(59, FLAG_MAKE_SSS, hourCheckVector, true));
								break;
								
							case 4:
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_CONCOUR_WIN_51, FLAG_FIRST_HAVE_MOVE_TRACK, hourCheckVector, true));
								break;

							case 5:
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_MAKE_KAIRO, FLAG_DENDOU_APPEAR, hourCheckVector, true));
								break;

							case 6:
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(62, FLAG_REFORM_AVAILABLE, hourCheckVector, true));
								break;
								
							case 7:
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_SET_ALL_SHELF, FLAG_ITEM_TO_CLERK_AVAILABLE, hourCheckVector, true));
								break;
							}
							
							nowComeCustomerAmount_ = 0;
							
							// Task 3 also forces one more visit. The decrement undoes its count,
							// so that visit does not move the next threshold closer.
							if(dageki_ketu == 3)
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_HISYOKO_INVEST, DISCOVER_PROG_KAIRO, hourCheckVector, true));
								WarikomiComeCustomer(true, hourCheckVector);
								nowComeCustomerAmount_--; //無料イベントなのでカウントを戻しておく
							}
						}
						
						//街区判定
						prevStage = nowStage;
						// The stage level is worked out from the newest entry's nowKutikomi_ and
						// the current place. A change adds a stage entry, bonus entries for
						// equipped items 25, 26 and 27, and extra entries for tasks 1 to 3.
						nowStage = MoveSellOccurence.GetStageLv(((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowKutikomi_, SubForm.thisPlaceId_);
						
						if(prevStage != nowStage)
						{
							allMoveSellOccurenece_.AddElement(new MoveSellOccurence(18, 38, hourCheckVector, true));
							
							if(CheckEquipItemId(25))
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FIRST_ROLE_CHANGE, FLAG_ACHIEVE_EVENTSITE_1, hourCheckVector, true));
							}
							
							if(CheckEquipItemId(26))
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FIRST_ROLE_CHANGE, FLAG_ACHIEVE_EVENTSITE_2, hourCheckVector, true));
							}
							
							if(CheckEquipItemId(27))
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FIRST_ROLE_CHANGE, 100, hourCheckVector, true));
							}
							
							if(dageki_ketu == 3)
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_REFORM_AVAILABLE, FLAG_ACHIEVE_GAMECENTER_2, hourCheckVector, true));
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_HISYOKO_INVEST, DISCOVER_PROG_KAIRO, hourCheckVector, true));
								
								WarikomiComeCustomer(true, hourCheckVector);
								nowComeCustomerAmount_--; //無料イベントなのでカウントを戻しておく
							}
							
							if(dageki_ketu == 2)
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_DENDOU_APPEAR, FLAG_ACHIEVE_GAMECENTER_1, hourCheckVector, true));
							}
							
							if(dageki_ketu == 1)
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_FIRST_HAVE_MOVE_TRACK, 91, hourCheckVector, true));
							}
						}
						
						// diffSec is the release time elapsed between the first and the newest
						// entry. theJustCount is how many whole secUnit periods fit into it. For
						// example, a diffSec of 50 with a unit of 15 gives 3.
						long firstSec = ((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(0)).releaseTime_;
						long lastSec = ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).releaseTime_;
						long diffSec = lastSec - firstSec;
						
						int secUnit = GetPerSecondFromPlace(SubForm.thisPlaceId_);
						int theJustCount = (int)(diffSec / secUnit);
						
						// Adds at most one road entry per step, so if the counter has fallen
						// behind it catches up over later steps, not all at once.
						if(durRoadEventCount < theJustCount)
						{
							allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FIRST_AURA, FLAG_LAST_CONCOUR_FLAG, hourCheckVector, true));
							durRoadEventCount++;
						}
						
						//地図発見
						secUnit = 15;
						if(!event_minute_to_second)
						{
							secUnit *= FLAG_CONCOUR_WIN_51;
						}
						theJustCount = (int)(diffSec / secUnit);
						if(CheckEquipItemId(DISCOVER_PROG_KAIRO) && durPopEventCount < theJustCount)
						{
							allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_ACHIEVE_PARK_1, FLAG_ACHIEVE_RESIDENTIAL_2, hourCheckVector, true));
							durPopEventCount++;
						}
						
						//バーバ
						secUnit = 30;
						if(!event_minute_to_second)
						{
							secUnit *= FLAG_CONCOUR_WIN_51;
						}
						theJustCount = (int)(diffSec / secUnit);
						if(CheckEquipItemId(33) && durHappyEventCount < theJustCount)
						{
							allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_ACHIEVE_PARK_2, FLAG_ACHIEVE_LUXURY_1, hourCheckVector, true));
							durHappyEventCount++;
						}
						
						
						//キネ化
						secUnit = FLAG_CONCOUR_WIN_51;
						if(!event_minute_to_second)
						{
							secUnit *= FLAG_CONCOUR_WIN_51;
						}
						theJustCount = (int)(diffSec / secUnit);
						if(CheckEquipItemId(DISCOVER_PROG_BABAROA) && durNaikaiEventCount < theJustCount)
						{
							allMoveSellOccurenece_.AddElement(new MoveSellOccurence(86, 103, hourCheckVector, true));
							durNaikaiEventCount++;
						}
						
						//フジ母
						secUnit = 30;
						if(!event_minute_to_second)
						{
							secUnit *= FLAG_CONCOUR_WIN_51;
						}
						theJustCount = (int)(diffSec / secUnit);
						if(CheckEquipItemId(28) && durGouseizuEventCount < theJustCount)
						{
							allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_ACHIEVE_SUPER_2, FLAG_ACHIEVE_SPACE_1, hourCheckVector, true));
							durGouseizuEventCount++;
						}
						
						//たろ
						secUnit = 30;
						if(!event_minute_to_second)
						{
							secUnit *= FLAG_CONCOUR_WIN_51;
						}
						theJustCount = (int)(diffSec / secUnit);
						if(CheckEquipItemId(29) && durElementaryEventCount < theJustCount)
						{
							allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_ACHIEVE_ELE_SCHOOL_1, FLAG_ACHIEVE_SPACE_2, hourCheckVector, true));
							durElementaryEventCount++;
						}
						
						//Plima
						secUnit = FLAG_CONCOUR_WIN_51;
						if(!event_minute_to_second)
						{
							secUnit *= FLAG_CONCOUR_WIN_51;
						}
						theJustCount = (int)(diffSec / secUnit);
						if(CheckEquipItemId(30) && durYasaiEventCount < theJustCount)
						{
							allMoveSellOccurenece_.AddElement(new MoveSellOccurence(FLAG_ACHIEVE_ELE_SCHOOL_2, FLAG_TUT_SELECT_MOVE_TIME, hourCheckVector, true));
							durYasaiEventCount++;
						}


						// Task 5 adds one entry per 40 entries already in the log. For example, a
						// log of 85 entries allows 2.
						if(dageki_ketu == 5)
						{
							int totalCount = allMoveSellOccurenece_.Size();
							int tempThistimeOccur = totalCount / 40;

							if(durWarikomiEventCount < tempThistimeOccur)
							{
								allMoveSellOccurenece_.AddElement(new MoveSellOccurence(80, FLAG_ACHIEVE_OFFICE_TOWN_2, hourCheckVector, true));
								durWarikomiEventCount++;
							}
						}
					}
				}
			}
			
			//最初のやつに売上お菓子を入れている
			MoveSellOccurence eve = (MoveSellOccurence)allMoveSellOccurenece_.ElementAt(0);
			
			// The first entry stores the price, the drawn material id and the name of each of the
			// three sale sweets, so the result screens can read them from the log.
			eve.okashiSellPrice_1 = moveSaleSweets_1.sellPrice_;
			eve.okashiSellPrice_2 = moveSaleSweets_2.sellPrice_;
			eve.okashiSellPrice_3 = moveSaleSweets_3.sellPrice_;
			
			eve.okashiMainMaterial_1 = Shelf.GetShelfMaterialDrawID(moveSaleSweets_1.GetMainMaterialId());
			eve.okashiMainMaterial_2 = Shelf.GetShelfMaterialDrawID(moveSaleSweets_2.GetMainMaterialId());
			eve.okashiMainMaterial_3 = Shelf.GetShelfMaterialDrawID(moveSaleSweets_3.GetMainMaterialId());
			
			eve.okashiName_1 = moveSaleSweets_1.name_;
			eve.okashiName_2 = moveSaleSweets_2.name_;
			eve.okashiName_3 = moveSaleSweets_3.name_;
		}

		public static void CulcMoveSaleAllCustomerId()
		{
			Vector<MoveSellOccurence> occures = allMoveSellOccurenece_;

			for(int i = 0; i < occures.Size(); i++)
			{
			}
		}
		
		public static int CheckMoveCustomerLikeSweets(Sweets saleSweets, int comeCustomerId, int comeCustomerType)
		{
			// The customer's preferences are read from a new MoveSalesCustomer built from the id.
			MoveSalesCustomer mscust = new MoveSalesCustomer(comeCustomerId);
			
			int tempTasteLike = mscust.likeSweets_.finalAppearance_;
			int tempFlavorLike = mscust.likeSweets_.finalTaste_;
			int tempAromaLike = mscust.likeSweets_.finalFlavor_;
			
			int tempSweetLike = mscust.likeSweets_.sweet_;
			int tempTexLike = mscust.likeSweets_.tex_;
			int tempChocoLike = mscust.likeSweets_.chocolate_;
			int tempFruitLike = mscust.likeSweets_.fruit_;
			int tempTemperatureLike = mscust.likeSweets_.temperature_;
			
			int reterun = 0;
			
			int custLikeNow = 0;
			
			custLikeNow = MoveSalesCustomer.GetCharaLikeType(comeCustomerId);
			
			
			// A match on the customer's favourite sweets kind is worth 3 points.
			if(custLikeNow == saleSweets.okashiKind_)
			{
				reterun += 3;
			}
			
			//おかしの五つの特性を満たしているかどうかの判定
			int tempSpecialMatch = 0;
			
			// Each quality stat that reaches the customer's value of the same field counts as 1,
			// and 3 matches are capped to 2.
			if(saleSweets.finalAppearance_ >= tempTasteLike)
			{
				tempSpecialMatch++;
			}
			
			if(saleSweets.finalTaste_ >= tempFlavorLike)
			{
				tempSpecialMatch++;
			}
			
			if(saleSweets.finalFlavor_ >= tempAromaLike)
			{
				tempSpecialMatch++;
			}
			
			if(tempSpecialMatch >= 3)
			{
				tempSpecialMatch = 2;
			}
			
			reterun += tempSpecialMatch;
			
			int countBaseMatch = reterun;
			
			// A sweetness preference of 0, 3 or 6 matches the bands 1 and below, 2 to 5, and 6 and
			// above, each worth +1. Any other preference value never matches. Texture follows the
			// same bands.
			if(tempSweetLike == 0)
			{
				if(saleSweets.sweet_ <= 1) countBaseMatch++;
			}
			else if(tempSweetLike == 3)
			{
				if( (saleSweets.sweet_ > 1) && (saleSweets.sweet_ < 6)) countBaseMatch++;
			}
			else if(tempSweetLike == 6)
			{
				if(saleSweets.sweet_ >= 6) countBaseMatch++;
			}
			
			
			if(tempTexLike == 0)
			{
				if(saleSweets.tex_ <= 1) countBaseMatch++;
			}
			else if(tempTexLike == 3)
			{
				if((saleSweets.tex_ > 1) && (saleSweets.tex_ < 6))  countBaseMatch++;
			}
			else if(tempTexLike == 6)
			{
				if(saleSweets.tex_ >= 6) countBaseMatch++;
			}
			
			
			// Customer 1 gets +1, capped at 5. Other customers lose 1 when the price is above
			// their money, with a floor of 1. Customer 2 then loses another 1.
			if(comeCustomerId == 1)
			{
				countBaseMatch++;
				if(countBaseMatch > 5)
				{
					countBaseMatch = 5;
				}
			}
			else if(saleSweets.sellPrice_ > MoveSalesCustomer.GetMoney(comeCustomerId))
			{
				countBaseMatch--;
				if(countBaseMatch <= 0)
				{
					countBaseMatch = 1;
				}
			}
			
			if(comeCustomerId == 2)
			{
				countBaseMatch--;
				if(countBaseMatch <= 0)
				{
					countBaseMatch = 1;
				}
			}
			
			// The result is clamped to 1 to 5. For example, a kind match (3) plus 3 quality
			// matches (capped to 2) plus a sweetness match gives 6, which becomes 5.
			if(countBaseMatch <= 1)
			{
				countBaseMatch = 1;
			}
			
			if(countBaseMatch > 5)
			{
				countBaseMatch = 5;
			}
			
			return countBaseMatch;
		}

		
		public static int GetReleasedEvent()
		{
			// Counts the acted entries. UpdateMoveSaleAll passes this count to EndMoveSales as the
			// index where the cut begins, so only unacted entries are removed.
			int keesat = 0;
			for(int i = 0; i < allMoveSellOccurenece_.Size(); i++)
			{
				if(((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i)).acted_ == true)
				{
					keesat++;
				}
			}
			return keesat;
		}
		
		public static int GetNowLogReleasedEvent()
		{
			int keesat = 0;

			for(int i = 0; i < SubForm.nowLogVector_.Size(); i++)
			{
				// Closing entries of kind 35 or DISCOVER_PROG_BAUMU count as released here even
				// when they have not acted.
				if(((MoveSellOccurence)SubForm.nowLogVector_.ElementAt(i)).acted_ || ((MoveSellOccurence)SubForm.nowLogVector_.ElementAt(i)).kind_ == 35 ||  ((MoveSellOccurence)SubForm.nowLogVector_.ElementAt(i)).kind_ == DISCOVER_PROG_BAUMU)
				{
					keesat++;
				}
			}
			return keesat;
		}


		public static bool CheckAllMoveEventActed()
		{
			bool returnFlg = false;

			int chkActed = 0;

			for(int i = 0; i < allMoveSellOccurenece_.Size(); i++)
			{
				if( ((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i)).acted_ == true)
				{
					chkActed++;
				}
			}

			// An empty log gives 0 == 0, so it reports true.
			if(chkActed == allMoveSellOccurenece_.Size())
			{
				returnFlg = true;
			}

			return returnFlg;
		}
		
		
		
		//移動販売開始中に行うタスク更新
		public static void UpdateMoveSaleAll()
		{
			//サーバタイムが取れるまで処理を抜けるように このチェックをポップ開始のときではなく
			//タスク更新の時にしておくことで、サーバから弾かれたときに帰宅時間が極端に短くならないようにする
			if(!apdat_.CheckGetServerTimeIs())
			{
				return;
			}
			
			//2=末尾決着Taskで通信が失敗した場合
			if(moveSalesFailedBefore_ == 2)
			{
				// Marks the trip as failed so UpdateEndMoveSales shows the interruption screens,
				// and clears the marker so this runs only once.
				moveSalesFailed_ = true;
				
				//持ち帰り時間をセット
				SetMoveTrackReturn();
				moveSalesFailedBefore_ = 0;
				return;
			}
			
			//配列にOccurenceがないならば処理を行わない
			int logSize = allMoveSellOccurenece_.Size();
			// With no entries there is nothing to update.
			if(logSize == 0)
			{
				return;
			}
			
			//発生ログが最後の配列であるときは書く
			if(((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).kind_ == 35)
			{
				((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).Update();
				
				// Once the kind 35 closing entry has acted, every entry is marked acted, so
				// CheckAllMoveEventActed returns true from then on.
				if(((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).acted_)
				{
					for(int i = 0; i < allMoveSellOccurenece_.Size(); i++)
					{
						((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i)).acted_ = true;
					}
				}
				
				return;
			}
			
			//発生ログが最後の配列であるときは書く
			if(((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).kind_ == DISCOVER_PROG_BAUMU)
			{
				((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).Update();
				
				// If stamina is left, the stamina-out closing entry is turned into the kind 35
				// entry with text id 15. Then all entries are marked acted.
				if(((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).acted_)
				{
					//スタミナが尽きていない場合は元に戻し
					if(((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).nowStamina_ > 0)
					{
						((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).kind_ = 35;
						((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).textId_ = 15;
					}
					
					for(int i = 0; i < allMoveSellOccurenece_.Size(); i++)
					{
						((MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i)).acted_ = true;
					}
				}
				
				return;
			}
			
			//発生ログを全て処理
			for(int i = 0; i < logSize; i++)
			{
				//体力が尽きたら強制終了へ
				if(GetMoveSalesStamina() <= 0)
				{
					// On stamina out, the save flag is cleared. EndMoveSales then cuts every
					// unacted entry and adds the DISCOVER_PROG_BAUMU closing entry, and marker 1
					// is recorded.
					apdat_.save_.ints[FLAG_FIRST_MOVE_SELL_MENU] = 0;

					EndMoveSales(GetReleasedEvent());
					
					//特定チェック用フラグ
					moveSalesFailedBefore_ = 1;
					break;
				}
				
				MoveSellOccurence m = (MoveSellOccurence)allMoveSellOccurenece_.ElementAt(i);
				
				// logSize is read before the loop, so entries added during this pass are not
				// updated until the next call.
				m.Update();


				
				// After the end time has passed, the trip succeeds only when all entries have
				// acted. CheckMoveSalesNow repeats the same time test, this time against a fresh
				// GetAppliTime.
				if(GetMoveSalesEndTime() - apdat_.GetAppliTime() < 0)
				{
					if(!CheckAllMoveEventActed() || CheckMoveSalesNow())
					{
					}
					else
					{
						// -1 keeps the whole log and adds the kind 15 closing entry. The success
						// flag then leads UpdateEndMoveSales to show the success talk.
						EndMoveSales(-1);
						
						moveSalesSuccessed_ = true;
						
						//持ち帰り時間をセット
						SetMoveTrackReturn();
						break;
					}
				}
			}
		}

		public bool UpdateEndMoveSales()
		{
			// Nothing is shown while the truck is still driving out or back.
			if(!CheckMoveFirstActDone())
			{
				return true;
			}

			//発生したOccurenceの個数
			int size = allMoveSellOccurenece_.Size();
			
			//成功か失敗のフラグが立っているかつ、
			//発生ログが0個の場合
			//処理を終了
			if(moveSalesFailed_ || moveSalesSuccessed_)
			{
				// A finished trip that left no entries just clears both flags and schedules the
				// next start.
				if(size == 0)
				{
					moveSalesFailed_ = false;
					moveSalesSuccessed_ = false;
					
					//次回移動開始を設定
					InitMoveSalesTime();
					return true;
				}
			}
			
			//失敗のフラグが経っている場合は、処理を開始
			if(moveSalesFailed_ && size > 0)
			{
				//フラグを下す
				moveSalesFailed_ = false;
				
				//中断表現UIを開始
				Push(SubForm.MakeMoveSalesResultForm());
				
				string randomString = string.Empty;
				
				// One of five tip messages is chosen by AppData.Random(5), and any other return
				// leaves the string empty. The talk form is pushed after the result form.
				switch(AppData.Random(5))
				{
				case 0:
					randomString = "お客さんの好みにあったお菓子を持っていくと、物腰が柔らかくなり体力も減りづらくなりますよ。";
					break;
					
				case 1:
					randomString = "装備ｱｲﾃﾑが重すぎるとお客のお礼の宝箱を受け取れないことがあるので、気を付けましょう!!";
					break;

				case 2:
					randomString = "ｸﾁｺﾐが上がると体力が減りやすい客が来るので、あえて上がらないようにするのも手ですね。";
					break;
					
				case 3:
					randomString = "魅力が上がると売れるお菓子の個数が増えます。稼ぎたい時は魅力を上げてみましょう。";
					break;
					
				case 4:
					randomString = "営業時間を短くすると成功率はアップするみたいですよ。";
					break;
				}
				
				return Push(SubForm.MakeTalkForm(randomString));
			}
			
			
			//成功のフラグが経っている場合は、処理を開始
			if(moveSalesSuccessed_ && size > 0)
			{
				// On success the talk form is pushed first and then the result form, which is the
				// reverse of the failure order.
				Push(SubForm.MakeTalkForm("先ほど移動販売員から連絡があり、無事に成功したみたいです。\tどんなお宝をお客からゲットできたか楽しみですね!!"));
				
				//中断表現UIを開始
				Push(SubForm.MakeMoveSalesResultForm());
				
				//フラグを下す
				moveSalesSuccessed_ = false;
			}
			
			return true;
		}
		
		//移動販売員から売上を受け取る
		public static void GetMoveSalesMoney()
		{
			if(!SubForm.successMoveSale)
			{
				// A trip that did not succeed pays half the takings plus AppData.RoundNum of that
				// half. For example, takings of 1001 give 500 + RoundNum(500).
				int resultMoney = GetMoveSalesUriageSum() / 2;
				resultMoney+= AppData.RoundNum(resultMoney);
				
				apdat_.AddMoney(resultMoney);
			}
			else
			{
				apdat_.AddMoney(GetMoveSalesUriageSum());
			}
			
			// Zeroing the takings means a second call pays nothing.
			SetMoveSalesUriageSum(0);
		}
		
		//移動販売プランが終了しているのかを獲得する
		public static bool CheckMoveSalesNow()
		{
			// Still running while the end time is at or after the app time, including when the
			// difference is exactly 0.
			if(GetMoveSalesEndTime() - apdat_.GetAppliTime() < 0)
			{
				return false;
			}
			return true;
		}
		

		
		//移動中のアニメーションが終了したかをチェックする
		public static bool CheckMoveFirstActDone()
		{
			bool returnFlg = true;
			
			//移動中のアニメーションが終わっていない or 持ち帰り中のアニメーションが終わっていない なら処理を行わないように
			if(nowMoveStartFrame_ != -1 || nowMoveEndFrame_ != -1)
			{
				returnFlg = false;
			}
			return returnFlg;
		}
		
		//移動販売員用のトラック--アニメーション更新
		public static void UpdateMoveTrack()
		{
			// Movement uses the frame value from before this call's increment. Outbound, x grows
			// by frame / DISCOVER_PROG_KAIRO after frame 20. Return, x shrinks by
			// (FLAG_FIRST_STOP_JP - frame) / 29 after frame 12, stopping at 10.
			if(nowMoveStartFrame_ > 20)
			{
				trackX+= nowMoveStartFrame_/DISCOVER_PROG_KAIRO;
			}
			
			if(nowMoveEndFrame_ > 12)
			{
				trackX-= (FLAG_FIRST_STOP_JP - nowMoveEndFrame_)/29;
				
				if(trackX < 10)
				{
					trackX = 10;
				}
			}
			
			if(nowMoveStartFrame_ >= 0)
			{
				nowMoveStartFrame_++;
				if(nowMoveStartFrame_ > FLAG_FIRST_STOP_JP)
				{
					nowMoveStartFrame_ = -1;
				}
			}
			
			if(nowMoveEndFrame_ >= 0)
			{
				nowMoveEndFrame_++;
				
				// When the return animation ends, beforeTresureWait_ is set to 50.
				if(nowMoveEndFrame_ > 160)
				{
					nowMoveEndFrame_ = -1;
					
					beforeTresureWait_ = 50;
				}
			}
		}
		
		public static void SetMoveSalesOkashi(int id, Sweets setSweets)
		{
			// CopySweets is called on setSweets with the sweets in slot 1, 2 or 3. Any other id
			// does nothing.
			switch(id)
			{
			case 1:
				setSweets.CopySweets(moveSaleSweets_1);
				break;
				
			case 2:
				setSweets.CopySweets(moveSaleSweets_2);
				break;
				
			case 3:
				setSweets.CopySweets(moveSaleSweets_3);
				break;
			}
		}

		public static void EndMoveSales(int endTask)
		{
			// Both boosts are cleared whichever way the trip ends.
			SubForm.itemDropBoost_ = 0;
			SubForm.titleCustomerBoost_ = 0;

			if(endTask != -1)
			{
				//ぶつかりイベント前の途中までを切り取る
				for(int i = (allMoveSellOccurenece_.Size()-1); i >= endTask; i--)
				{
					// Removes entries from the end down to index endTask. When thisLogIsNowMove_
					// is set, nowLogVector_ has the same indexes removed, so the two vectors must
					// stay index-aligned.
					allMoveSellOccurenece_.RemoveElementAt(i);
					
					if(SubForm.thisLogIsNowMove_)
					{
						SubForm.nowLogVector_.RemoveElementAt(i);
					}
				}
			}
				
			//時刻情報をコピー
			long tempLast_1 =  ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).releaseTime_;
			long tempLast_2 =  ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).releaseTimeHour_;
			long tempLast_3 =  ((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).releaseTimeMinute_;
				
			if(endTask != -1)
			{
				// A cut trip ends with the DISCOVER_PROG_BAUMU closing entry. A full trip ends
				// with the kind 15 entry, text id 35.
				allMoveSellOccurenece_.AddElement(new MoveSellOccurence(17, DISCOVER_PROG_BAUMU, 0, true));

				if(SubForm.thisLogIsNowMove_)
				{
					SubForm.nowLogVector_.AddElement(new MoveSellOccurence(17, DISCOVER_PROG_BAUMU, 0, true));
				}
			}
			else
			{
				//持ち帰り中断イベント
				allMoveSellOccurenece_.AddElement (new MoveSellOccurence (15, 35, 0, true));
				
				if(SubForm.thisLogIsNowMove_)
				{
					SubForm.nowLogVector_.AddElement (new MoveSellOccurence (15, 35, 0, true));
				}
			}
				
			//系時刻をコピー
			((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).releaseTime_ = tempLast_1;
			((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).releaseTimeHour_ = tempLast_2;
			((MoveSellOccurence)allMoveSellOccurenece_.LastElement()).releaseTimeMinute_ = tempLast_3;
				
			//sub
			if(SubForm.thisLogIsNowMove_)
			{
				((MoveSellOccurence)SubForm.nowLogVector_.LastElement()).releaseTime_ = tempLast_1;
				((MoveSellOccurence)SubForm.nowLogVector_.LastElement()).releaseTimeHour_ = tempLast_2;
				((MoveSellOccurence)SubForm.nowLogVector_.LastElement()).releaseTimeMinute_ = tempLast_3;
			}
		}
		
		public static void DoTresureMedal()
		{
			// Pays one medal per call, with a burst effect whose offset is AppData.Random(5) - 2,
			// until the pending count reaches 0.
			if(getTresureMedal_ > 0)
			{
				apdat_.AddMedal(1);
				
				effectBurstMedal_.AddElement( new Effect(3, 1, FLAG_FIRST_SEE_LOG, 185, LIMIT_RIGHT, false, AppData.Random(5) - 2));
				
				getTresureMedal_--;
			}
		}

		public static void DoDendouMedal()
		{
			if(getDendouMedal_ > 0)
			{
				apdat_.AddMedal(1);
				
				effectBurstMedal_.AddElement( new Effect(3, 1, FLAG_FIRST_SEE_LOG, 185, LIMIT_RIGHT, false, AppData.Random(5) - 2));
				
				getDendouMedal_--;
			}
		}
		
		public static void RepeatMakeRareMochi(int repeat)
		{
			// A repeat of zero or below adds nothing.
			for (int i = 0; i < repeat; i++)
			{
				DoCommandAddRareMochi();
			}
		}

		public static void AllShelfBonusAppearance(int bonus)
		{
			// Only the first 7 shelves are changed, so shelf_ must hold at least 7 of them. The
			// effect id is 4 for appearance, 3 for taste and 5 for flavor.
			for (int i = 0; i < 7; i++)
			{
				((Shelf)shelf_.ElementAt(i)).goods_.AddBonusAppearance(bonus);
				((Shelf)shelf_.ElementAt(i)).SetUpEffect(4, 0, 20);
			}
		}

		public static void	AllShelfBonusTaste(int bonus)
		{
			for (int i = 0; i < 7; i++)
			{
				((Shelf)shelf_.ElementAt(i)).goods_.AddBonusTaste(bonus);
				((Shelf)shelf_.ElementAt(i)).SetUpEffect(3, 0, 20);
			}
		}

		public static void	AllShelfBonusFlavor(int bonus)
		{
			for (int i = 0; i < 7; i++)
			{
				((Shelf)shelf_.ElementAt(i)).goods_.AddBonusFlavor(bonus);
				((Shelf)shelf_.ElementAt(i)).SetUpEffect(5, 0, 20);
			}
		}
	}
}
