using java.io;
using java.util;
using kairo.unity.io;
using kairo.unity.ui;

namespace data
{
	/// <summary>
	/// A sweet: a recipe in allRecipe_, the goods of a shelf, a trend, a contest entry. It is made
	/// of the materials in haveMaterial_ (one main, toppings, sauces and a dish) and carries its
	/// figures, sales totals and the temporary bonuses of medal commands.
	/// </summary>
	public class Sweets
	{
		/// <summary>Number of combos a sweet can hold (discoverComboList_ has as many).</summary>
		public const int COMBO_MAX = 23;

		/// <summary>recipeId_ of a holder that refers to no recipe (the contest and strengthening slots).</summary>
		public const int NO_RECIPE = -1;

		/// <summary>Above this many kcal a sweet counts as over the calorie line.</summary>
		public const int CALORY_OVER_LINE = 2000;

		/// <summary>A sweet is new while fewer months than this have passed since it was made.</summary>
		public const int NEW_MONTHS = 3;

		/// <summary>True while an info window shows a real sweet, false while the sweet in making is shown.</summary>
		public static bool infoNow_;

		private static Sweets instance_;

		public string name_;
		public int recipeId_;
		public bool recipeAvailable_;
		public bool sellingNow_;

		/// <summary>0 Japanese, 1 Western, 2 cheap sweets.</summary>
		public int okashi_;
		public int okashiKind_;
		public int sweet_;
		public int tex_;
		public int imageColor_;
		public int temperature_;
		public int fruit_;
		public int chocolate_;
		public int wayou_;
		public int calory_;
		public bool calory_over;

		public int appearance_;
		public int taste_;
		public int appearanceBoost_;
		public int tasteBoost_;
		public int finalAppearance_;
		public int finalTaste_;
		public int finalFlavor_;

		public int sellPrice_;
		public int foodCost_;
		public int totalSellAmount_;
		public int totalSellMoney_;
		public int month_ela;
		public int haveOrder_;

		public int bonusAppearance_;
		public int bonusTaste_;
		public int bonusFlavor_;
		public int bonusPop_;
		public int bonusSellPrice_;

		public int popChild_man_;
		public int popChild_woman_;
		public int popYoung_man_;
		public int popYoung_woman_;
		public int popElder_man_;
		public int popElder_woman_;

		public bool friendSweets_;
		public string friendName_;
		public string friendShopName_;

		/// <summary>Nonzero entries are the combos this sweet holds.</summary>
		public int[] haveCombo_;
		/// <summary>The materials the sweet is made of (their ids, as ints).</summary>
		public Vector haveMaterial_;
		/// <summary>Trend boost for each month 1 to 12, fixed by SetTrendBoostYear.</summary>
		public int[] trendBoostYear_;
		/// <summary>Whether trendBoostYear_ has been fixed; until then the boosts follow the sweet.</summary>
		public bool trendYearSet_;

		// Which topping leads the name; moved on by SetName(true).
		private int nameTopping_;

		public Sweets()
		{
			haveCombo_ = new int[COMBO_MAX];
			haveMaterial_ = new Vector();
			trendBoostYear_ = new int[12];
			ResetSweets();
		}

		/// <summary>The shared sweet the making screen works on.</summary>
		public static Sweets GetInstance()
		{
			if (instance_ == null)
			{
				instance_ = new Sweets();
			}
			return instance_;
		}

