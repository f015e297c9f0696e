//		お菓子創作画面: the hall-of-fame challenge (殿堂ﾁｬﾚﾝｼﾞ), made and judged on this screen.

namespace form
{
	public partial class MakingForm : MyFormBase
	{
		//	makingMode_ of a challenge: no dish step, nothing goes to the recipe box, the judges taste it.
		public const int MODE_DENDOU = 1;

		//	What each liked param (the codes GameForm.CulcDendouNeedParam counts) is called.
		static readonly string[] LIKE_NAME = {
			"甘い", "ﾁｮｺ", "やわらか", "かため", "和風", "高さ", "ﾌﾙｰﾂ", "素朴",
			"ほろ苦", "ｸﾘｰﾑ", "温かい", "冷たい", "濃厚", "彩り", "豪華", "素朴",
		};

		/// <summary>
		/// Starts challenge index of GameForm.availDendouAll_: it costs its creation points
		/// (needMakeP_), its kind_ judges each name a liked param, the mains come at random and the
		/// sauces and toppings from the judges' wishes (GameForm.CheckAvailableDendouOkashi), and
		/// the making screen opens. False, and nothing spent, when the points are too few.
		/// </summary>
		public static bool StartDendou(int index)
		{
			data.Dendou d = (data.Dendou)GameForm.availDendouAll_.ElementAt(index);
			if (GameForm.GetMakePointNow() < d.needMakeP_)
			{
				return false;
			}
			GameForm.SubMakePoint(d.needMakeP_);
			int[][] judges = { dendouJudge1_like, dendouJudge2_like, dendouJudge3_like, dendouJudge4_like, dendouJudge5_like };
			dendouJudgeMax_ = System.Math.Min(d.kind_, judges.Length);
			for (int i = 0; i < judges.Length; i++)
			{
				for (int j = 0; j < judges[i].Length; j++)
				{
					judges[i][j] = (j == 0 && i < dendouJudgeMax_) ? main.AppData.Random(LIKE_NAME.Length) : -1;
				}
			}
			GameForm.CheckAvailableDendouOkashi(1, 0);
			ChangeMakingMode(MODE_DENDOU);
			// Leaving from the first step gives the points back, as with a dish.
			cost_ = d.needMakeP_;
			kairo.unity.ui.FormManager.GetInstance().ChangeCurrentForm(main.AppData.GetInstance().frmMaking_, false);
			return true;
		}

		/// <summary>Material m meets liked param like (as GameForm.SetAllNeedMaterial picks them).</summary>
		static bool Meets(int like, data.Material m)
		{
			switch (like)
			{
				case 0: return m.sweet_ >= 1;
				case 1: return m.chocolate_ >= 1;
				case 2: return m.tex_ <= 0;
				case 3: return m.tex_ >= 1;
				case 4: return m.wayou_ > 0;
				case 5: return m.imgDepth_ == 1;
				case 6: return m.fruit_ >= 1;
				case 8: return m.sweet_ <= 0;
				case 9: return m.cream_ >= 1;
				case 10: return m.temperature_ >= 13;
				case 11: return m.temperature_ <= 9;
				case 12: return m.calory_ >= GameForm.FLAG_FIRST_OPEN_GYOUSYOU;
			}
			// Simple, colour and gorgeous take any material.
			return true;
		}

		/// <summary>
		/// The judges taste the sweet: one is pleased when a material of it meets each thing he
		/// likes. Each pleased judge gives the challenge's creation points in medals (paid out by
		/// GameForm.DoDendouMedal) and a hall-of-fame point; the challenge is then used up.
		/// Returns the verdict shown.
		/// </summary>
		static string JudgeDendou()
		{
			int[][] judges = { dendouJudge1_like, dendouJudge2_like, dendouJudge3_like, dendouJudge4_like, dendouJudge5_like };
			int pleased = 0;
			for (int i = 0; i < dendouJudgeMax_; i++)
			{
				bool ok = true;
				foreach (int like in judges[i])
				{
					if (like >= 0 && !(Meets(like, main_) || (sauce_ != null && Meets(like, sauce_)) || (deco_ != null && Meets(like, deco_))))
					{
						ok = false;
					}
				}
				if (ok)
				{
					pleased++;
				}
			}
			int medal = pleased * cost_;
			GameForm.getDendouMedal_ += medal;
			main.AppData apdat = main.AppData.GetInstance();
			apdat.secureDendouP_ = new kairo.unity.util.SecureInt(apdat.secureDendouP_.Get() + pleased);
			if (SubForm.nowDendouSelect_ < GameForm.availDendouAll_.Size())
			{
				GameForm.availDendouAll_.RemoveElementAt(SubForm.nowDendouSelect_);
			}
			GameForm.SetAutoSave();
			return "審査員" + dendouJudgeMax_ + "人中" + pleased + "人が満足!! ﾒﾀﾞﾙ+" + medal;
		}

		/// <summary>What the judges like, one name each, under the list.</summary>
		static string DendouLikes()
		{
			int[][] judges = { dendouJudge1_like, dendouJudge2_like, dendouJudge3_like, dendouJudge4_like, dendouJudge5_like };
			string s = "審査員の好み:";
			for (int i = 0; i < dendouJudgeMax_; i++)
			{
				s += " " + LIKE_NAME[judges[i][0]];
			}
			return s;
		}
	}
}
