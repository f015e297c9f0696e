//		お菓子創作画面: how well the sweet made goes down with each kind of customer (人気).

namespace form
{
	public partial class MakingForm : MyFormBase
	{
		/// <summary>
		/// The sweet's popularity with the six kinds of customer (the 人気 panel of its window and
		/// the shop's popularity): what its ingredients bring (PopOf), added up and held to 0..99.
		/// </summary>
		static void SetPopFromMaterials(data.Sweets sweets, data.Material[] parts)
		{
			int[] pop = new int[6];
			foreach (data.Material m in parts)
			{
				if (m == null)
				{
					continue;
				}
				int[] add = PopOf(m);
				for (int i = 0; i < pop.Length; i++)
				{
					pop[i] += add[i];
				}
			}
			sweets.popChild_man_ = main.AppData.Clamp(pop[0], 0, 99);
			sweets.popChild_woman_ = main.AppData.Clamp(pop[1], 0, 99);
			sweets.popYoung_man_ = main.AppData.Clamp(pop[2], 0, 99);
			sweets.popYoung_woman_ = main.AppData.Clamp(pop[3], 0, 99);
			sweets.popElder_man_ = main.AppData.Clamp(pop[4], 0, 99);
			sweets.popElder_woman_ = main.AppData.Clamp(pop[5], 0, 99);
		}

		/// <summary>
		/// What one ingredient brings to each kind of customer: child man, child woman, young man,
		/// young woman, elder man, elder woman. A plain rule made for this build: a tenth of its
		/// price for everyone; children like it sweet and fruity, the young chocolate and cream,
		/// elders the Japanese kind; men a little more chocolate, women fruit and cream.
		/// </summary>
		static int[] PopOf(data.Material m)
		{
			int all = m.price_ / 10;
			int child = all + m.sweet_ * 3 + m.fruit_ * 4;
			int young = all + m.chocolate_ * 5 + m.cream_ * 4;
			int elder = all + m.wayou_ * 6 + (m.sweet_ < 2 ? 3 : 0);
			int man = m.chocolate_ * 3;
			int woman = (m.fruit_ + m.cream_) * 3;
			return new int[] { child + man, child + woman, young + man, young + woman, elder + man, elder + woman };
		}
	}
}
