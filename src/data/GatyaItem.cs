using main;

namespace data
{
	/// <summary>Interiors won from the lottery and the like.</summary>
	public class GatyaItem
	{
		/// <summary>True when interior id of the kind (AppData.INTERIOR_KIND_*) is already unlocked.</summary>
		public static bool CheckHaveInterior(int kind, int id)
		{
			bool[] avail = null;
			switch (kind)
			{
			case 0: avail = AppData.interiorAvailYane_; break;
			case 1: avail = AppData.interiorAvailHisashi_; break;
			case 2: avail = AppData.interiorAvailHashira_; break;
			case 3: avail = AppData.interiorAvailGenkan_; break;
			case 4: avail = AppData.interiorAvailInnerShop_; break;
			case 5: avail = AppData.interiorAvailKadan_; break;
			case 6: avail = AppData.interiorAvailTable_; break;
			case 7: avail = AppData.interiorAvailShutter_; break;
			}
			if (avail == null || id < 0 || id >= avail.Length)
			{
				return false;
			}
			return avail[id];
		}
	}
}
