namespace data
{
	/// <summary>The map AppData.map_ holds; the shop screen draws no map chips, so it holds nothing.</summary>
	public class Map
	{
	}
}
