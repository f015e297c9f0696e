using main;

namespace form
{
	// The clear points of the ending (job 35). The code states no rule; this one is made for this
	// build, plain, from what the game keeps over the years: the money and medals held at the end,
	// and each year's shop award rank (allAwardResult_: 1 to 100, 1000 for no entry, 0 for a year
	// with no award yet).
	public partial class GameForm : MyFormBase
	{
		/// <summary>One point a full 1,000 of money held, one a satisfaction medal, and (101 - rank) x 10
		/// for each year the shop was ranked at the award (1,000 for a first place).</summary>
		public static long CulcClearPoint()
		{
			long point = System.Math.Max(0L, apdat_.GetNowMoney()) / 1000 + apdat_.GetMedal();
			for (int i = 0; i < apdat_.allAwardResult_.Length; i++)
			{
				int rank = apdat_.allAwardResult_[i];
				if (rank >= 1 && rank <= 100)
				{
					point += (101 - rank) * 10;
				}
			}
			return point;
		}
	}
}
