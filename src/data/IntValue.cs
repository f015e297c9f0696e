namespace data
{
	/// <summary>Slots of save_.ints that hold the date (AppData.SAVEI_YEAR, SAVEI_MONTH and the slot after them).</summary>
	public enum IntValue
	{
		Date_Year = 1,
		Date_Month = 2,
		Date_Day = 3,
	}
}
