namespace data
{
	/// <summary>Values shared by the drawing code: the flip modes Graphics.SetFlipMode takes.</summary>
	public class GlobalStatic
	{
		public const int FLIP_NO = 0;
		public const int FLIP_LEFT_RIGHT = 1;
	}
}
