using java.io;
using kairo.unity.io;
using kairo.unity.ui;

namespace data
{
	/// <summary>
	/// A sweet made from a dough. It rides the conveyor to the right until it reaches the stock
	/// tray, where it becomes available_ and gets the next basket number (kagoNo_): baskets are
	/// numbered 0 up without gaps, four to a row.
	/// </summary>
	public class TempOkashi
	{
		/// <summary>x where the conveyor ends and the tray begins.</summary>
		public const int CONVEYOR_END_X = 200;
		/// <summary>Pixels moved each frame on the conveyor.</summary>
		public const int CONVEYOR_SPEED = 2;
		/// <summary>The tray holds at most this many; a sweet arriving at a full tray is dropped.</summary>
		public const int STOCK_MAX = 99;

		public int x_;
		public int y_;
		public int okashiKind_;
		public bool rare_;
		public bool available_;
		public int kagoNo_;
		public int frame_;
		public bool eraseMyself_;

		public TempOkashi(int x, int y, int okashiKind, bool rare)
		{
			x_ = x;
			y_ = y;
			okashiKind_ = okashiKind;
			rare_ = rare;
			available_ = false;
			kagoNo_ = -1;
			frame_ = 0;
			eraseMyself_ = false;
		}

		// Tray position of a basket: rows of four from y 109 upwards, 6 px apart.
		private void SetTrayPosition()
		{
			x_ = 206 + (kagoNo_ % 4) * 7;
			y_ = 103 - (kagoNo_ / 4) * 6;
		}

		public void Update()
		{
			if (available_ || eraseMyself_)
			{
				return;
			}
			frame_ = (frame_ + 1) % 4;
			x_ += CONVEYOR_SPEED;
			if (x_ < CONVEYOR_END_X)
			{
				return;
			}
			int stocked = form.GameForm.GetAvailableOkashi();
			if (stocked >= STOCK_MAX)
			{
				eraseMyself_ = true;
				return;
			}
			kagoNo_ = stocked;
			available_ = true;
			frame_ = 0;
			SetTrayPosition();
		}

		/// <summary>The basket numbers above a removed one move down by one.</summary>
		public void SubKagoNo()
		{
			if (kagoNo_ > 0)
			{
				kagoNo_--;
			}
			if (available_)
			{
				SetTrayPosition();
			}
		}

		/// <summary>A 6 x 5 sweet at (x, y) in the colour of its kind; a rare one has a gold rim.</summary>
		public void Draw(Graphics g, int x, int y, int frame)
		{
			switch (okashiKind_ % 6)
			{
			case 0: g.SetColor(255, 240, 240); break;
			case 1: g.SetColor(250, 220, 120); break;
			case 2: g.SetColor(210, 150, 80); break;
			case 3: g.SetColor(150, 200, 120); break;
			case 4: g.SetColor(120, 70, 40); break;
			default: g.SetColor(180, 220, 255); break;
			}
			int bob = (frame % 2 == 1) ? 1 : 0;
			g.FillRect(x, y - bob, 6, 5);
			if (rare_)
			{
				g.SetColor(255, 210, 0);
			}
			else
			{
				g.SetColor(100, 100, 100);
			}
			g.DrawRect(x, y - bob, 6, 5);
			g.SetColor(0, 0, 0);
		}

		public void Serialize(ByteArrayOutputStream os)
		{
			StreamUtil.WriteInt(os, x_);
			StreamUtil.WriteInt(os, y_);
			StreamUtil.WriteInt(os, okashiKind_);
			StreamUtil.WriteBoolean(os, rare_);
			StreamUtil.WriteBoolean(os, available_);
			StreamUtil.WriteInt(os, kagoNo_);
			StreamUtil.WriteInt(os, frame_);
		}

		public void Deserialize(ByteArrayInputStream ins)
		{
			x_ = StreamUtil.ReadInt(ins);
			y_ = StreamUtil.ReadInt(ins);
			okashiKind_ = StreamUtil.ReadInt(ins);
			rare_ = StreamUtil.ReadBoolean(ins);
			available_ = StreamUtil.ReadBoolean(ins);
			kagoNo_ = StreamUtil.ReadInt(ins);
			frame_ = StreamUtil.ReadInt(ins);
			eraseMyself_ = false;
		}
	}
}
