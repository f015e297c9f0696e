namespace form
{
	// The production area after a making: the experience it gains, shown in its window.
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Back in the shop after a making: the production area in use takes the experience the
		/// making left (SubForm.productUpExpRest_*), and its window shows what was gained with the
		/// level and quality it reaches. Its first level finds the next area: it may be chosen from
		/// now on, and CheckNewProduction greets its owner. Nothing shows when nothing was made.
		/// </summary>
		public void ShowProductionExp()
		{
			if (SubForm.productUpExpRest_App == 0 && SubForm.productUpExpRest_Tas == 0 && SubForm.productUpExpRest_Fla == 0)
			{
				return;
			}
			// The window keeps the level and quality from before the gain.
			Push(SubForm.MakeProductionGetExpWindow());
			int place = SubForm.nowProExpId_;
			productionNeedExpVolume_[place] += SubForm.productUpExpRest_App;
			productionNeedExpTaste_[place] += SubForm.productUpExpRest_Tas;
			productionNeedExpFlavor_[place] += SubForm.productUpExpRest_Fla;
			if (CheckProductionLevelUp(place))
			{
				SetProductionAvail(place + 1);
				newProductionMessage_ = place + 1;
			}
			SubForm.nowQuality_ = GetProductionQuality(place);
			SubForm.productionLvUpDone_ = productionLv_[place] + 1 != SubForm.beforeProductionLv_;
			if (SubForm.productionLvUpDone_)
			{
				SubForm.productionLvUpSpecialHanabi_ = 16;
			}
			// All of it is given: the window shows the sums, and nothing is left for the next time.
			SubForm.productUpExpRest_App_TempSum = SubForm.productUpExpRest_App;
			SubForm.productUpExpRest_Tas_TempSum = SubForm.productUpExpRest_Tas;
			SubForm.productUpExpRest_Fla_TempSum = SubForm.productUpExpRest_Fla;
			SubForm.productUpExpRest_App = 0;
			SubForm.productUpExpRest_Tas = 0;
			SubForm.productUpExpRest_Fla = 0;
		}
	}
}
