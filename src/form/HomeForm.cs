//		ホーム画面: AppData.frmHome_ に置かれるだけで、ゲームの中から開かれることはない

using main;

namespace form
{
	public class HomeForm : MyFormBase
	{
		/// <summary>
		/// Sets up the home screen by passing its form id to the base.
		/// </summary>
		public HomeForm() : base(AppData.FORMID_HOME)
		{
		}
	}
}
