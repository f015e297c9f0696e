namespace data
{
	/// <summary>A map chip: seb_ is its sprite in resChip_ (100 or more: no sprite).</summary>
	public class ChipModel
	{
		public int seb_;
	}
}
