namespace data
{
	/// <summary>Sprites of resCom_ for the walls and the shelf bases of a shop seen from inside.</summary>
	public enum ComIndex
	{
		BackWall = 0,
		SideWallLeft = 1,
		Base = 2,
	}
}
