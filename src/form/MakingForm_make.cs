//		お菓子創作画面: making the sweet from the chosen materials and storing its recipe.

namespace form
{
	public partial class MakingForm : MyFormBase
	{
		/// <summary>
		/// Makes the sweet from the dish, main, sauce and decoration chosen (the dish's creation
		/// points are already spent), stores the recipe (GameForm.AddNewRecipe), leaves the production
		/// area its experience and shows the result.
		/// </summary>
		void Make()
		{
			data.Material[] parts = { dish_, main_, sauce_, deco_ };
			data.Sweets sweets = new data.Sweets();

			int calory = 0;
			int price = 0;
			int fruit = 0;
			int chocolate = 0;
			int cream = 0;
			int wayou = 0;
			int sweet = 0;
			int tex = 0;
			int temperature = 0;
			int food = 0;
			int lv = 0;
			foreach (data.Material m in parts)
			{
				if (m == null)
				{
					continue;
				}
				// The recipe keeps the ids of its materials (as it saves them).
				sweets.haveMaterial_.AddElement(m.id_);
				calory += m.calory_;
				price += m.price_;
				fruit += m.fruit_;
				chocolate += m.chocolate_;
				cream += m.cream_;
				wayou += m.wayou_;
				sweet += m.sweet_;
				tex += m.tex_;
				// Each level of an ingredient adds one to the three figures (GameForm.GetMaterialLv).
				lv += GameForm.GetMaterialLv(m.id_);
				// The dish has no temperature of its own: the food on it sets it.
				if (m != dish_)
				{
					temperature += m.temperature_;
					food++;
				}
			}

			// Named after the main, led by a topping or sauce (Sweets.SetName).
			sweets.SetName(false);
			sweets.calory_ = calory;
			sweets.SetCaloryOverAmount();
			// Sweetness adds up over the materials; texture starts from the middle (3) and each
			// material makes it softer or harder; temperature is the food's average.
			sweets.sweet_ = System.Math.Max(0, sweet);
			sweets.tex_ = System.Math.Max(0, 3 + tex);
			sweets.temperature_ = food > 0 ? (temperature + food / 2) / food : 0;
			sweets.fruit_ = fruit;
			sweets.chocolate_ = chocolate;
			sweets.wayou_ = wayou;
			// The kind a customer may like comes with the main; the theme colour with the
			// decoration when it has one.
			sweets.okashiKind_ = main_.okashiKind_;
			sweets.imageColor_ = (deco_ != null && deco_.imageColor_ != 0) ? deco_.imageColor_ : main_.imageColor_;

			// The production area's contract adds to the cost of the materials.
			int foodCost = (int)(price * (1.0 + GameForm.GetNowProductionAddCost()));
			sweets.foodCost_ = foodCost;
			// Sold at twice the food cost, rounded up to ten.
			sweets.sellPrice_ = (foodCost * 2 + 9) / 10 * 10;

			// Appearance comes from the dish, decoration and sauce; taste from the main and sauce;
			// flavour from fruit, chocolate and cream. The production area boosts them.
			int dishPrice = dish_ != null ? dish_.price_ : 0;
			int saucePrice = sauce_ != null ? sauce_.price_ : 0;
			int decoPrice = deco_ != null ? deco_.price_ : 0;
			int appearance = 10 + (dishPrice + decoPrice * 2 + saucePrice) / 10;
			int taste = 10 + (main_.price_ * 2 + saucePrice + decoPrice) / 10;
			int flavor = 10 + (fruit + chocolate + cream) * 5 + price / 20;
			sweets.appearance_ = appearance;
			sweets.taste_ = taste;
			int appearanceBoost = (int)(GameForm.GetNowProductionAppearance() * 100);
			int tasteBoost = (int)(GameForm.GetNowProductionTaste() * 100);
			int flavorBoost = (int)(GameForm.GetNowProductionFlavor() * 100);
			sweets.appearanceBoost_ = appearanceBoost;
			sweets.tasteBoost_ = tasteBoost;
			// Each combo the sweet has adds 0.10 to the 1.00 rate (as the recipe window shows it).
			int combo = 100;
			if (sweets.haveCombo_ != null)
			{
				for (int i = 0; i < sweets.haveCombo_.Length; i++)
				{
					if (sweets.haveCombo_[i] != 0)
					{
						combo += 10;
					}
				}
			}
			int finalAppearance = appearance * appearanceBoost / 100 * combo / 100 + lv;
			int finalTaste = taste * tasteBoost / 100 * combo / 100 + lv;
			int finalFlavor = flavor * flavorBoost / 100 * combo / 100 + lv;
			sweets.finalAppearance_ = finalAppearance;
			sweets.finalTaste_ = finalTaste;
			sweets.finalFlavor_ = finalFlavor;
			SetPopFromMaterials(sweets, parts);

			if (makingMode_ == MODE_DENDOU)
			{
				made_ = sweets;
				message_ = JudgeDendou();
				SetStep(STEP_RESULT);
				return;
			}
			if (GameForm.GetHaveRecipeAmount() >= GameForm.GetNowStockRecipeLimit())
			{
				// The shop refuses to start a making with a full box; this only guards the store,
				// and gives the points back as nothing is made.
				GameForm.AddMakePoint(cost_);
				message_ = "ﾚｼﾋﾟBOXがいっぱいです";
				made_ = sweets;
				SetStep(STEP_RESULT);
				return;
			}
			GameForm.AddNewRecipe(sweets, false);
			// A first sweet of a high rank brings the patissiers' letter a little later.
			GameForm.CheckRecipeRankGrant(sweets);
			GameForm.CheckMadeSweets(sweets);

			// The making's experience goes to the production area in use back in the shop, which
			// shows it (GameForm.ShowProductionExp); Saturday's bonus gives it 1.5 times as much.
			int expRate = main.AppData.WeeklyBonusNow(main.AppData.WEEKLY_BONUS_PRODUCTION) ? 150 : 100;
			SubForm.productUpExpRest_App = finalAppearance * expRate / 100;
			SubForm.productUpExpRest_Tas = finalTaste * expRate / 100;
			SubForm.productUpExpRest_Fla = finalFlavor * expRate / 100;
			GameForm.SetAutoSave();
			// An open shelf that holds nothing yet gets the new sweet: back in the shop the player
			// places it there with SELECT (GameForm's set-sweets step).
			for (int i = 0; i < 7; i++)
			{
				data.Shelf shelf = (data.Shelf)GameForm.shelf_.ElementAt(i);
				if (shelf.available_ && shelf.goods_.haveMaterial_.Size() == 0)
				{
					((data.Sweets)GameForm.allRecipe_.ElementAt(0)).CopySweets(data.Sweets.GetInstance());
					GameForm.selectShelf_ = i;
					GameForm.setSweetsNow_ = true;
					break;
				}
			}

			made_ = sweets;
			message_ = "ﾚｼﾋﾟBOXに入りました";
			SetStep(STEP_RESULT);
		}
	}
}