		/// <summary>Puts every field back to the state of a new sweet.</summary>
		public void ResetSweets()
		{
			name_ = string.Empty;
			recipeId_ = 0;
			recipeAvailable_ = false;
			sellingNow_ = false;
			okashi_ = 1;
			okashiKind_ = 0;
			sweet_ = 0;
			tex_ = 0;
			imageColor_ = 0;
			temperature_ = 0;
			fruit_ = 0;
			chocolate_ = 0;
			wayou_ = 0;
			calory_ = 0;
			calory_over = false;
			appearance_ = 0;
			taste_ = 0;
			appearanceBoost_ = 100;
			tasteBoost_ = 100;
			finalAppearance_ = 0;
			finalTaste_ = 0;
			finalFlavor_ = 0;
			sellPrice_ = 0;
			foodCost_ = 0;
			totalSellAmount_ = 0;
			totalSellMoney_ = 0;
			month_ela = 0;
			haveOrder_ = 0;
			bonusAppearance_ = 0;
			bonusTaste_ = 0;
			bonusFlavor_ = 0;
			bonusPop_ = 0;
			bonusSellPrice_ = 0;
			popChild_man_ = 0;
			popChild_woman_ = 0;
			popYoung_man_ = 0;
			popYoung_woman_ = 0;
			popElder_man_ = 0;
			popElder_woman_ = 0;
			friendSweets_ = false;
			friendName_ = string.Empty;
			friendShopName_ = string.Empty;
			for (int i = 0; i < haveCombo_.Length; i++)
			{
				haveCombo_[i] = 0;
			}
			haveMaterial_.RemoveAllElements();
			for (int i = 0; i < trendBoostYear_.Length; i++)
			{
				trendBoostYear_[i] = 0;
			}
			trendYearSet_ = false;
			nameTopping_ = 0;
		}

		/// <summary>Copies this sweet into target; target gets its own arrays and material list.</summary>
		public void CopySweets(Sweets target)
		{
			if (target == null || target == this)
			{
				return;
			}
			target.name_ = name_;
			target.recipeId_ = recipeId_;
			target.recipeAvailable_ = recipeAvailable_;
			target.sellingNow_ = sellingNow_;
			target.okashi_ = okashi_;
			target.okashiKind_ = okashiKind_;
			target.sweet_ = sweet_;
			target.tex_ = tex_;
			target.imageColor_ = imageColor_;
			target.temperature_ = temperature_;
			target.fruit_ = fruit_;
			target.chocolate_ = chocolate_;
			target.wayou_ = wayou_;
			target.calory_ = calory_;
			target.calory_over = calory_over;
			target.appearance_ = appearance_;
			target.taste_ = taste_;
			target.appearanceBoost_ = appearanceBoost_;
			target.tasteBoost_ = tasteBoost_;
			target.finalAppearance_ = finalAppearance_;
			target.finalTaste_ = finalTaste_;
			target.finalFlavor_ = finalFlavor_;
			target.sellPrice_ = sellPrice_;
			target.foodCost_ = foodCost_;
			target.totalSellAmount_ = totalSellAmount_;
			target.totalSellMoney_ = totalSellMoney_;
			target.month_ela = month_ela;
			target.haveOrder_ = haveOrder_;
			target.bonusAppearance_ = bonusAppearance_;
			target.bonusTaste_ = bonusTaste_;
			target.bonusFlavor_ = bonusFlavor_;
			target.bonusPop_ = bonusPop_;
			target.bonusSellPrice_ = bonusSellPrice_;
			target.popChild_man_ = popChild_man_;
			target.popChild_woman_ = popChild_woman_;
			target.popYoung_man_ = popYoung_man_;
			target.popYoung_woman_ = popYoung_woman_;
			target.popElder_man_ = popElder_man_;
			target.popElder_woman_ = popElder_woman_;
			target.friendSweets_ = friendSweets_;
			target.friendName_ = friendName_;
			target.friendShopName_ = friendShopName_;
			target.haveCombo_ = (int[])haveCombo_.Clone();
			target.trendBoostYear_ = (int[])trendBoostYear_.Clone();
			target.trendYearSet_ = trendYearSet_;
			target.haveMaterial_ = new Vector();
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				target.haveMaterial_.AddElement(haveMaterial_.ElementAt(i));
			}
			target.nameTopping_ = nameTopping_;
		}

		//--------------------------------------------------------------------------
		// Materials

