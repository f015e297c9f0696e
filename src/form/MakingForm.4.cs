//		お菓子創作画面: making the sweet from the chosen materials and storing its recipe.

namespace form
{
	public partial class MakingForm : MyFormBase
	{
		/// <summary>
		/// Makes the sweet from the dish, main, sauce and decoration chosen, spends the dish's
		/// creation points, stores the recipe (GameForm.AddNewRecipe), gives the production area
		/// its experience and shows the result.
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
			// Taste params are the average of the food on the plate (the dish itself has none).
			int sweet = 0;
			int tex = 0;
			int temperature = 0;
			int food = 0;
			foreach (data.Material m in parts)
			{
				if (m == null)
				{
					continue;
				}
				data.Material copy = new data.Material();
				m.CopyMaterial(copy);
				if (sweets.haveMaterial_ != null)
				{
					sweets.haveMaterial_.AddElement(copy);
				}
				calory += (int)m.calory_;
				price += (int)m.price_;
				fruit += (int)m.fruit_;
				chocolate += (int)m.chocolate_;
				cream += (int)m.cream_;
				wayou += (int)m.wayou_;
				if (m != dish_)
				{
					sweet += (int)m.sweet_;
					tex += (int)m.tex_;
					temperature += (int)m.temperature_;
					food++;
				}
			}
			if (food > 0)
			{
				sweet = (sweet + food / 2) / food;
				tex = (tex + food / 2) / food;
				temperature = (temperature + food / 2) / food;
			}

			sweets.name_ = (deco_ != null ? deco_.name_ : "") + main_.name_;
			sweets.calory_ = calory;
			sweets.SetCaloryOverAmount();
			sweets.sweet_ = sweet;
			sweets.tex_ = tex;
			sweets.temperature_ = temperature;
			sweets.fruit_ = fruit;
			sweets.chocolate_ = chocolate;
			// Japanese-style materials (wayou_ above 0) make a 和菓子 (0), the others a 洋菓子 (1).
			sweets.okashi_ = wayou > 0 ? 0 : 1;
			// The kind a customer may like, one of the six kinds, follows the main material.
			sweets.okashiKind_ = main_.id_ % 6;

			// The production area's contract adds to the cost of the materials.
			int foodCost = (int)(price * (1.0 + GameForm.GetNowProductionAddCost()));
			sweets.foodCost_ = foodCost;
			// Sold at twice the food cost, rounded up to ten.
			sweets.sellPrice_ = (foodCost * 2 + 9) / 10 * 10;

			// Appearance comes from the dish, decoration and sauce; taste from the main and sauce;
			// flavour from fruit, chocolate and cream. The production area boosts them.
			int dishPrice = dish_ != null ? (int)dish_.price_ : 0;
			int saucePrice = sauce_ != null ? (int)sauce_.price_ : 0;
			int decoPrice = deco_ != null ? (int)deco_.price_ : 0;
			int appearance = 10 + (dishPrice + decoPrice * 2 + saucePrice) / 10;
			int taste = 10 + ((int)main_.price_ * 2 + saucePrice + decoPrice) / 10;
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
			int finalAppearance = appearance * appearanceBoost / 100 * combo / 100;
			int finalTaste = taste * tasteBoost / 100 * combo / 100;
			int finalFlavor = flavor * flavorBoost / 100 * combo / 100;
			sweets.finalAppearance_ = finalAppearance;
			sweets.finalTaste_ = finalTaste;
			sweets.finalFlavor_ = finalFlavor;

			if (GameForm.GetHaveRecipeAmount() >= GameForm.GetNowStockRecipeLimit())
			{
				// The shop refuses to start a making with a full box; this only guards the store.
				message_ = "ﾚｼﾋﾟBOXがいっぱいです";
				made_ = sweets;
				SetStep(STEP_RESULT);
				return;
			}
			GameForm.SubMakePoint(cost_);
			GameForm.AddNewRecipe(sweets, false);

			// The making's experience goes to the production area in use.
			int place = apdat_.save_.ints[38];
			if (place >= 0 && place < GameForm.productionLv_.Length)
			{
				GameForm.productionNeedExpVolume_[place] += finalAppearance;
				GameForm.productionNeedExpTaste_[place] += finalTaste;
				GameForm.productionNeedExpFlavor_[place] += finalFlavor;
				GameForm.CheckProductionLevelUp(place);
			}
			GameForm.SetAutoSave();

			made_ = sweets;
			message_ = "ﾚｼﾋﾟBOXに入りました";
			SetStep(STEP_RESULT);
		}
	}
}
