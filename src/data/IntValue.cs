namespace data
{
	/// <summary>
	/// Slots of save_.ints that hold today's real date (AppData.SAVEI_NOW_LOGIN_YEAR, _MONTH and
	/// _DAY, written by AppData.SetTodayWeek).
	/// </summary>
	public enum IntValue
	{
		Date_Year = 172,
		Date_Month = 173,
		Date_Day = 174,
	}
}
