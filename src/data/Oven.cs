using kairo.unity.ui;

namespace data
{
	/// <summary>
	/// An oven of the kitchen: it bakes in turns of BAKE_FRAMES frames, its window glowing brighter
	/// as a turn ends. At the end of a turn it takes the front dough of the stock and puts a sweet
	/// of a shelf's kind on the conveyor, rare when the dough was, while the conveyor and its tray
	/// carry less of that kind than the shelf holds when full.
	/// </summary>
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
			if (bakeTime_ != 0)
			{
				return;
			}
			int kind = NeededKind();
			if (kind == -1)
			{
				return;
			}
			Dough dough = form.GameForm.RemoveDough();
			if (dough != null)
			{
				form.GameForm.AddOkashiConveyor(x_ + 22, y_ + 6, kind, dough.rare_);
			}
		}

		// The kind of the first shelf on show whose fill the conveyor lacks; -1 for none.
		private static int NeededKind()
		{
			for (int i = 0; i < form.GameForm.shelf_.Size(); i++)
			{
				Shelf s = (Shelf)form.GameForm.shelf_.ElementAt(i);
				if (s.available_ && s.goods_.haveMaterial_.Size() > 0
				    && s.maxAmountsOfGoods_ > form.GameForm.GetExistOkashiKindAmount(s.goods_.okashiKind_))
				{
					return s.goods_.okashiKind_;
				}
			}
			return -1;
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
