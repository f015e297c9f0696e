// Shop screen: what a making brings beside its recipe, the news of a first jelly, wagashi or odd
// chocolate cake, and a main recipe found.
using data;
using main;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		// The mains whose first sweet makes the news: the June ingredient (CheckActEvent's
		// "ゼリー系のお菓子"), the wagashi and the odd chocolate cake (their kind items, 61 and 62,
		// carry the news' flag numbers).
		const int MAIN_JELLY = 2;
		const int MAIN_WAGASHI = 53;
		const int MAIN_ODD_CHOCOLATE = 54;

		/// <summary>
		/// A sweet is made: its first jelly, wagashi or odd chocolate cake brings the news a little
		/// later (delay_time_list; the wagashi's and the cake's news set their own flag, FLAG_JELLY
		/// keeps the jelly's to once). The sweet may also find a main recipe the shop has not found:
		/// the code states no rule, so this build's is invented, a sweet of that main's kind in its
		/// theme colour. The recipe is announced at the next 13:00 (UpdateDiscoverNewRecipe) and the
		/// patissiers' association sends two premium tickets at the next hour (CheckEvolveGetTicket_1).
		/// </summary>
		public static void CheckMadeSweets(Sweets made)
		{
			int main = made.GetMainMaterialID();
			if (main == MAIN_JELLY && !flag_list[FLAG_JELLY])
			{
				flag_list[FLAG_JELLY] = true;
				delay_time_list[DELAY_JELLY] = 100;
			}
			if (main == MAIN_WAGASHI && !flag_list[FLAG_MAKE_KAIRO])
			{
				delay_time_list[DELAY_MAKE_KAIRO] = 100;
			}
			if (main == MAIN_ODD_CHOCOLATE && !flag_list[FLAG_MAKE_WAIRO])
			{
				delay_time_list[DELAY_MAKE_WAIRO] = 100;
			}
			for (int id = 0; id < Material.MATERIAL_MAX; id++)
			{
				Material m = (Material)materialAll_.ElementAt(id);
				if (m.genre_ == Material.GENRE_MAIN && id != MAIN_JELLY && !availList_[id] && newRecipeDiscover[id] == 0
					&& m.okashiKind_ == made.okashiKind_ && m.imageColor_ == made.imageColor_)
				{
					newRecipeDiscover[id] = 2;
					apdat_.save_.ints[AppData.SAVEI_EVOLVE_GET_TICKET] = 2;
					return;
				}
			}
		}
	}
}
