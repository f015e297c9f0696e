using data;
using main;

namespace form
{
	// Ingredient levels (one byte an ingredient in the system data, SYSSAVEB_MATERIAL_LV) and what
	// they bring to the sweets made with them. The rule is made for this build, after the news
	// 満足メダルの使い道: each level adds one to the appearance, taste and flavour of every sweet
	// with that ingredient, those made before (AddMaterialLvToSweets) and after (MakingForm.Make).
	public partial class GameForm : MyFormBase
	{
		public static int GetMaterialLv(int id)
		{
			sbyte[] lv = apdat_.sys_.bins[AppData.SYSSAVEB_MATERIAL_LV];
			return lv != null && id >= 0 && id < lv.Length ? lv[id] : 0;
		}

		/// <summary>The recipes and the sweets on the shelves made with ingredient id gain add levels of it.</summary>
		public static void AddMaterialLvToSweets(int id, int add)
		{
			for (int i = 0; i < allRecipe_.Size(); i++)
			{
				AddMaterialLv((Sweets)allRecipe_.ElementAt(i), id, add);
			}
			for (int i = 0; i < shelf_.Size(); i++)
			{
				AddMaterialLv(((Shelf)shelf_.ElementAt(i)).goods_, id, add);
			}
		}

		static void AddMaterialLv(Sweets s, int id, int add)
		{
			for (int i = 0; s != null && i < s.haveMaterial_.Size(); i++)
			{
				if ((int)s.haveMaterial_.ElementAt(i) == id)
				{
					s.finalAppearance_ += add;
					s.finalTaste_ += add;
					s.finalFlavor_ += add;
				}
			}
		}
	}
}
