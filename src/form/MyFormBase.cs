//		The game's own base form: the framework's form plus the helpers every screen and window of
//		the game uses (text lookup, soft labels, pushing windows).

using kairo.unity.form;
using kairo.unity.ui;

namespace form
{
	public class MyFormBase : Form
	{
		//	Slide offset of the command window; counted down to 0 by the shop screen.
		public static int command_off_y;

		public Canvas canvas_;
		public FormManager formMan_;
		public surface.GameView view_;
		public IApplication app_;

		public MyFormBase() : this(0)
		{
		}

		public MyFormBase(int id) : base(id)
		{
			canvas_ = Canvas.GetInstance();
			formMan_ = FormManager.GetInstance();
			view_ = surface.GameView.GetInstance();
			app_ = IApplication.GetCurrentApp();
		}

		/**
		 * 表示言語が日本語か
		 */
		public static bool Jp()
		{
			// Japanese is the language the game's text is written in, and the one shown.
			return true;
		}

		/**
		 * 表示言語のテキスト
		 */
		public static string LT(string text)
		{
			// The shown language is the one the text is written in: it comes back unchanged.
			return text;
		}

		/**
		 * 表示言語のテキスト、<0> <1> … をタブ区切りの arg の各部分に置き換える
		 */
		public static string LT(string text, object arg)
		{
			string result = LT(text);
			string[] args = ("" + arg).Split('\t');
			for (int i = 0; i < args.Length; i++)
			{
				result = result.Replace("<" + i + ">", args[i]);
			}
			return result;
		}

		/**
		 * 表示言語の書式 ("size,dx,dy")
		 */
		public static TextFormat LF(string format)
		{
			return TextFormat.Create(format);
		}

		/**
		 * 現在のフォームの上にフォームを積む
		 */
		public bool Push(FormBase form)
		{
			return formMan_.Push(this, form);
		}

		public void SetSoftLabel(string left, string right, string subLeft, string subRight)
		{
			// The code passes null for the second pair; the stand-in screen shows one label a key.
			SetSoftLabel(left, right);
		}

		/**
		 * お菓子の情報ウィンドウのコンボのページ数を数える
		 */
		public static void CheckComboPageAmount(data.Sweets sweets)
		{
			// One page a combo the sweets has.
			int pages = 0;
			for (int i = 0; i < sweets.haveCombo_.Length; i++)
			{
				if (sweets.haveCombo_[i] != 0)
				{
					pages++;
				}
			}
			SubForm.comboPageAmount_ = pages;
		}

		/**
		 * 画面を黒く塗る
		 */
		public void DrawScreenBlack(Graphics g)
		{
			int originX = g.GetOriginX();
			int originY = g.GetOriginY();
			g.SetOrigin(0f, 0f);
			g.SetColor(0, 0, 0);
			g.FillRect(0f, 0f, (float)view_.GetGameWidth(), (float)view_.GetGameHeight());
			g.SetOrigin((float)originX, (float)originY);
		}

		/**
		 * 窓枠を描画し、中の領域を返す
		 * @return	{窓のx, y, 幅, 高さ, 中の上端, 中の右端, 中の下端, 中の左端}
		 */
		internal virtual int[] DrawWindow(Graphics g, int width, int height, string title, int sideSpace, int topSpace, int bottomSpace, int flag, int page, int pageMax)
		{
			// AppData draws the frame centred on (120, 120), its title in an 18 px strip at the top.
			main.AppData apdat = main.AppData.GetInstance();
			apdat.DrawWindow(g, width, height, 0, title);
			int x = 120 - width / 2;
			int y = 120 - height / 2;
			int[] area = { x, y, width, height, y + 18 + topSpace, x + width - sideSpace, y + height - bottomSpace, x + sideSpace };
			// A flag other than 0 asks for the inner box.
			if (flag != 0)
			{
				apdat.DrawBox(g, area[7], area[4], area[5], area[6]);
			}
			if (pageMax > 1)
			{
				g.SetColor(30, 30, 30);
				g.DrawString((page + 1) + "/" + pageMax, (float)(area[5] - 4), (float)(y + 3), 4);
			}
			return area;
		}

		internal int[] DrawWindow(Graphics g, int width, int height, string title, int sideSpace, int topSpace, int bottomSpace, int flag, int page)
		{
			return DrawWindow(g, width, height, title, sideSpace, topSpace, bottomSpace, flag, page, 0);
		}
	}
}
