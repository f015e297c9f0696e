//		エンジンから呼ばれるクラス: 起動と毎フレームの処理

using form;
using kairo.unity.ui;

namespace main
{
	public class Main : UnityEngine.MonoBehaviour
	{
		//	鳴らしているジングルと、止めるまでの残りフレーム数
		private static ResourceManager.Sound jingle_;
		/// <summary>
		/// Frames left before Update stops jingle_; 0 means no countdown is running. Both fields
		/// are static so that SetJingle can be called without a Main instance.
		/// </summary>
		private static int jingleRest_;

		private AppData apdat_;
		private FormManager formMan_;
		private Graphics screen_;

		/**
		 * 起動: データと画面を作り、起動画面を表示する
		 */
		public void Start()
		{
			apdat_ = AppData.GetInstance();
			apdat_.canvas_ = Canvas.GetInstance();
			formMan_ = FormManager.GetInstance();
			//	前回の起動で残った画面は、新しい画面を作る前に終える(GameForm.Finish は共有の画面を捨てる)
			formMan_.RemoveAllForms();
			screen_ = new Graphics();
			apdat_.frmBoot_ = new BootForm();
			apdat_.frmTitle_ = new TitleForm();
			apdat_.frmGame_ = new GameForm();
			apdat_.frmMaking_ = new MakingForm();
			apdat_.frmHome_ = new HomeForm();
			formMan_.ChangeCurrentForm(apdat_.frmBoot_, true);
		}

		/**
		 * １フレーム: 入力、最上位フォームの Update、スタック全体の描画
		 */
		public void Update()
		{
			// The count goes down only while it is above zero: after SetJingle(s, 2), the first
			// frame leaves 1, and the second reaches 0, stops s and clears it. A count of 0 or
			// less is never stopped here.
			if (jingleRest_ > 0 && --jingleRest_ == 0)
			{
				jingle_.Stop();
				jingle_ = null;
			}
			formMan_.Update();
			screen_.BeginFrame();
			formMan_.Draw(screen_);
		}

		/**
		 * エンジンがアプリを中断(pause)・再開する: 最上位フォームに伝える
		 */
		public void OnApplicationPause(bool pause)
		{
			FormBase top = formMan_.GetTopForm();
			if (pause)
			{
				top.Suspend();
			}
			else
			{
				top.Resume();
			}
		}

		/**
		 * ジングル(短い曲)を登録する。frames フレーム後に止める
		 */
		public static void SetJingle(ResourceManager.Sound jingle, int frames)
		{
			// A different jingle is stopped before it is replaced; passing the same one again only
			// restarts its countdown.
			if (jingle_ != null && jingle_ != jingle)
			{
				jingle_.Stop();
			}
			jingle_ = jingle;
			jingleRest_ = frames;
		}
	}
}
