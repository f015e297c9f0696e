using java.io;
using kairo.unity.io;
using kairo.unity.ui;

namespace data
{
	/// <summary>
	/// A display shelf of the shop. shelf_ always holds seven of them; available_ tells whether
	/// one stands in the shop. goods_ is the sweet on show, a copy of a recipe (recipeId_).
	/// </summary>
	public class Shelf
	{
		/// <summary>Number of shelf kinds (availShelfKind_ has as many).</summary>
		public const int KIND_MAX = 10;

		// Goods a shelf of each kind holds, what it costs to keep each day and its name in the
		// shelf picker: a plain table made for this build (kind 1 is the small shelf the year-2
		// talk asks to replace; rewards open kinds 3 to 9).
		private static readonly int[] MAX_GOODS_ = { 6, 4, 8, 12, 6, 8, 10, 10, 15, 20 };
		private static readonly int[] UPKEEP_COST_ = { 100, 50, 150, 300, 100, 200, 250, 250, 400, 600 };
		private static readonly string[] KIND_NAME_ = {
			"普通の棚", "小さな棚", "中くらいの棚", "大きな棚", "ショーケース",
			"ガラスの棚", "木の大棚", "回転棚", "特大の棚", "豪華な大棚",
		};

		/// <summary>recipeId_ of goods that no longer come from a recipe.</summary>
		public const int GOODS_NO_RECIPE = 100;

		public int no_;
		public bool available_;
		public int kind_;
		public Sweets goods_;
		public int amountsOfGoods_;
		public int maxAmountsOfGoods_;
		public int upkeepCost_;
		public int atract_;
		public int trendBoost_;
		public int salesMonth_;
		public int salesMonthAmount_;
		public int jumpTime_;

		// The effect shown over the shelf: kind, parameter and frames left.
		public int effectKind_;
		public int effectParam_;
		public int effectTime_;

		public Shelf() : this(0)
		{
		}

		public Shelf(int no)
		{
			no_ = no;
			available_ = false;
			goods_ = new Sweets();
			SetMaxAboutKind(0);
			amountsOfGoods_ = 0;
		}

		/// <summary>Sets the kind with the capacity and upkeep cost that go with it.</summary>
		public void SetMaxAboutKind(int kind)
		{
			if (kind < 0 || kind >= KIND_MAX)
			{
				kind = 0;
			}
			kind_ = kind;
			maxAmountsOfGoods_ = MAX_GOODS_[kind];
			upkeepCost_ = UPKEEP_COST_[kind];
			if (amountsOfGoods_ > maxAmountsOfGoods_)
			{
				amountsOfGoods_ = maxAmountsOfGoods_;
			}
		}

		public static string GetKindName(int kind)
		{
			return KIND_NAME_[kind];
		}

		public static int GetShelfMaterialDrawID(int materialId)
		{
			return Sweets.GetShelfMaterialDrawID(materialId);
		}

		/// <summary>Starts a jump of the given length; the refill happens when jumpTime_ passes 7.</summary>
		public void Jump(int time)
		{
			jumpTime_ = time;
		}

		public void SetUpEffect(int kind, int param, int time)
		{
			effectKind_ = kind;
			effectParam_ = param;
			effectTime_ = time;
		}

		/// <summary>Trend fit of the goods with this month's trend; 0 for an empty shelf.</summary>
		public void CulcTrendBoost()
		{
			if (!available_)
			{
				trendBoost_ = 0;
				return;
			}
			trendBoost_ = goods_.GetTrendBoost(form.GameForm.trendSweets_);
		}

		/// <summary>
		/// One frame: the jump and the effect run down, and the appeal follows the goods: the
		/// mean of the three final figures, 10 for each trend point, 5 for each sweet on show.
		/// </summary>
		public void Update()
		{
			if (jumpTime_ > 0)
			{
				jumpTime_--;
			}
			if (effectTime_ > 0)
			{
				effectTime_--;
			}
			if (!available_ || amountsOfGoods_ <= 0)
			{
				atract_ = 0;
				return;
			}
			atract_ = (goods_.finalAppearance_ + goods_.finalTaste_ + goods_.finalFlavor_) / 3
				+ trendBoost_ * 10 + amountsOfGoods_ * 5;
		}

