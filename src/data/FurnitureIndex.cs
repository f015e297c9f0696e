namespace data
{
	/// <summary>
	/// Sprites of resFurniture_ for the inside of a shop. WorkTable and Cooler are the table top
	/// and the table legs the shop view draws (sprites 1 and 11); the others fill the numbers the
	/// interior parts leave free.
	/// </summary>
	public enum FurnitureIndex
	{
		Ribbon = 0,
		WorkTable = 1,
		Cash = 2,
		PackTable = 3,
		Dispenser = 4,
		Cooler = 11,
		Pack = 13,
		Coolerbox = 14,
	}
}