		private static int MaterialId(object element)
		{
			Material material = element as Material;
			if (material != null)
			{
				return material.id_;
			}
			if (element is int)
			{
				return (int)element;
			}
			return -1;
		}

		/// <summary>The id of the first main (genre 3) material, or -1 when there is none.</summary>
		public int GetMainMaterialID()
		{
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				int id = MaterialId(haveMaterial_.ElementAt(i));
				if (Material.GetGenre(id) == Material.GENRE_MAIN)
				{
					return id;
				}
			}
			return -1;
		}

		public int GetMainMaterialId()
		{
			return GetMainMaterialID();
		}

		/// <summary>
		/// Icon number of a main material in the box sprite: its place among the main materials
		/// in id order. Anything that is not a main gives 0.
		/// </summary>
		public static int GetShelfMaterialDrawID(int materialId)
		{
			if (Material.GetGenre(materialId) != Material.GENRE_MAIN)
			{
				return 0;
			}
			int number = 0;
			for (int i = 0; i < materialId; i++)
			{
				if (Material.GetGenre(i) == Material.GENRE_MAIN)
				{
					number++;
				}
			}
			return number;
		}

		//--------------------------------------------------------------------------
		// Name

		/// <summary>
		/// Names the sweet after its main material, led by one of its toppings or sauces
		/// ("いちごのショートケーキ"). A sweet that already has a name keeps it unless rename is
		/// true; renaming moves on to the next topping, so repeated renames go through them all.
		/// </summary>
		public void SetName(bool rename)
		{
			if (!rename && name_ != null && name_.Length > 0)
			{
				return;
			}
			int mainId = GetMainMaterialID();
			string mainName = mainId < 0 ? "お菓子" : Material.GetName(mainId);
			java.util.Vector<object> toppings = new java.util.Vector<object>();
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				int id = MaterialId(haveMaterial_.ElementAt(i));
				int genre = Material.GetGenre(id);
				if (genre == Material.GENRE_DECO || genre == Material.GENRE_SAUCE)
				{
					toppings.AddElement(id);
				}
			}
			if (rename)
			{
				nameTopping_++;
			}
			// One more choice than there are toppings: the plain main name.
			int choices = toppings.Size() + 1;
			if (nameTopping_ < 0 || nameTopping_ >= choices)
			{
				nameTopping_ = 0;
			}
			if (nameTopping_ < toppings.Size())
			{
				name_ = Material.GetName((int)toppings.ElementAt(nameTopping_)) + "の" + mainName;
			}
			else
			{
				name_ = mainName;
			}
		}

		//--------------------------------------------------------------------------
		// State checks

		public bool CheckFriendSweets()
		{
			return friendSweets_;
		}

		public bool CheckNewSweets()
		{
			return month_ela < NEW_MONTHS;
		}

		public void SetCaloryOverAmount()
		{
			calory_over = calory_ > CALORY_OVER_LINE;
		}

		//--------------------------------------------------------------------------
		// Bonuses of medal commands. A bonus is added to the final figure at once and taken off
		// again when it is reduced or cleared.

		public void AddBonusAppearance(int bonus)
		{
			bonusAppearance_ += bonus;
			finalAppearance_ += bonus;
		}

		public void AddBonusTaste(int bonus)
		{
			bonusTaste_ += bonus;
			finalTaste_ += bonus;
		}

		public void AddBonusFlavor(int bonus)
		{
			bonusFlavor_ += bonus;
			finalFlavor_ += bonus;
		}

		public void AddBonusSellPrice(int bonus)
		{
			bonusSellPrice_ += bonus;
			sellPrice_ += bonus;
		}

		/// <summary>Removes every bonus from the figures.</summary>
		public void InitBonusPoint()
		{
			finalAppearance_ -= bonusAppearance_;
			finalTaste_ -= bonusTaste_;
			finalFlavor_ -= bonusFlavor_;
			sellPrice_ -= bonusSellPrice_;
			bonusAppearance_ = 0;
			bonusTaste_ = 0;
			bonusFlavor_ = 0;
			bonusPop_ = 0;
			bonusSellPrice_ = 0;
		}

		/// <summary>Halves every bonus (rounding down), taking the difference off the figures.</summary>
		public void ReduceBonusPoint()
		{
			int cut = bonusAppearance_ - bonusAppearance_ / 2;
			bonusAppearance_ -= cut;
			finalAppearance_ -= cut;
			cut = bonusTaste_ - bonusTaste_ / 2;
			bonusTaste_ -= cut;
			finalTaste_ -= cut;
			cut = bonusFlavor_ - bonusFlavor_ / 2;
			bonusFlavor_ -= cut;
			finalFlavor_ -= cut;
			cut = bonusSellPrice_ - bonusSellPrice_ / 2;
			bonusSellPrice_ -= cut;
			sellPrice_ -= cut;
			bonusPop_ = bonusPop_ / 2;
		}

		//--------------------------------------------------------------------------
		// Trend

		// 0 for 1 or less, 1 for 2 to 5, 2 for 6 or more: the bands the trend and the customers use.
		private static int Band(int value)
		{
			if (value <= 1)
			{
				return 0;
			}
			if (value < 6)
			{
				return 1;
			}
			return 2;
		}

		// Cold up to 9, warm from 13, normal between.
		private static int TemperatureBand(int temperature)
		{
			if (temperature <= 9)
			{
				return 0;
			}
			if (temperature >= 13)
			{
				return 2;
			}
			return 1;
		}

		/// <summary>
		/// How well this sweet fits a trend, 0 to 7: 2 for the same kind, 1 each for sweetness,
		/// texture and temperature in the same band, 1 for the theme colour, 1 when it has the
		/// fruit or chocolate the trend asks for.
		/// </summary>
		public int GetTrendBoost(Sweets trend)
		{
			if (trend == null)
			{
				return 0;
			}
			int boost = 0;
			if (okashiKind_ == trend.okashiKind_)
			{
				boost += 2;
			}
			if (Band(sweet_) == Band(trend.sweet_))
			{
				boost++;
			}
			if (Band(tex_) == Band(trend.tex_))
			{
				boost++;
			}
			if (TemperatureBand(temperature_) == TemperatureBand(trend.temperature_))
			{
				boost++;
			}
			if (imageColor_ == trend.imageColor_)
			{
				boost++;
			}
			if (fruit_ >= trend.fruit_ && chocolate_ >= trend.chocolate_)
			{
				boost++;
			}
			return boost;
		}

		// The fit with the trend of a month, 1 to 12.
		private int CulcMonthTrendBoost(int month)
		{
			Sweets trend = new Sweets();
			form.GameForm.SetTrendOkashi(month, trend);
			return GetTrendBoost(trend);
		}

		/// <summary>Fixes the trend boost of every month from the sweet as it is now.</summary>
		public void SetTrendBoostYear()
		{
			for (int month = 1; month <= 12; month++)
			{
				trendBoostYear_[month - 1] = CulcMonthTrendBoost(month);
			}
			trendYearSet_ = true;
		}

		private int GetMonthTrendBoost(int month)
		{
			if (!trendYearSet_)
			{
				return CulcMonthTrendBoost(month);
			}
			return trendBoostYear_[month - 1];
		}

		public int GetMonthTrendBoost_1() { return GetMonthTrendBoost(1); }
		public int GetMonthTrendBoost_2() { return GetMonthTrendBoost(2); }
		public int GetMonthTrendBoost_3() { return GetMonthTrendBoost(3); }
		public int GetMonthTrendBoost_4() { return GetMonthTrendBoost(4); }
		public int GetMonthTrendBoost_5() { return GetMonthTrendBoost(5); }
		public int GetMonthTrendBoost_6() { return GetMonthTrendBoost(6); }
		public int GetMonthTrendBoost_7() { return GetMonthTrendBoost(7); }
		public int GetMonthTrendBoost_8() { return GetMonthTrendBoost(8); }
		public int GetMonthTrendBoost_9() { return GetMonthTrendBoost(9); }
		public int GetMonthTrendBoost_10() { return GetMonthTrendBoost(10); }
		public int GetMonthTrendBoost_11() { return GetMonthTrendBoost(11); }
		public int GetMonthTrendBoost_12() { return GetMonthTrendBoost(12); }

		//--------------------------------------------------------------------------
		// Texts

		/// <summary>The texture word for a texture figure.</summary>
		public static string GetTexInfo(int tex)
		{
			switch (Band(tex))
			{
			case 0:
				return "やわらか";
			case 1:
				return "ふつう";
			}
			return "かため";
		}

		/// <summary>The sweetness word for a sweetness figure.</summary>
		public static string GetSweetInfo(int sweet)
		{
			switch (Band(sweet))
			{
			case 0:
				return "ひかえめ";
			case 1:
				return "ほどよい";
			}
			return "あまい";
		}

		//--------------------------------------------------------------------------
		// Drawing

		// A row of three 6 x 6 pips, as many filled as the band (plus one) of value.
		private static void DrawPips(Graphics g, int value, int x, int y, int r, int gr, int b)
		{
			int filled = Band(value) + 1;
			for (int i = 0; i < 3; i++)
			{
				if (i < filled)
				{
					g.SetColor(r, gr, b);
					g.FillRect(x + i * 8, y + 3, 6, 6);
				}
				g.SetColor(120, 120, 120);
				g.DrawRect(x + i * 8, y + 3, 6, 6);
			}
			g.SetColor(0, 0, 0);
		}

		public static void DrawSweetIcon(Graphics g, int sweet, int x, int y)
		{
			DrawPips(g, sweet, x, y, 255, 120, 160);
		}

		public static void DrawTexIcon(Graphics g, int tex, int x, int y)
		{
			DrawPips(g, tex, x, y, 200, 140, 60);
		}

		public void DrawImageColorSample(Graphics g, int x, int y)
		{
			Material.DrawColorSample(g, imageColor_, x, y);
		}

		/// <summary>
		/// The sweet on its dish, 48 wide and 40 high from (x, y): the dish, the main in its theme
		/// colour and one dot for each topping or sauce.
		/// </summary>
		public void DrawWithoutEffect(Graphics g, int x, int y)
		{
			g.SetColor(230, 230, 230);
			g.FillRect(x, y + 32, 48, 8);
			g.SetColor(150, 150, 150);
			g.DrawRect(x, y + 32, 48, 8);
			if (GetMainMaterialID() >= 0)
			{
				g.SetColor(Material.GetImageColor(imageColor_));
				g.FillRect(x + 8, y + 12, 32, 20);
				g.SetColor(100, 70, 40);
				g.DrawRect(x + 8, y + 12, 32, 20);
			}
			int dot = 0;
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				int id = MaterialId(haveMaterial_.ElementAt(i));
				int genre = Material.GetGenre(id);
				if (genre != Material.GENRE_DECO && genre != Material.GENRE_SAUCE)
				{
					continue;
				}
				Material material = new Material(id);
				g.SetColor(Material.GetImageColor(material.imageColor_));
				g.FillRect(x + 8 + (dot % 5) * 7, y + 4 + (dot / 5) * 6, 5, 5);
				dot++;
			}
			g.SetColor(0, 0, 0);
		}

		/// <summary>The sweet as the result screen shows it, with a frame while it holds combos.</summary>
		public void Draw(Graphics g)
		{
			int x = 96;
			int y = 24;
			DrawWithoutEffect(g, x, y);
			bool combo = false;
			for (int i = 0; i < haveCombo_.Length; i++)
			{
				if (haveCombo_[i] != 0)
				{
					combo = true;
				}
			}
			if (combo)
			{
				g.SetColor(255, 220, 0);
				g.DrawRect(x - 2, y - 2, 52, 44);
				g.SetColor(0, 0, 0);
			}
		}

		/// <summary>
		/// The left part of the shop's bottom panel: the sweet on its dish. Leaves a clip set;
		/// the caller clears it.
		/// </summary>
		public void DrawOkashiDetailInfo(Graphics g, int infoY)
		{
			g.SetClip(0, infoY, 98, 41);
			DrawWithoutEffect(g, 25, infoY);
		}

		//--------------------------------------------------------------------------
		// Save

		private static void WriteString(ByteArrayOutputStream os, string text)
		{
			if (text == null)
			{
				text = string.Empty;
			}
			StreamUtil.WriteInt(os, text.Length);
			for (int i = 0; i < text.Length; i++)
			{
				StreamUtil.WriteShort(os, (short)text[i]);
			}
		}

		private static string ReadString(ByteArrayInputStream ins)
		{
			int length = StreamUtil.ReadInt(ins);
			char[] chars = new char[length];
			for (int i = 0; i < length; i++)
			{
				chars[i] = (char)(ushort)StreamUtil.ReadShort(ins);
			}
			return new string(chars);
		}

		public void Serialize(ByteArrayOutputStream os)
		{
			WriteString(os, name_);
			StreamUtil.WriteInt(os, recipeId_);
			StreamUtil.WriteBoolean(os, recipeAvailable_);
			StreamUtil.WriteBoolean(os, sellingNow_);
			StreamUtil.WriteInt(os, okashi_);
			StreamUtil.WriteInt(os, okashiKind_);
			StreamUtil.WriteInt(os, sweet_);
			StreamUtil.WriteInt(os, tex_);
			StreamUtil.WriteInt(os, imageColor_);
			StreamUtil.WriteInt(os, temperature_);
			StreamUtil.WriteInt(os, fruit_);
			StreamUtil.WriteInt(os, chocolate_);
			StreamUtil.WriteInt(os, wayou_);
			StreamUtil.WriteInt(os, calory_);
			StreamUtil.WriteBoolean(os, calory_over);
			StreamUtil.WriteInt(os, appearance_);
			StreamUtil.WriteInt(os, taste_);
			StreamUtil.WriteInt(os, appearanceBoost_);
			StreamUtil.WriteInt(os, tasteBoost_);
			StreamUtil.WriteInt(os, finalAppearance_);
			StreamUtil.WriteInt(os, finalTaste_);
			StreamUtil.WriteInt(os, finalFlavor_);
			StreamUtil.WriteInt(os, sellPrice_);
			StreamUtil.WriteInt(os, foodCost_);
			StreamUtil.WriteInt(os, totalSellAmount_);
			StreamUtil.WriteInt(os, totalSellMoney_);
			StreamUtil.WriteInt(os, month_ela);
			StreamUtil.WriteInt(os, haveOrder_);
			StreamUtil.WriteInt(os, bonusAppearance_);
			StreamUtil.WriteInt(os, bonusTaste_);
			StreamUtil.WriteInt(os, bonusFlavor_);
			StreamUtil.WriteInt(os, bonusPop_);
			StreamUtil.WriteInt(os, bonusSellPrice_);
			StreamUtil.WriteInt(os, popChild_man_);
			StreamUtil.WriteInt(os, popChild_woman_);
			StreamUtil.WriteInt(os, popYoung_man_);
			StreamUtil.WriteInt(os, popYoung_woman_);
			StreamUtil.WriteInt(os, popElder_man_);
			StreamUtil.WriteInt(os, popElder_woman_);
			StreamUtil.WriteBoolean(os, friendSweets_);
			WriteString(os, friendName_);
			WriteString(os, friendShopName_);
			StreamUtil.WriteInt(os, haveCombo_.Length);
			for (int i = 0; i < haveCombo_.Length; i++)
			{
				StreamUtil.WriteInt(os, haveCombo_[i]);
			}
			StreamUtil.WriteInt(os, haveMaterial_.Size());
			for (int i = 0; i < haveMaterial_.Size(); i++)
			{
				StreamUtil.WriteInt(os, MaterialId(haveMaterial_.ElementAt(i)));
			}
			for (int i = 0; i < 12; i++)
			{
				StreamUtil.WriteInt(os, trendBoostYear_[i]);
			}
			StreamUtil.WriteBoolean(os, trendYearSet_);
			StreamUtil.WriteInt(os, nameTopping_);
		}

		public void Deserialize(ByteArrayInputStream ins)
		{
			name_ = ReadString(ins);
			recipeId_ = StreamUtil.ReadInt(ins);
			recipeAvailable_ = StreamUtil.ReadBoolean(ins);
			sellingNow_ = StreamUtil.ReadBoolean(ins);
			okashi_ = StreamUtil.ReadInt(ins);
			okashiKind_ = StreamUtil.ReadInt(ins);
			sweet_ = StreamUtil.ReadInt(ins);
			tex_ = StreamUtil.ReadInt(ins);
			imageColor_ = StreamUtil.ReadInt(ins);
			temperature_ = StreamUtil.ReadInt(ins);
			fruit_ = StreamUtil.ReadInt(ins);
			chocolate_ = StreamUtil.ReadInt(ins);
			wayou_ = StreamUtil.ReadInt(ins);
			calory_ = StreamUtil.ReadInt(ins);
			calory_over = StreamUtil.ReadBoolean(ins);
			appearance_ = StreamUtil.ReadInt(ins);
			taste_ = StreamUtil.ReadInt(ins);
			appearanceBoost_ = StreamUtil.ReadInt(ins);
			tasteBoost_ = StreamUtil.ReadInt(ins);
			finalAppearance_ = StreamUtil.ReadInt(ins);
			finalTaste_ = StreamUtil.ReadInt(ins);
			finalFlavor_ = StreamUtil.ReadInt(ins);
			sellPrice_ = StreamUtil.ReadInt(ins);
			foodCost_ = StreamUtil.ReadInt(ins);
			totalSellAmount_ = StreamUtil.ReadInt(ins);
			totalSellMoney_ = StreamUtil.ReadInt(ins);
			month_ela = StreamUtil.ReadInt(ins);
			haveOrder_ = StreamUtil.ReadInt(ins);
			bonusAppearance_ = StreamUtil.ReadInt(ins);
			bonusTaste_ = StreamUtil.ReadInt(ins);
			bonusFlavor_ = StreamUtil.ReadInt(ins);
			bonusPop_ = StreamUtil.ReadInt(ins);
			bonusSellPrice_ = StreamUtil.ReadInt(ins);
			popChild_man_ = StreamUtil.ReadInt(ins);
			popChild_woman_ = StreamUtil.ReadInt(ins);
			popYoung_man_ = StreamUtil.ReadInt(ins);
			popYoung_woman_ = StreamUtil.ReadInt(ins);
			popElder_man_ = StreamUtil.ReadInt(ins);
			popElder_woman_ = StreamUtil.ReadInt(ins);
			friendSweets_ = StreamUtil.ReadBoolean(ins);
			friendName_ = ReadString(ins);
			friendShopName_ = ReadString(ins);
			int combos = StreamUtil.ReadInt(ins);
			haveCombo_ = new int[COMBO_MAX > combos ? COMBO_MAX : combos];
			for (int i = 0; i < combos; i++)
			{
				haveCombo_[i] = StreamUtil.ReadInt(ins);
			}
			int materials = StreamUtil.ReadInt(ins);
			haveMaterial_ = new Vector();
			for (int i = 0; i < materials; i++)
			{
				haveMaterial_.AddElement(StreamUtil.ReadInt(ins));
			}
			for (int i = 0; i < 12; i++)
			{
				trendBoostYear_[i] = StreamUtil.ReadInt(ins);
			}
			trendYearSet_ = StreamUtil.ReadBoolean(ins);
			nameTopping_ = StreamUtil.ReadInt(ins);
		}
	}
}
