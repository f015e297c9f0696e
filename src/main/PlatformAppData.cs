namespace main
{
	/// <summary>
	/// The platform's share of the game data. This build runs on one platform, whose data AppData
	/// holds itself, so nothing is added here.
	/// </summary>
	public class PlatformAppData
	{
	}
}
