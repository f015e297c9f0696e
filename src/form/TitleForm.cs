//		タイトル画面: はじめから / つづきから

using kairo.unity.ui;
using kairo.unity.ui.input;
using main;

namespace form
{
	public class TitleForm : MyFormBase
	{
		//	タッチ値: メニュー項目の選択
		private const int TOUCH_MENU = 0x100000;

		/// <summary>
		/// These two values index MENU_NAMES and are also the values select_ takes; with no save,
		/// only index 0 is drawn or selectable.
		/// </summary>
		private const int MENU_NEW = 0;
		private const int MENU_CONTINUE = 1;
		private static readonly string[] MENU_NAMES = { "はじめから", "つづきから" };

		/// <summary>
		/// Item i has its text centred at x MENU_X + MENU_W / 2 = 120, at y MENU_Y + MENU_STEP * i,
		/// so つづきから sits at y 270.
		/// </summary>
		private const int MENU_X = 60;
		private const int MENU_Y = 240;
		private const int MENU_W = 120;
		private const int MENU_STEP = 30;

		//	ロード中に読んでいた区画 (失敗した時に表示)
		private static int errorId_;

		private AppData apdat_;
		private int select_;
		private bool haveSave_;
		private bool loadFailed_;

		public TitleForm() : base(AppData.FORMID_TITLE)
		{
		}

		/**
		 * ロード中の区画番号を記録する
		 */
		public static void SetErrorId(int id)
		{
			errorId_ = id;
		}

		public override bool Resume()
		{
			base.Resume();
			apdat_ = AppData.GetInstance();
			// The cursor starts on つづきから only when the system-save flag is exactly 1.
			haveSave_ = apdat_.sys_.ints[AppData.SYSSAVEI_SAVE_EXIST] == 1;
			select_ = haveSave_ ? MENU_CONTINUE : MENU_NEW;
			return true;
		}

		public override bool Update()
		{
			int items = haveSave_ ? 2 : 1;
			if (canvas_.CheckKeyRepeat(Key.UP))
			{
				// Adding items - 1 before the modulo wraps upward without going negative: with two
				// items, 0 becomes 1, and with one item select_ stays 0.
				select_ = (select_ + items - 1) % items;
			}
			if (canvas_.CheckKeyRepeat(Key.DOWN))
			{
				select_ = (select_ + 1) % items;
			}
			if (!canvas_.CheckKeyPulse(Key.SELECT))
			{
				return true;
			}
			if (select_ == MENU_CONTINUE)
			{
				return Continue();
			}
			return NewGame();
		}

		private bool NewGame()
		{
			apdat_.InitializeData();
			apdat_.InitNewGame();
			// This clears the error lines a failed load left on the title screen.
			loadFailed_ = false;
			return formMan_.ChangeCurrentForm(apdat_.frmGame_, true);
		}

		private bool Continue()
		{
			// LoadGame starts from the new-game state; on failure the section it was reading stays
			// in errorId_.
			if (!apdat_.LoadGame())
			{
				loadFailed_ = true;
				// Returning true keeps this form running, so Draw shows the error lines.
				return true;
			}
			loadFailed_ = false;
			return formMan_.ChangeCurrentForm(apdat_.frmGame_, true);
		}

		public override void SetTouchValue(int type, int value)
		{
			if (type == TOUCH_MENU)
			{
				select_ = value;
				return;
			}
			base.SetTouchValue(type, value);
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			g.SetColor(0, 0, 0);
			g.FillRect(0f, 0f, (float)view_.GetGameWidth(), (float)view_.GetGameHeight());
			int items = haveSave_ ? 2 : 1;
			for (int i = 0; i < items; i++)
			{
				int y = MENU_Y + MENU_STEP * i;
				if (i == select_)
				{
					g.SetColor(159, 189, 255);
					// The highlight bar starts 2 px above the text row and is 16 px high.
					g.FillRect((float)MENU_X, (float)(y - 2), (float)MENU_W, 16f);
				}
				g.SetColor(255, 255, 255);
				g.DrawString(MENU_NAMES[i], (float)(MENU_X + MENU_W / 2), (float)y, 2);
				// The touch area is taller than the highlight, and its value ORs the index into
				// TOUCH_MENU, giving 0x100001 for つづきから.
				surface.GameView.AddTouch(g, 2, MENU_X, y - 6, MENU_W, 24, TOUCH_MENU | i, TouchOption.Create(TouchOption.KIND_BUTTON));
			}
			if (loadFailed_)
			{
				g.SetColor(255, 80, 80);
				g.DrawString("セーブデータを読み込めませんでした", 120f, 320f, 2);
				g.DrawString("エラー番号 " + errorId_, 120f, 336f, 2);
			}
		}
	}
}
