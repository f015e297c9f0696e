namespace data
{
	/// <summary>
	/// The interior groups AppData.GetListAvailInterior knows: roof, eaves, entrance, flower bed,
	/// pillar, shutter, table and shop inside.
	/// </summary>
	public enum PreIndex
	{
		Interior = 78,
		Interior2 = 79,
		Interior3 = 80,
		Interior4 = 81,
		Interior5 = 84,
		Interior6 = 85,
		Interior7 = 86,
		Interior8 = 87,
	}
}
