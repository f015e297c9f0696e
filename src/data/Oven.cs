using kairo.unity.ui;

namespace data
{
	/// <summary>An oven of the kitchen: it bakes in turns of BAKE_FRAMES frames, its window glowing brighter as a turn ends.</summary>
	public class Oven
	{
		public const int BAKE_FRAMES = 60;

		public int x_;
		public int y_;
		public int bakeTime_;

		public Oven(int x, int y)
		{
			x_ = x;
			y_ = y;
			bakeTime_ = 0;
		}

		public void Update()
		{
			bakeTime_ = (bakeTime_ + 1) % BAKE_FRAMES;
		}

		public void Draw(Graphics g)
		{
			g.SetColor(90, 90, 100);
			g.FillRect(x_, y_, 20, 16);
			g.SetColor(120 + bakeTime_ * 2, 60 + bakeTime_, 30);
			g.FillRect(x_ + 3, y_ + 4, 14, 8);
			g.SetColor(0, 0, 0);
			g.DrawRect(x_, y_, 20, 16);
		}
	}
}