		/// <summary>
		/// The price of the goods follows their recipe, plus the goods' own price bonus, and is
		/// halved while the half-price sale runs. Goods without a recipe keep their price.
		/// </summary>
		public void UpdateOkashiPrice()
		{
			if (!available_ || goods_.recipeId_ == GOODS_NO_RECIPE || goods_.friendSweets_)
			{
				return;
			}
			java.util.Vector<object> recipes = form.GameForm.allRecipe_;
			if (recipes == null)
			{
				return;
			}
			for (int i = 0; i < recipes.Size(); i++)
			{
				Sweets recipe = recipes.ElementAt(i) as Sweets;
				if (recipe != null && recipe.recipeAvailable_ && recipe.recipeId_ == goods_.recipeId_)
				{
					int price = recipe.sellPrice_ + goods_.bonusSellPrice_;
					if (form.GameForm.sale_halfPrice_ > 0)
					{
						price = price / 2;
					}
					if (price < 0)
					{
						price = 0;
					}
					goods_.sellPrice_ = price;
					return;
				}
			}
		}

		/// <summary>
		/// The shelf at (x, y), 30 wide and 28 high, with one slot for each sweet it holds
		/// (filled when stocked). A jumping shelf is drawn a little higher; selected frames it.
		/// </summary>
		public void Draw(Graphics g, int x, int y, int selected)
		{
			if (jumpTime_ > 0)
			{
				y -= jumpTime_ % 4;
			}
			g.SetColor(170, 120, 70);
			g.FillRect(x, y, 30, 28);
			g.SetColor(90, 60, 30);
			g.DrawRect(x, y, 30, 28);
			int color = Material.GetImageColor(goods_.imageColor_);
			for (int i = 0; i < maxAmountsOfGoods_; i++)
			{
				int sx = x + 2 + (i % 5) * 6;
				int sy = y + 2 + (i / 5) * 6;
				if (available_ && i < amountsOfGoods_)
				{
					g.SetColor(color);
					g.FillRect(sx, sy, 4, 4);
				}
				g.SetColor(120, 80, 40);
				g.DrawRect(sx, sy, 4, 4);
			}
			if (effectTime_ > 0)
			{
				g.SetColor(255, 230, 0);
				g.DrawRect(x - 2, y - 2, 34, 32);
			}
			if (selected != 0)
			{
				g.SetColor(255, 0, 0);
				g.DrawRect(x - 1, y - 1, 32, 30);
			}
			g.SetColor(0, 0, 0);
		}

		public void Serialize(ByteArrayOutputStream os)
		{
			StreamUtil.WriteInt(os, no_);
			StreamUtil.WriteBoolean(os, available_);
			StreamUtil.WriteInt(os, kind_);
			StreamUtil.WriteInt(os, amountsOfGoods_);
			StreamUtil.WriteInt(os, maxAmountsOfGoods_);
			StreamUtil.WriteInt(os, upkeepCost_);
			StreamUtil.WriteInt(os, atract_);
			StreamUtil.WriteInt(os, trendBoost_);
			StreamUtil.WriteInt(os, salesMonth_);
			StreamUtil.WriteInt(os, salesMonthAmount_);
			StreamUtil.WriteInt(os, jumpTime_);
			goods_.Serialize(os);
		}

		public void Deserialize(ByteArrayInputStream ins)
		{
			no_ = StreamUtil.ReadInt(ins);
			available_ = StreamUtil.ReadBoolean(ins);
			kind_ = StreamUtil.ReadInt(ins);
			amountsOfGoods_ = StreamUtil.ReadInt(ins);
			maxAmountsOfGoods_ = StreamUtil.ReadInt(ins);
			upkeepCost_ = StreamUtil.ReadInt(ins);
			atract_ = StreamUtil.ReadInt(ins);
			trendBoost_ = StreamUtil.ReadInt(ins);
			salesMonth_ = StreamUtil.ReadInt(ins);
			salesMonthAmount_ = StreamUtil.ReadInt(ins);
			jumpTime_ = StreamUtil.ReadInt(ins);
			goods_.Deserialize(ins);
			effectKind_ = 0;
			effectParam_ = 0;
			effectTime_ = 0;
		}
	}
}
