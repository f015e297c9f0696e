/*
 * Drives the game's yes/no dialog flow one step per call, returning the result of Push for any
 * form it opens and true otherwise. Pending requests held in reserve flags are served first, in a
 * fixed priority, so a form queued on one call opens on a later one. When a dialog result is
 * waiting, it is read once and routed by whichever mode flag is set: the monthly continue and
 * give-up chain, ticket healing of make points, recovering a failed sales trip, or removing a
 * shelf. Each path clears its own flags so the next call does not repeat it.
 */
using kairo.unity.util;
using main;
using data;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		private bool UpdateDialog()
		{

			// When the no-ticket path sets both this flag and the heal reservation, the shop opens
			// first and the heal offer comes back on a later call.
			if (SubForm.gotoWairoShop)
			{
				SubForm.gotoWairoShop = false;
				return Push(SubForm.MakeTestWairoShopForm());
			}
			else if (reservDialogHealMakePoint_)
			{
				// Heal mode is set before the dialog is pushed, so its answer is routed to the
				// heal branch below.
				sugorokuHealNow_ = true;
				reservDialogHealMakePoint_ = false;
				string sentence = LT("<co=0000ff>ﾌﾟﾚﾐｱﾁｹｯﾄ</co>を１枚消費して<br>創作ﾎﾟｲﾝﾄを全回復しますか？");
				if (!Jp())
				{
					// Non-Japanese text passes through ReplaceRate with 1, the same value later
					// given to TicketRate when the ticket is charged.
					sentence = AppData.ReplaceRate(sentence, 1);
				}
				dialog_ = SubForm.MakeDialog(sentence, "はい\tいいえ");
				return Push(dialog_);
			}
			else if (reservDialogContinue_)
			{
				reservDialogContinue_ = false;
				string sentence = "創作Pを<co=0000ff><0>ﾎﾟｲﾝﾄ</co>使って<br>来月もコンテニューしますか？";
				// LT runs on the template first, then the <0> placeholder becomes the point cost;
				// a continueMakePoint of 30 shows 30.
				sentence = StringUtil.Replace((LT(sentence)), "<0>", "" + continueMakePoint);
				dialog_ = SubForm.MakeDialog(sentence, "はい\tいいえ");
				return Push(dialog_);
			}
			else if (dialog_ != null)
			{

				dialogNow_ = true;
				mainMenuOn_ = false;

				// The answer is copied and dialog_ cleared, so the same result is handled only
				// once.
				int act = dialog_.result_;
				dialog_ = null;


				//レアメタル採掘イベント判定
				if (sugorokuGameOverCheck_)
				{
					// A 0 answer confirms giving up: the run resets, the recipe being strengthened
					// is erased and the game is saved before the failure form opens.
					if (act == 0)
					{
						sugorokuHealNow_ = false;
						Push(SubForm.MakeTalkForm(FLAG_FIRST_MONEY_MINUS_2, "レシピロボ、爆発します!!"));
						SugorokuInit();
						continueMakePoint = 0;
						sugorokuDialog = 0;
						sugorokuGameOverCheck_ = false;

						dialogNow_ = false;
						//強化消滅初期化
						EraseSelectRecipe(SubForm.tempKyoukaSweets.recipeId_);
						SubForm.InitKyoukaSweets();
						apdat_.SaveGame(true);
						return Push(SubForm.MakeLaboEventNGForm("無念…<br>また挑戦してね!!"));
					}
					else
					{
						// Any other answer backs out of giving up and asks the continue question
						// again.
						sugorokuGameOverCheck_ = false;
						reservDialogContinue_ = false;
						string sentence = "創作Pを<co=0000ff><0>ﾎﾟｲﾝﾄ</co>使って<br>来月もコンテニューしますか？";
						sentence = StringUtil.Replace((LT(sentence)), "<0>", "" + continueMakePoint);
						dialog_ = SubForm.MakeDialog(sentence, "はい\tいいえ");
						return Push(dialog_);
					}
				}

				else if (continueMakePoint > 0)
				{
					if (sugorokuHealNow_)
					{
						if (act == 0)
						{
							// With too few tickets, the talk form is pushed without returning, and
							// the shop plus a repeated heal offer are reserved for later calls.
							if (apdat_.GetPlatinumMedal() < AppData.TicketRate(1))
							{
								reservDialogHealMakePoint_ = true;
								Push(SubForm.MakeTalkForm("ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません…"));
								SubForm.gotoWairoShop = true;

							}
							else
							{
								// After a paid heal, the continue question is reserved, so the
								// player is asked again with full points.
								reservDialogContinue_ = true;
								sugorokuHealNow_ = false;
								apdat_.SubPlatinumMedal(AppData.TicketRate(1));

								return Push(SubForm.MakeSpecialMiniMakeHealForm("創作ﾎﾟｲﾝﾄ回復", "創作ﾎﾟｲﾝﾄが<co=ffff00>全回復</co>しました!!"));
							}
						}
						else
						{
							sugorokuHealNow_ = false;
							string sentence = "創作Pを<co=0000ff><0>ﾎﾟｲﾝﾄ</co>使って<br>来月もコンテニューしますか？";
							sentence = StringUtil.Replace((LT(sentence)), "<0>", "" + continueMakePoint);
							dialog_ = SubForm.MakeDialog(sentence, "はい\tいいえ");
							return Push(dialog_);
						}
					}
					else
					{
						if (act == 0)
						{

							// The cost must be covered in full; with 20 points against a cost of
							// 30 this fails and leads to the heal offer instead.
							if (GetMakePointNow() >= continueMakePoint)
							{
								sugorokuHealNow_ = false;
								SubMakePoint(continueMakePoint);
								continueMakePoint = 0;
								sugorokuDialog = 0;

								dialogNow_ = false;
								sugorokuTimeEla_ = 0;
								return Push(SubForm.MakeTalkForm(FLAG_FIRST_MONEY_MINUS_2, "助かりました!!<br>引き続き一カ月かけてレアメタルの採掘に励みます!!"));
							}
							else
							{
								Push(SubForm.MakeTalkForm("創作ﾎﾟｲﾝﾄが足りません…"));

								//ﾌﾟﾚﾐｱﾁｹｯﾄ回復ダイアログ
								string sentence = LT("<co=0000ff>ﾌﾟﾚﾐｱﾁｹｯﾄ</co>を１枚消費して<br>創作ﾎﾟｲﾝﾄを全回復しますか？");
								if (!Jp())
								{
									sentence = AppData.ReplaceRate(sentence, 1);
								}
								dialog_ = SubForm.MakeDialog(sentence, "はい\tいいえ");
								sugorokuHealNow_ = true;
								return Push(dialog_);
							}
						}
						else
						{
							// Declining to continue first asks for confirmation; the next answer
							// is handled by the game-over branch above.
							sugorokuGameOverCheck_ = true;
							dialog_ = SubForm.MakeDialog("<co=ff0000>強化中のﾚｼﾋﾟが無くなりますが<br>本当にあきらめますか？", "はい\tいいえ");
							return Push(dialog_);
						}
					}
				}
				//ﾎﾟｲﾝﾄ回復ダイアログ
				else if (useTicketToHealMakePoint_)
				{
					// Second stage, reached only after the no-ticket message; a 0 answer opens the
					// ticket shop.
					if (useTicketToHealMakePoint2_)
					{
						if (act == 0)
						{
							useTicketToHealMakePoint2_ = useTicketToHealMakePoint_ = false;
							dialogNow_ = false;
							return Push(SubForm.MakeTestWairoShopForm());

						}
						else
						{
							useTicketToHealMakePoint2_ = useTicketToHealMakePoint_ = false;
							dialogNow_ = false;
						}
					}
					else
					{
						if (act == 0)
						{

							if (apdat_.GetPlatinumMedal() < AppData.TicketRate(1))
							{
								useTicketToHealMakePoint2_ = true;
								dialog_ = SubForm.MakeTicketDialog("<co=FF0000>ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません。</co><br>ﾁｹｯﾄｼｮｯﾌﾟに行きますか？", "はい\tいいえ");
								return Push(dialog_);

							}
							else
							{
								apdat_.SubPlatinumMedal(AppData.TicketRate(1));

								useTicketToHealMakePoint2_ = false;
								dialogNow_ = false;
								useTicketToHealMakePoint_ = false;
								return Push(SubForm.MakeSpecialMiniMakeHealForm("創作ﾎﾟｲﾝﾄ回復", "創作ﾎﾟｲﾝﾄが<co=ffff00>全回復</co>しました!!"));
							}
						}
						else
						{
							useTicketToHealMakePoint2_ = false;
							useTicketToHealMakePoint_ = false;
							dialogNow_ = false;
						}
					}
				}
				//販売員回収判定ダイアログ
				else if (moveSalesFailed_)
				{
					if (act == 0)
					{
						// Without tickets, the trip is dropped in the same way as when the player
						// declines.
						if (apdat_.GetPlatinumMedal() < AppData.TicketRate(1))
						{

							Push(SubForm.MakeTalkForm("ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません。"));
							allMoveSellOccurenece_.RemoveAllElements();
							InitTresureEvent();
							InitDiscoverTempItem();
							SetMoveTrackReturn();

							dialogNow_ = false;

						}
						else
						{
							apdat_.SubPlatinumMedal(AppData.TicketRate(1));

							apdat_.SaveGame(true);
							// Paying keeps the items found on the trip by moving them out of the
							// temporary list.
							SwapDiscoverTempItemToDiscoverItem();


							Push(SubForm.MakeTalkForm("では大至急レッカー車で回収します！"));
							moveSalesFailed_ = false;


							//移動販売員を帰還しながら実績を得る
							SetMoveTrackReturn();
							dialogNow_ = false;
						}
					}
					else
					{


						Push(SubForm.MakeTalkForm("では今回は諦めて販売員を帰宅させます!!"));

						allMoveSellOccurenece_.RemoveAllElements();
						InitTresureEvent();
						InitDiscoverTempItem();
						SetMoveTrackReturn();

						dialogNow_ = false;


					}
					// Cleared on every path, so this prompt does not recur.
					moveSalesFailed_ = false;
				}
				//SHELVE削除ダイアログ
				else if (selectChelfFlag_)
				{

					if (act == 0)
					{


						int out_c = 0;
						// Counts available shelves among the first seven entries; removal is
						// refused when only one or none remains.
						for (int r = 0; r < 7; r++)
						{
							if (((Shelf)shelf_.ElementAt(r)).available_)
							{
								out_c++;
							}
						}
						if (out_c <= 1)
						{
							Push(SubForm.MakeTalkForm("棚に商品を置かないとお客さんが来てくれませんよ。"));
							dialogNow_ = false;
						}
						else
						{
							Push(SubForm.MakeTalkForm("棚を撤去しました。"));
							((Shelf)shelf_.ElementAt(selectShelf_)).available_ = false;
							EraseAllCustomerRootToShelf(selectShelf_);
							// Stock of the shelf's kind is erased only when LastKindStock reports
							// it as the last for that kind.
							if (LastKindStock(((Shelf)shelf_.ElementAt(selectShelf_)).goods_.okashiKind_, 1))
							{
								EraseAllTargetStock(((Shelf)shelf_.ElementAt(selectShelf_)).goods_.okashiKind_);
							}

							((Shelf)shelf_.ElementAt(selectShelf_)).amountsOfGoods_ = 0;
							shelfReserve_[selectShelf_] = 0;

							// Finds the recipe sold on this shelf among the first 96 entries,
							// clears its selling flag and resets the shelf's recipe id; the loop
							// stops at the first match.
							for (int i = 0; i < 96; ++i)
							{
								if (((Sweets)allRecipe_.ElementAt(i)).recipeId_ == ((Shelf)shelf_.ElementAt(selectShelf_)).goods_.recipeId_)
								{
									((Sweets)allRecipe_.ElementAt(i)).sellingNow_ = false;
									((Shelf)shelf_.ElementAt(selectShelf_)).goods_.recipeId_ = 100;

									break;
								}
							}

							SetSoftLabel(AppData.softLabels_[0], AppData.softLabels_[3], null, null);

							dialogNow_ = false;
						}
					}
					else
					{
						dialogNow_ = false;
					}
				}
			}

			// Reached when no form was returned, including the paths that pushed a talk form
			// without returning.
			return true;
		}


	}
}
