//		デバッグ画面 (Config.DEBUG の時だけ開かれる)

using kairo.unity.ui;
using kairo.unity.ui.input;
using main;

namespace form
{
	/// <summary>
	/// Debug menu. SELECT or the first soft key sets contestConvCheckFlag_ and pops this form,
	/// while the second soft key only pops it. Draw shows a black panel with a touch area.
	/// </summary>
	public class DebugForm : MyFormBase
	{
		//	次の時間経過でコンクールの追加を調べる
		public static bool contestConvCheckFlag_;

		public DebugForm() : base(AppData.FORMID_DEBUG)
		{
			SetSoftLabel(AppData.softLabels_[1], AppData.softLabels_[3], null, null);
		}

		public override bool Update()
		{
			// SELECT (or 決定) asks for the concours check and closes; 戻る only closes.
			if (canvas_.CheckKeyPulse(Key.SELECT | Key.SOFT1))
			{
				contestConvCheckFlag_ = true;
				return formMan_.Pop(this);
			}
			if (canvas_.CheckKeyPulse(Key.SOFT2))
			{
				return formMan_.Pop(this);
			}
			// With no matching key pulse the form stays open for the next frame.
			return true;
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			g.SetColor(0, 0, 0);
			g.FillRect(20f, 100f, 200f, 60f);
			g.SetColor(255, 255, 255);
			g.DrawString("DEBUG", 120f, 108f, 2);
			g.DrawString("決定: コンクール確認", 120f, 130f, 2);
			surface.GameView.AddTouch(g, 2, 20, 100, 200, 60, 20);
		}
	}
}
