using java.io;
using kairo.unity.io;
using kairo.unity.ui;

namespace data
{
	/// <summary>
	/// A dough waiting in the stock of nine places (ResetDough lays them out: 0 is the front).
	/// A dough sits at nowPos_ and walks one place at a time towards endPos_; when the front
	/// dough is taken, every endPos_ moves one forward. A rare dough makes a rare sweet; a
	/// flashing one glows now and then.
	/// </summary>
	public class Dough
	{
		public const int PLACE_MAX = 9;

		// The nine places, front first, as ResetDough sets them.
		private static readonly int[] PLACE_X_ = { 43, 34, 25, 25, 34, 43, 43, 34, 25 };
		private static readonly int[] PLACE_Y_ = { 66, 66, 66, 62, 62, 62, 58, 58, 58 };

		/// <summary>Frames between two glows of a flashing dough.</summary>
		public const int FLASH_INTERVAL = 30;
		/// <summary>Length of one glow (the effect draws frames 9 down to 1).</summary>
		public const int FLASH_TIME = 9;

		public int x_;
		public int y_;
		public int nowPos_;
		public int endPos_;
		public bool rare_;
		public bool superRare_;
		public bool flash_;
		public int frashEffectTime_;
		private int flashWait_;

		public Dough(int x, int y, int pos) : this(x, y, pos, pos, false, false, false)
		{
		}

		public Dough(int x, int y, int pos, int endPos, bool rare) : this(x, y, pos, endPos, rare, false, false)
		{
		}

		public Dough(int x, int y, int pos, int endPos, bool rare, bool superRare, bool flash)
		{
			x_ = x;
			y_ = y;
			nowPos_ = pos;
			endPos_ = endPos;
			rare_ = rare || superRare;
			superRare_ = superRare;
			flash_ = flash;
			frashEffectTime_ = flash ? FLASH_TIME : 0;
			flashWait_ = 0;
		}

		private static int Clamp(int pos)
		{
			if (pos < 0)
			{
				return 0;
			}
			if (pos >= PLACE_MAX)
			{
				return PLACE_MAX - 1;
			}
			return pos;
		}

		/// <summary>One frame: a pixel towards the next place, and the glow.</summary>
		public void Update()
		{
			if (endPos_ < 0)
			{
				endPos_ = 0;
			}
			if (nowPos_ != endPos_)
			{
				int next = Clamp(nowPos_ > endPos_ ? nowPos_ - 1 : nowPos_ + 1);
				int tx = PLACE_X_[next];
				int ty = PLACE_Y_[next];
				if (x_ < tx) x_++;
				else if (x_ > tx) x_--;
				if (y_ < ty) y_++;
				else if (y_ > ty) y_--;
				if (x_ == tx && y_ == ty)
				{
					nowPos_ = next;
				}
			}
			if (frashEffectTime_ > 0)
			{
				frashEffectTime_--;
			}
			else if (flash_)
			{
				flashWait_++;
				if (flashWait_ >= FLASH_INTERVAL)
				{
					flashWait_ = 0;
					frashEffectTime_ = FLASH_TIME;
				}
			}
		}

		/// <summary>An 8 x 5 dough at (x, y): white, yellow when rare, orange when super rare.</summary>
		public void Draw(Graphics g, int x, int y)
		{
			if (superRare_)
			{
				g.SetColor(255, 170, 60);
			}
			else if (rare_)
			{
				g.SetColor(255, 240, 120);
			}
			else
			{
				g.SetColor(250, 245, 235);
			}
			g.FillRect(x, y, 8, 5);
			g.SetColor(160, 140, 120);
			g.DrawRect(x, y, 8, 5);
			g.SetColor(0, 0, 0);
		}

		public void Serialize(ByteArrayOutputStream os)
		{
			StreamUtil.WriteInt(os, x_);
			StreamUtil.WriteInt(os, y_);
			StreamUtil.WriteInt(os, nowPos_);
			StreamUtil.WriteInt(os, endPos_);
			StreamUtil.WriteBoolean(os, rare_);
			StreamUtil.WriteBoolean(os, superRare_);
			StreamUtil.WriteBoolean(os, flash_);
			StreamUtil.WriteInt(os, frashEffectTime_);
		}

		public void Deserialize(ByteArrayInputStream ins)
		{
			x_ = StreamUtil.ReadInt(ins);
			y_ = StreamUtil.ReadInt(ins);
			nowPos_ = StreamUtil.ReadInt(ins);
			endPos_ = StreamUtil.ReadInt(ins);
			rare_ = StreamUtil.ReadBoolean(ins);
			superRare_ = StreamUtil.ReadBoolean(ins);
			flash_ = StreamUtil.ReadBoolean(ins);
			frashEffectTime_ = StreamUtil.ReadInt(ins);
			flashWait_ = 0;
		}
	}
}
