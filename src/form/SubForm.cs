/*
 * Static factory methods that build each kind of SubForm sub-window. Each sets a type_ code and
 * zeroes the position and selection. Most also attach a TextLayout using the same box, speed,
 * colour and line spacing. Much of the window state lives in static SubForm fields rather than on
 * the returned instance, so the factories also reset or refill those shared fields: scroll limits,
 * page counts, clerk figures and the sweets or material being shown. Opening a new window
 * therefore overwrites whatever an earlier one left there. Several factories read counts, lists
 * and selections from GameForm and data classes at open time, so the window works from a snapshot
 * taken when it was made.
 */
using game;
using kairo.unity.ui;
using kairo.unity.util;
using main;
using java.lang;
using form;
namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		/// <summary>
		/// Stores header and text on the form without calling SetText, so the layout holds no text
		/// after this factory; the body matches MakeSpecialMiniMakeLimitUpForm apart from the type
		/// code.
		/// </summary>
		public static SubForm MakeSpecialMiniUseItemBonusForm(string header, string text)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_SPECIAL_MINI_USE_ITEM_BONUS;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.text_ = text;
			subForm.header_ = header;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			// The 172 by 60 box, speed 3000, RGB(7, 7, 7) colour and line space 4 are the settings
			// repeated by most factories below; CreateTextLayout can build the same layout in one
			// call.
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			return subForm;
		}

		public static SubForm MakeSpecialMiniMakeLimitUpForm(string header, string text)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_SPECIAL_MINI_MAKE_LIMIT_UP;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.text_ = text;
			subForm.header_ = header;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			return subForm;
		}

		/// <summary>
		/// Opens the place picker on the place held in thisPlaceId_, or on place 0 when that is -1,
		/// then fills the customer list for the chosen place.
		/// </summary>
		public static SubForm MakeSelectPlaceForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_SELECT_PLACE;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			// thisPlaceIdSelect_ must be set before SetNowAppearCustomer runs, because that method
			// reads it to decide which place's customers to list.
			SubForm.thisPlaceIdSelect_ = 0;
			if (SubForm.thisPlaceId_ != -1)
			{
				SubForm.thisPlaceIdSelect_ = SubForm.thisPlaceId_;
			}
			SubForm.SetNowAppearCustomer();
			return subForm;
		}

		/// <summary>
		/// Rebuilds nowPlaceAppearCustomer_ as a packed list of customer indices whose entry for
		/// the selected place is nonzero, padded with -1, and sets scrollMax_ to how many were
		/// found; for example {0, 5, 0, 2} from GetPlaceCustomerAll gives slots 1, 3, -1, ... and
		/// scrollMax_ 2.
		/// </summary>
		public static void SetNowAppearCustomer()
		{
			// Clearing every slot to -1 first keeps entries from a place with more customers from
			// surviving into a place with fewer.
			for (int i = 0; i < SubForm.nowPlaceAppearCustomer_.Length; i++)
			{
				SubForm.nowPlaceAppearCustomer_[i] = -1;
			}
			int[] placeCustomerAll = data.MoveSalesCustomer.GetPlaceCustomerAll(SubForm.thisPlaceIdSelect_);
			int nextSlot = 0;
			for (int j = 0; j < placeCustomerAll.Length; j++)
			{
				if (placeCustomerAll[j] != 0)
				{
					// Customers beyond the array's capacity are dropped instead of being written
					// past its end.
					if (nextSlot >= SubForm.nowPlaceAppearCustomer_.Length)
					{
						break;
					}
					SubForm.nowPlaceAppearCustomer_[nextSlot] = j;
					nextSlot++;
				}
			}
			// Slots are filled from the front with no gaps, so this count always equals nextSlot.
			int customerCount = 0;
			for (int k = 0; k < SubForm.nowPlaceAppearCustomer_.Length; k++)
			{
				if (SubForm.nowPlaceAppearCustomer_[k] != -1)
				{
					customerCount++;
				}
			}
			SubForm.scrollMax_ = customerCount;
			// Only clamps the scroll position; it is not reset, so switching places keeps the
			// current position when it still fits and pulls it back to the new maximum otherwise.
			if (SubForm.scrollPageNow_ > SubForm.scrollMax_)
			{
				SubForm.scrollPageNow_ = SubForm.scrollMax_;
			}
		}

		public static SubForm MakeShopRankingForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_SHOP_RANKING;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			// The four clerk figures are static objects, so each opening reassigns their
			// character, position, facing and state rather than creating new ones; clerks 1 and 3
			// sit on the left at x 45 and 65, clerks 2 and 4 on the right at x 175 and 195, and
			// each side gets its own direction_.
			data.Character clerk1Character = new data.Character(1);
			data.Character clerk2Character = new data.Character(2);
			data.Character clerk3Character = new data.Character(9);
			data.Character clerk4Character = new data.Character(10);
			SubForm.clap_rank_clerk_1.SetCharacter(clerk1Character);
			SubForm.clap_rank_clerk_2.SetCharacter(clerk2Character);
			SubForm.clap_rank_clerk_3.SetCharacter(clerk3Character);
			SubForm.clap_rank_clerk_4.SetCharacter(clerk4Character);
			SubForm.clap_rank_clerk_1.x_ = 45f;
			SubForm.clap_rank_clerk_3.x_ = 65f;
			SubForm.clap_rank_clerk_2.x_ = 175f;
			SubForm.clap_rank_clerk_4.x_ = 195f;
			SubForm.clap_rank_clerk_1.y_ = 159f;
			SubForm.clap_rank_clerk_3.y_ = 158f;
			SubForm.clap_rank_clerk_2.y_ = 158f;
			SubForm.clap_rank_clerk_4.y_ = 159f;
			SubForm.clap_rank_clerk_1.exist_ = true;
			SubForm.clap_rank_clerk_2.exist_ = true;
			SubForm.clap_rank_clerk_3.exist_ = true;
			SubForm.clap_rank_clerk_4.exist_ = true;
			SubForm.clap_rank_clerk_1.eatReaction_ = 0;
			SubForm.clap_rank_clerk_2.eatReaction_ = 0;
			SubForm.clap_rank_clerk_3.eatReaction_ = 0;
			SubForm.clap_rank_clerk_4.eatReaction_ = 0;
			SubForm.clap_rank_clerk_1.direction_ = 1;
			SubForm.clap_rank_clerk_3.direction_ = 1;
			SubForm.clap_rank_clerk_2.direction_ = 2;
			SubForm.clap_rank_clerk_4.direction_ = 2;
			SubForm.clap_rank_clerk_1.flagClerk_ = true;
			SubForm.clap_rank_clerk_2.flagClerk_ = true;
			SubForm.clap_rank_clerk_3.flagClerk_ = true;
			SubForm.clap_rank_clerk_4.flagClerk_ = true;
			SubForm.clap_rank_clerk_1.state_ = 16;
			SubForm.clap_rank_clerk_2.state_ = 16;
			SubForm.clap_rank_clerk_3.state_ = 16;
			SubForm.clap_rank_clerk_4.state_ = 16;
			// male_ is assigned here only for clerks 3 and 4.
			SubForm.clap_rank_clerk_3.male_ = false;
			SubForm.clap_rank_clerk_4.male_ = false;
			// SortOkashiAll is called last, so its ordering is in place by the time the caller
			// receives the form.
			GameForm.SortOkashiAll();
			return subForm;
		}

		/// <summary>
		/// Takes a fresh copy of GameForm's available customer list into the shared
		/// nowAvailCustomerList_ and calls CulcPopFromAllShelf, so the window reflects values
		/// current at opening; MakeClearPointForm does the same under a different type.
		/// </summary>
		public static SubForm MakeShopInfoForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 49;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			SubForm.nowAvailCustomerList_ = GameForm.GetAvailableCustomerList();
			GameForm.CulcPopFromAllShelf();
			return subForm;
		}

		public static SubForm MakeClearPointForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_CLEARPOINT;
			// title_ is set only in this factory among those here.
			subForm.title_ = LT("クリアポイント");
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			SubForm.nowAvailCustomerList_ = GameForm.GetAvailableCustomerList();
			GameForm.CulcPopFromAllShelf();
			return subForm;
		}

		public static SubForm MakeInvestForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 46;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			// The amount and the id order are both kept on GameForm and taken together at opening,
			// so the drawn list and the scroll limit agree.
			GameForm.nowInvestAmount_ = GameForm.GetAvailableInvestAmount();
			GameForm.nowInvestIdOrder_ = GameForm.SetAvailableInvestIdOrder();
			// scrollMax_ is the last valid index: five investments give 4, and none gives -1 since
			// nothing clamps it here.
			SubForm.scrollMax_ = GameForm.nowInvestAmount_ - 1;
			return subForm;
		}

		/// <summary>
		/// Uses its own layout with the (false, true) constructor, a 159 by 102 box and line space
		/// 6, and sets the whole news text at once so its height can be measured for paging.
		/// </summary>
		public static SubForm MakeNewsForm(string newsText, string topic)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 9;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.textLay_ = new TextLayout(false, true);
			subForm.textLay_.SetSize(159f, 102f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(6);
			subForm.textLay_.SetText(newsText);
			subForm.page_ = 0;
			// Counts 18-pixel rows from the height, then rounds up to pages of six rows: height
			// 102 gives 6 rows and 1 page, 210 gives 12 rows and 2 pages, 228 gives 13 rows and 3
			// pages.
			subForm.pagesNum_ = ((subForm.textLay_.GetHeight() + 6) / 18 + 5) / 6;
			// The topic goes to the static tempNewsTopic, and the shared nowLookPage_ restarts at
			// 0 alongside the instance page_.
			SubForm.tempNewsTopic = topic;
			SubForm.nowLookPage_ = 0;
			return subForm;
		}

		/// <summary>
		/// Draws the window and returns its layout (see LayoutWindow). One eight-element array is
		/// created on first use and returned on every call, so all callers share it.
		/// </summary>
		internal override int[] DrawWindow(Graphics g, int width, int height, string title, int sideSpace, int topSpace, int bottomSpace, int flag, int page, int pageMax)
		{
			return this.LayoutWindow(g, width, height, title, sideSpace, topSpace, bottomSpace, flag, page, pageMax);
		}

		/// <summary>
		/// Builds the same kind of layout as the repeated inline blocks, with every setting passed
		/// in; a null text simply skips SetText.
		/// </summary>
		internal static TextLayout CreateTextLayout(int width, int height, int speed, int color, int lineSpace, string text)
		{
			TextLayout textLayout = new TextLayout();
			textLayout.SetSize((float)width, (float)height);
			textLayout.SetSpeed(speed);
			textLayout.SetColor(color);
			textLayout.SetLineSpace(lineSpace);
			if (text != null)
			{
				textLayout.SetText(text);
			}
			return textLayout;
		}

		/// <summary>
		/// textAry_ keeps the tab-separated pieces, while the layout receives the full unsplit
		/// string.
		/// </summary>
		public static SubForm MakeNewCustomerForm(string text, Human tempHuman)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_NEW_CUSTOMER;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			// tempHuman is dereferenced, so it must not be null; a new Character from its id_ is
			// placed on the shared nowNewCustomer_ figure, which is marked present and given
			// direction_ 2.
			data.Character customerCharacter = new data.Character(tempHuman.id_);
			SubForm.nowNewCustomer_.SetCharacter(customerCharacter);
			SubForm.nowNewCustomer_.exist_ = true;
			SubForm.nowNewCustomer_.direction_ = 2;
			// notPlaySound is raised and playSoundRest_ is incremented together;
			// MakeGetNewMaterialForm does the same, so each of these openings adds one to the
			// counter.
			SubForm.notPlaySound = true;
			SubForm.playSoundRest_++;
			return subForm;
		}

		public static SubForm MakeSetDishWindow(string text)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 22;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			return subForm;
		}

		/// <summary>
		/// Only the common layout is set up; no text is given and no shared state is touched.
		/// </summary>
		public static SubForm MakeDevelopWindow()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 34;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			return subForm;
		}

		public static SubForm MakeProductionGetExpWindow()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_PRODUCTION_GET_EXP;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			// Spreads each pending experience amount over 40 steps: 100 gives 2 per step, while 25
			// divides to 0 and is raised to 1 below, so a nonzero remainder still moves; a zero
			// remainder stays at 0.
			SubForm.productUpExpRest_App_PerFrame = SubForm.productUpExpRest_App / 40;
			SubForm.productUpExpRest_Tas_PerFrame = SubForm.productUpExpRest_Tas / 40;
			SubForm.productUpExpRest_Fla_PerFrame = SubForm.productUpExpRest_Fla / 40;
			if (SubForm.productUpExpRest_App_PerFrame <= 0 && SubForm.productUpExpRest_App != 0)
			{
				SubForm.productUpExpRest_App_PerFrame = 1;
			}
			if (SubForm.productUpExpRest_Tas_PerFrame <= 0 && SubForm.productUpExpRest_Tas != 0)
			{
				SubForm.productUpExpRest_Tas_PerFrame = 1;
			}
			if (SubForm.productUpExpRest_Fla_PerFrame <= 0 && SubForm.productUpExpRest_Fla != 0)
			{
				SubForm.productUpExpRest_Fla_PerFrame = 1;
			}
			// Running sums, the effect counter and the done flag restart, so a previous level-up
			// window leaves nothing behind.
			SubForm.productUpExpRest_App_TempSum = 0;
			SubForm.productUpExpRest_Tas_TempSum = 0;
			SubForm.productUpExpRest_Fla_TempSum = 0;
			SubForm.productionLvUpSpecialHanabi_ = 0;
			SubForm.productionLvUpDone_ = false;
			// The saved integer at index 38 picks an entry of the available-product list and must
			// be in range; that entry is the production id whose level and quality are recorded.
			int[] availProductAmountList = GameForm.GetAvailProductAmountList();
			int productionId = availProductAmountList[AppData.GetInstance().save_.ints[38]];
			// beforeProductionLv_ stores the level plus one, and nowQuality_ starts equal to
			// beforeQuality_, so later changes can be compared against the opening values.
			SubForm.beforeProductionLv_ = GameForm.productionLv_[productionId] + 1;
			SubForm.nowProExpId_ = productionId;
			SubForm.beforeQuality_ = GameForm.GetProductionQuality(productionId);
			SubForm.nowQuality_ = SubForm.beforeQuality_;
			return subForm;
		}

		/// <summary>
		/// Maps the shared productionLvUpSpecialHanabi_ counter to one of eight effect frames, two
		/// counter values per frame: 16 and 15 give frame 0, 14 and 13 give 1, down to 2 and 1
		/// giving 7. Zero or below draws nothing, and so does any value above 16 through the
		/// default case. The frame is drawn at (20, 98) with effect index 70.
		/// </summary>
		public void DrawProductionLvUpSpecialHanabi(Graphics g)
		{
			if (SubForm.productionLvUpSpecialHanabi_ > 0)
			{
				int effectFrame = -1;
				switch (SubForm.productionLvUpSpecialHanabi_)
				{
				case 16:
				case 15:
					effectFrame = 0;
					break;
				case 14:
				case 13:
					effectFrame = 1;
					break;
				case 12:
				case 11:
					effectFrame = 2;
					break;
				case 10:
				case 9:
					effectFrame = 3;
					break;
				case 8:
				case 7:
					effectFrame = 4;
					break;
				case 6:
				case 5:
					effectFrame = 5;
					break;
				case 4:
				case 3:
					effectFrame = 6;
					break;
				case 2:
				case 1:
					effectFrame = 7;
					break;
				default:
					effectFrame = -1;
					break;
				}
				if (effectFrame != -1)
				{
					AppData.resEffect_.DrawSeb(g, 20f, 98f, 70, effectFrame);
				}
			}
		}

		public static SubForm MakeGetNewMaterialForm(data.Material mate)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_GET_NEW_MATERIAL;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			if (mate.genre_ == 4)
			{
				subForm.textLay_.SetText(MyFormBase.LT("<0>を使えるようになりました!!", "<co=0000FF>" + MyFormBase.LT(mate.name_) + "</co>"));
			}
			else
			{
				subForm.textLay_.SetText(MyFormBase.LT("<0>を使えるようになりました!!", "<co=0000FF>" + MyFormBase.LT(mate.name_) + "</co>"));
			}
			// mate is dereferenced throughout, so it must not be null; CopyMaterial is called on
			// it with the shared tempGetNewMaterial as argument.
			mate.CopyMaterial(SubForm.tempGetNewMaterial);
			// Sets up the clap_clerk figures the same way as the ranking clerks, but with x 40 and
			// 55 on the left, 185 and 200 on the right, y of 140 or 142, and state_ 15 instead of
			// 16.
			data.Character clerk1Character = new data.Character(1);
			data.Character clerk2Character = new data.Character(2);
			data.Character clerk3Character = new data.Character(9);
			data.Character clerk4Character = new data.Character(10);
			SubForm.clap_clerk_1.SetCharacter(clerk1Character);
			SubForm.clap_clerk_2.SetCharacter(clerk2Character);
			SubForm.clap_clerk_3.SetCharacter(clerk3Character);
			SubForm.clap_clerk_4.SetCharacter(clerk4Character);
			SubForm.clap_clerk_1.x_ = 40f;
			SubForm.clap_clerk_3.x_ = 55f;
			SubForm.clap_clerk_2.x_ = 185f;
			SubForm.clap_clerk_4.x_ = 200f;
			SubForm.clap_clerk_1.y_ = 142f;
			SubForm.clap_clerk_3.y_ = 140f;
			SubForm.clap_clerk_2.y_ = 140f;
			SubForm.clap_clerk_4.y_ = 142f;
			SubForm.clap_clerk_1.exist_ = true;
			SubForm.clap_clerk_2.exist_ = true;
			SubForm.clap_clerk_3.exist_ = true;
			SubForm.clap_clerk_4.exist_ = true;
			SubForm.clap_clerk_1.eatReaction_ = 0;
			SubForm.clap_clerk_2.eatReaction_ = 0;
			SubForm.clap_clerk_3.eatReaction_ = 0;
			SubForm.clap_clerk_4.eatReaction_ = 0;
			SubForm.clap_clerk_1.direction_ = 1;
			SubForm.clap_clerk_3.direction_ = 1;
			SubForm.clap_clerk_2.direction_ = 2;
			SubForm.clap_clerk_4.direction_ = 2;
			SubForm.clap_clerk_1.flagClerk_ = true;
			SubForm.clap_clerk_2.flagClerk_ = true;
			SubForm.clap_clerk_3.flagClerk_ = true;
			SubForm.clap_clerk_4.flagClerk_ = true;
			SubForm.clap_clerk_1.state_ = 15;
			SubForm.clap_clerk_2.state_ = 15;
			SubForm.clap_clerk_3.state_ = 15;
			SubForm.clap_clerk_4.state_ = 15;
			SubForm.clap_clerk_3.male_ = false;
			SubForm.clap_clerk_4.male_ = false;
			SubForm.notPlaySound = true;
			SubForm.playSoundRest_++;
			return subForm;
		}

		/// <summary>
		/// selected_ is used as an index into mateList and the element is cast to data.Material, so
		/// both must hold before calling; all itemMowa_ flags are cleared afterwards.
		/// </summary>
		public static SubForm MakeMaterialDetailWindow()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 35;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			((data.Material)SubForm.mateList.ElementAt(SubForm.selected_)).CopyMaterial(SubForm.tempDetailMaterial);
			for (int i = 0; i < SubForm.itemMowa_.Length; i++)
			{
				SubForm.itemMowa_[i] = false;
			}
			return subForm;
		}

		public static SubForm MakeSelectConcoursOkashiForm()
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 33;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			// pageMaxNow_ is the last page index at six recipes per page: 13 recipes give 2 and 6
			// give 0; with none, -1 / 6 truncates to 0 in C#.
			SubForm.pageMaxNow_ = (GameForm.GetHaveRecipeAmount() - 1) / 6;
			SubForm.infoflag_ = true;
			return subForm;
		}

		/// <summary>
		/// Splits the text the same way as MakeNewCustomerForm, then runs SortShowItem before
		/// returning the form.
		/// </summary>
		public static SubForm MakeItemForm(string text)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 28;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			SubForm.SortShowItem();
			return subForm;
		}

		public static SubForm MakeItemUseForm(string text, int id)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 29;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			int itemCount = 0;
			// haveEquipItemTemp_ is emptied and rebuilt from haveEquipItemAll_, with one MoveItem
			// per item index whose count is positive, carrying that count in amount_; zero and
			// negative counts are skipped.
			GameForm.haveEquipItemTemp_.RemoveAllElements();
			for (int i = 0; i < GameForm.haveEquipItemAll_.Length; i++)
			{
				if (GameForm.haveEquipItemAll_[i] > 0)
				{
					GameForm.haveEquipItemTemp_.AddElement(new data.MoveItem(i));
					((data.MoveItem)GameForm.haveEquipItemTemp_.LastElement()).amount_ = GameForm.haveEquipItemAll_[i];
					itemCount++;
				}
			}
			SubForm.equipSelect_ = 0;
			// Six items are treated as one view: 14 items give scrollMax_ 8 and pageMaxNow_ 2, and
			// six or fewer give scrollMax_ 0 after the clamp.
			SubForm.scrollMax_ = itemCount - 6;
			if (SubForm.scrollMax_ <= 0)
			{
				SubForm.scrollMax_ = 0;
			}
			SubForm.scrollPageNow_ = 0;
			SubForm.pageMaxNow_ = (itemCount - 1) / 6;
			// The use amount starts at 1, and the frame, amount-select and level-up fields
			// restart, so nothing from an earlier use carries over.
			SubForm.nowUseItemAmount_ = 1;
			SubForm.newWindowFrame_ = 0;
			SubForm.itemAmountSelect_ = false;
			SubForm.itemUseNowLevelUpSum = 0;
			SubForm.itemUseDrawLevelUp = 0;
			// id only decides whether the selected material is copied, and its value is not
			// otherwise used here; when it is not -1, selected_ must index mateList.
			if (id != -1)
			{
				((data.Material)SubForm.mateList.ElementAt(SubForm.selected_)).CopyMaterial(SubForm.tempDetailMaterial);
			}
			return subForm;
		}

		/// <summary>
		/// Builds the same item list and scroll limits as MakeItemUseForm, but records id in
		/// itemUseClerkNo_ and resets itemClerkFukidashi_ to 0 and its kind to -1; the use-amount
		/// and level-up fields are left untouched.
		/// </summary>
		public static SubForm MakeItemUseClerkForm(string text, int id)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_ITEM_USE_CLERK;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.humanCharaIndex_ = -1;
			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			int itemCount = 0;
			GameForm.haveEquipItemTemp_.RemoveAllElements();
			for (int i = 0; i < GameForm.haveEquipItemAll_.Length; i++)
			{
				if (GameForm.haveEquipItemAll_[i] > 0)
				{
					GameForm.haveEquipItemTemp_.AddElement(new data.MoveItem(i));
					((data.MoveItem)GameForm.haveEquipItemTemp_.LastElement()).amount_ = GameForm.haveEquipItemAll_[i];
					itemCount++;
				}
			}
			SubForm.itemUseClerkNo_ = id;
			SubForm.equipSelect_ = 0;
			SubForm.scrollMax_ = itemCount - 6;
			if (SubForm.scrollMax_ <= 0)
			{
				SubForm.scrollMax_ = 0;
			}
			SubForm.scrollPageNow_ = 0;
			SubForm.pageMaxNow_ = (itemCount - 1) / 6;
			SubForm.itemClerkFukidashi_ = 0;
			SubForm.itemClerkFukidashiKind_ = -1;
			return subForm;
		}

		/// <summary>
		/// This overload uses no passed sweets: it clears infoNow_, runs the combo page check
		/// against the Sweets singleton, and opens on recipe 0 with recipeNow_ false.
		/// </summary>
		public static SubForm MakeOkashiInfoWindow(string text)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 23;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			data.Sweets.infoNow_ = false;
			form.MyFormBase.CheckComboPageAmount(data.Sweets.GetInstance());
			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			SubForm.nowSelectRecipeNo_ = 0;
			SubForm.recipeNow_ = false;
			return subForm;
		}

		/// <summary>
		/// The sweets-based windows share one pattern: infoSweets_ is reset, infoNow_ is raised,
		/// sweets_.CopySweets is called with infoSweets_, and the page check runs on infoSweets_
		/// after that call; nowSelectRecipeNo_ takes selected_.
		/// </summary>
		public static SubForm MakeRecipeLaboOkashiInfoWindow(string text, data.Sweets sweets_)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 100;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			SubForm.infoSweets_.ResetSweets();
			data.Sweets.infoNow_ = true;
			sweets_.CopySweets(SubForm.infoSweets_);
			form.MyFormBase.CheckComboPageAmount(SubForm.infoSweets_);
			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			SubForm.nowSelectRecipeNo_ = SubForm.selected_;
			SubForm.recipeNow_ = true;
			return subForm;
		}

		public static SubForm MakeSelectOsusumeMyshopDetailWindow(string text, data.Sweets sweets_)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 111;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			SubForm.infoSweets_.ResetSweets();
			data.Sweets.infoNow_ = true;
			sweets_.CopySweets(SubForm.infoSweets_);
			form.MyFormBase.CheckComboPageAmount(SubForm.infoSweets_);
			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			SubForm.nowSelectRecipeNo_ = SubForm.selected_;
			SubForm.recipeNow_ = true;
			return subForm;
		}

		/// <summary>
		/// Same steps as MakeRecipeLaboOkashiInfoWindow, with type 23 as in the text-only overload.
		/// </summary>
		public static SubForm MakeOkashiInfoWindow(string text, data.Sweets sweets_)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 23;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			SubForm.infoSweets_.ResetSweets();
			data.Sweets.infoNow_ = true;
			sweets_.CopySweets(SubForm.infoSweets_);
			form.MyFormBase.CheckComboPageAmount(SubForm.infoSweets_);
			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			SubForm.nowSelectRecipeNo_ = SubForm.selected_;
			SubForm.recipeNow_ = true;
			return subForm;
		}

		/// <summary>
		/// Same steps as MakeRecipeLaboOkashiInfoWindow, with type 70.
		/// </summary>
		public static SubForm MakeMoveOkashiInfoWindow(string text, data.Sweets sweets_)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 70;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			SubForm.infoSweets_.ResetSweets();
			data.Sweets.infoNow_ = true;
			sweets_.CopySweets(SubForm.infoSweets_);
			form.MyFormBase.CheckComboPageAmount(SubForm.infoSweets_);
			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			SubForm.nowSelectRecipeNo_ = SubForm.selected_;
			SubForm.recipeNow_ = true;
			return subForm;
		}

		/// <summary>
		/// Unlike the info windows above, the Set variants do not touch recipeNow_, so it keeps
		/// whatever an earlier window set.
		/// </summary>
		public static SubForm MakeSetMoveSaleOkashiInfoWindow(string text, data.Sweets sweets_)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_OKASHI_MOVESALE_INFO_SET;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			SubForm.infoSweets_.ResetSweets();
			data.Sweets.infoNow_ = true;
			sweets_.CopySweets(SubForm.infoSweets_);
			form.MyFormBase.CheckComboPageAmount(SubForm.infoSweets_);
			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			SubForm.nowSelectRecipeNo_ = SubForm.selected_;
			return subForm;
		}

		/// <summary>
		/// Same steps as MakeSetMoveSaleOkashiInfoWindow, with a different type code.
		/// </summary>
		public static SubForm MakeSetOkashiOsusumeInfoWindow(string text, data.Sweets sweets_)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = TYPE_OKASHI_OSUSUME_INFO;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			SubForm.infoSweets_.ResetSweets();
			data.Sweets.infoNow_ = true;
			sweets_.CopySweets(SubForm.infoSweets_);
			form.MyFormBase.CheckComboPageAmount(SubForm.infoSweets_);
			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			SubForm.nowSelectRecipeNo_ = SubForm.selected_;
			return subForm;
		}

		/// <summary>
		/// Same steps as MakeSetMoveSaleOkashiInfoWindow, with type 42.
		/// </summary>
		public static SubForm MakeSetOkashiInfoWindow(string text, data.Sweets sweets_)
		{
			SubForm subForm = new SubForm();
			subForm.type_ = 42;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			SubForm.infoSweets_.ResetSweets();
			data.Sweets.infoNow_ = true;
			sweets_.CopySweets(SubForm.infoSweets_);
			form.MyFormBase.CheckComboPageAmount(SubForm.infoSweets_);
			subForm.textAry_ = StringUtil.Split(text, "\t");
			subForm.textIdx_ = 0;
			subForm.textLay_ = new TextLayout();
			subForm.textLay_.SetSize(172f, 60f);
			subForm.textLay_.SetSpeed(3000);
			subForm.textLay_.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
			subForm.textLay_.SetLineSpace(4);
			subForm.textLay_.SetText(text);
			SubForm.nowSelectRecipeNo_ = SubForm.selected_;
			return subForm;
		}
	}
}
