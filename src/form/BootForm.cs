//		起動画面: ゲームに要るものを読み込み、タイトルへ進む

using kairo.unity.ui;
using main;

namespace form
{
	/// <summary>
	/// Boot screen. The first Update call only sets shown_ and returns, so one frame of the black
	/// "Now Loading..." screen is drawn before the loading starts. The next call creates every
	/// resource manager in AppData, then makes the title form the current form. Loading runs again
	/// only if shown_ is reset.
	/// </summary>
	public class BootForm : MyFormBase
	{
		private bool shown_;

		public BootForm() : base(AppData.FORMID_BOOT)
		{
		}

		public override bool Update()
		{
			// The loading screen is shown for one frame before the work starts.
			if (!shown_)
			{
				shown_ = true;
				return true;
			}
			AppData apdat = AppData.GetInstance();
			Load(apdat);
			return formMan_.ChangeCurrentForm(apdat.frmTitle_, true);
		}

		/**
		 * リソースを読み込む
		 */
		private static void Load(AppData apdat)
		{
			// Each manager is created from its name. The first twelve go into AppData's static
			// fields, and the last four go into fields of the instance passed in, so Load needs a
			// live AppData.
			AppData.resCom_ = new ResourceManager("com");
			AppData.resHead_ = new ResourceManager("head");
			AppData.resBodyLower_ = new ResourceManager("body_lower");
			AppData.resBodyUpper_ = new ResourceManager("body_upper");
			AppData.resBack_ = new ResourceManager("back");
			AppData.resFurniture_ = new ResourceManager("furniture");
			AppData.resMaterial_ = new ResourceManager("material");
			AppData.resEvent_ = new ResourceManager("event");
			AppData.resEffect_ = new ResourceManager("effect");
			AppData.resCombo_ = new ResourceManager("combo");
			AppData.resShelf_ = new ResourceManager("shelf");
			AppData.resBox_ = new ResourceManager("box");
			apdat.resGame_ = new ResourceManager("game");
			apdat.resChara_ = new ResourceManager("chara");
			apdat.resChip_ = new ResourceManager("chip");
			apdat.resSound_ = new ResourceManager("sound");
		}

		public override void Draw(Graphics g)
		{
			base.Draw(g);
			g.SetColor(0, 0, 0);
			g.FillRect(0f, 0f, (float)view_.GetGameWidth(), (float)view_.GetGameHeight());
			g.SetColor(255, 255, 255);
			g.DrawString("Now Loading...", (float)(view_.GetGameWidth() / 2), (float)(view_.GetGameHeight() / 2), 2);
		}
	}
}
