//		お菓子創作画面: the fields, the frame loop and the steps of making a sweet.

using kairo.unity.ui;

namespace form
{
	public partial class MakingForm : MyFormBase
	{
		//	Update passes a frame (MakingForm.Update runs _update this many times).
		public static int frameSkipMakingForm_ = 1;

		//	save_.ints slot (the one the SAVEI_ numbering leaves free between 116 and 118): 1 while the
		//	production area's skill waits to be used on the next making.
		public const int USE_SKILL_WAIT = 117;

		//	The material the hall-of-fame judges' wishes add next (GameForm.SetAllNeedMaterial copies into it).
		public static data.Material nextMaterial = new data.Material();

		//	Hall-of-fame judges: how many there are, and each one's liked params (up to four, -1 = none;
		//	the values are the ones GameForm.CulcDendouNeedParam counts).
		public static int dendouJudgeMax_ = 0;
		public static int[] dendouJudge1_like = { -1, -1, -1, -1 };
		public static int[] dendouJudge2_like = { -1, -1, -1, -1 };
		public static int[] dendouJudge3_like = { -1, -1, -1, -1 };
		public static int[] dendouJudge4_like = { -1, -1, -1, -1 };
		public static int[] dendouJudge5_like = { -1, -1, -1, -1 };

		//	Game area: below the 24-pixel top bar, like the shop screen.
		public const int VIEW_X = 0;
		public const int VIEW_Y = 24;
		public int VIEW_W = 240;
		public int VIEW_H = 376;

		//	Set when the game screen's offscreen image must be drawn again.
		public bool resetOffscreen_ = true;

		public main.AppData apdat_
		{
			get { return main.AppData.GetInstance(); }
		}

		//	Steps of the making.
		public const int STEP_DISH = 0;
		public const int STEP_MAIN = 1;
		public const int STEP_SAUCE = 2;
		public const int STEP_DECO = 3;
		public const int STEP_RESULT = 4;

		//	Touch value types of this form's areas (the low 16 bits carry the row).
		public const int TOUCH_ROW = 0x1F0000;
		public const int TOUCH_BACK = 0x200000;

		//	Keys.
		const int KEY_STAR = 1 << 10;
		const int KEY_LEFT = 1 << 16;
		const int KEY_UP = 1 << 17;
		const int KEY_RIGHT = 1 << 18;
		const int KEY_DOWN = 1 << 19;
		const int KEY_SELECT = 1 << 20;

		//	Soft labels shown: 決定 (softLabels_[1]) on the left, 戻る (softLabels_[3]) on the right.
		const int SOFT_LABEL_DECIDE = 1;
		const int SOFT_LABEL_BACK = 3;

		//	0: the shop's own making; other modes (hall of fame) keep the lists the caller prepared.
		static int makingMode_ = 0;
		static int step_ = STEP_DISH;
		static int cursor_ = 0;
		static int sortId_ = -1;
		static bool decide_ = false;
		static bool back_ = false;
		static string message_ = null;

		//	What is chosen so far; null = none.
		static data.Material dish_ = null;
		static data.Material main_ = null;
		static data.Material sauce_ = null;
		static data.Material deco_ = null;
		static int cost_ = 0;

		//	The sweet made, shown on the result step.
		static data.Sweets made_ = null;

		/// <summary>
		/// Starts a making: the shop has just filled the avail lists (CheckAvailableOkashi and
		/// SortAvailDish). The lists the screen shows are copied into the *Turn_ lists, which
		/// GameForm.SortMaterial sorts.
		/// </summary>
		public static void ChangeMakingMode(int mode)
		{
			makingMode_ = mode;
			dish_ = null;
			main_ = null;
			sauce_ = null;
			deco_ = null;
			made_ = null;
			cost_ = 0;
			sortId_ = -1;
			message_ = null;
			decide_ = false;
			back_ = false;
			CopyTurnLists();
			SetStep(GameForm.availDishTurn_.Size() > 0 ? STEP_DISH : STEP_MAIN);
		}

		static void CopyTurnLists()
		{
			// A loaded game may not have made the *Turn_ lists yet.
			if (GameForm.availDishTurn_ == null)
			{
				GameForm.availDishTurn_ = new java.util.Vector();
				GameForm.availMainTurn_ = new java.util.Vector();
				GameForm.availSauceTurn_ = new java.util.Vector();
				GameForm.availDecoTurn_ = new java.util.Vector();
			}
			CopyList(GameForm.availDish_, GameForm.availDishTurn_);
			CopyList(GameForm.availMain_, GameForm.availMainTurn_);
			CopyList(GameForm.availSauce_, GameForm.availSauceTurn_);
			CopyList(GameForm.availDeco_, GameForm.availDecoTurn_);
		}

		static void CopyList(java.util.Vector from, java.util.Vector to)
		{
			to.RemoveAllElements();
			for (int i = 0; i < from.Size(); i++)
			{
				to.AddElement(from.ElementAt(i));
			}
		}

		static void SetStep(int step)
		{
			step_ = step;
			cursor_ = 0;
		}

		public int GetGameWidth()
		{
			return view_.GetGameWidth();
		}

		public int GetGameHeight()
		{
			return view_.GetGameHeight() - 24;
		}

		public override bool Resume()
		{
			bool ret = base.Resume();
			SetSoftLabel(main.AppData.softLabels_[SOFT_LABEL_DECIDE], main.AppData.softLabels_[SOFT_LABEL_BACK], null, null);
			return ret;
		}

		public override void SetTouchValue(int type, int value)
		{
			type = (int)((int)type & 0xFFFF0000);
			if (type == TOUCH_ROW)
			{
				cursor_ = value;
				decide_ = true;
			}
			else if (type == TOUCH_BACK)
			{
				back_ = true;
			}
			else
			{
				base.SetTouchValue(type, value);
			}
		}

		public override int GetTouchValue(int type, int index)
		{
			type = (int)((int)type & 0xFFFF0000);
			if (type == TOUCH_ROW)
			{
				return cursor_;
			}
			return base.GetTouchValue(type, index);
		}

		/// <summary>One frame of the making screen.</summary>
		bool _update()
		{
			SetSoftLabel(main.AppData.softLabels_[SOFT_LABEL_DECIDE], main.AppData.softLabels_[SOFT_LABEL_BACK], null, null);
			bool decide = decide_ || canvas_.CheckKeyPulse(KEY_SELECT) || apdat_.IsPushSoftLabel(SOFT_LABEL_DECIDE);
			bool back = back_ || apdat_.IsPushSoftLabel(SOFT_LABEL_BACK);
			decide_ = false;
			back_ = false;

			if (step_ == STEP_RESULT)
			{
				if (decide || back)
				{
					ReturnToShop();
					// A making that leaves few points brings the tutorial's refill, once.
					apdat_.frmGame_.AutoHealMakePoint();
				}
				return true;
			}

			int rows = GetRowCount();
			if (canvas_.CheckKeyRepeat(KEY_UP) && rows > 0)
			{
				cursor_ = (cursor_ + rows - 1) % rows;
			}
			if (canvas_.CheckKeyRepeat(KEY_DOWN) && rows > 0)
			{
				cursor_ = (cursor_ + 1) % rows;
			}
			if (canvas_.CheckKeyRepeat(KEY_LEFT) && rows > 0)
			{
				cursor_ = System.Math.Max(0, cursor_ - ROWS_PAGE);
			}
			if (canvas_.CheckKeyRepeat(KEY_RIGHT) && rows > 0)
			{
				cursor_ = System.Math.Min(rows - 1, cursor_ + ROWS_PAGE);
			}
			if (canvas_.CheckKeyPulse(KEY_STAR) && step_ != STEP_DISH)
			{
				// Sort the lists by the next key: calories, price, Japanese style (both ways), temperature.
				sortId_ = (sortId_ + 1) % 5;
				GameForm.SortMaterial(sortId_);
				cursor_ = 0;
			}

			if (back)
			{
				GoBack();
			}
			else if (decide && rows > 0 && cursor_ < rows)
			{
				Decide();
			}
			return true;
		}

		/// <summary>Back one step; from the first step, back to the shop without making anything.</summary>
		void GoBack()
		{
			message_ = null;
			switch (step_)
			{
				case STEP_DECO:
					sauce_ = null;
					SetStep(STEP_SAUCE);
					break;
				case STEP_SAUCE:
					main_ = null;
					SetStep(STEP_MAIN);
					break;
				case STEP_MAIN:
					if (dish_ != null)
					{
						GameForm.AddMakePoint(cost_);
						dish_ = null;
						cost_ = 0;
						// The dish filtered the other lists: take the shop's full lists again.
						if (makingMode_ == 0)
						{
							GameForm.CheckAvailableOkashi();
							GameForm.SortAvailDish();
						}
						CopyTurnLists();
						SetStep(STEP_DISH);
					}
					else
					{
						// A challenge left before its making gives back what it cost.
						if (makingMode_ == MODE_DENDOU)
						{
							GameForm.AddMakePoint(cost_);
						}
						ReturnToShop();
					}
					break;
				default:
					ReturnToShop();
					break;
			}
		}

		/// <summary>The row under the cursor is chosen.</summary>
		void Decide()
		{
			message_ = null;
			switch (step_)
			{
				case STEP_DISH:
				{
					data.Material dish = (data.Material)GameForm.availDishTurn_.ElementAt(cursor_);
					int cost = data.Material.GetDishMakePoint(dish.id_);
					if (GameForm.GetMakePointNow() < cost)
					{
						message_ = "創作ﾎﾟｲﾝﾄが足りません";
						return;
					}
					// The points go as the making starts (the shop warns that leaving the game
					// midway loses them); stepping back to the dishes gives them back.
					dish_ = dish;
					cost_ = cost;
					GameForm.SubMakePoint(cost);
					// The dish's size decides which sauces and dishes fit on it.
					if (makingMode_ == 0)
					{
						GameForm.CheckAvailableOkashi_Dish(dish.size_);
					}
					CopyTurnLists();
					if (sortId_ >= 0)
					{
						GameForm.SortMaterial(sortId_);
					}
					SetStep(STEP_MAIN);
					break;
				}
				case STEP_MAIN:
					main_ = (data.Material)GameForm.availMainTurn_.ElementAt(cursor_);
					SetStep(STEP_SAUCE);
					break;
				case STEP_SAUCE:
					// Row 0 is "なし" (none).
					sauce_ = cursor_ == 0 ? null : (data.Material)GameForm.availSauceTurn_.ElementAt(cursor_ - 1);
					SetStep(STEP_DECO);
					break;
				case STEP_DECO:
					deco_ = cursor_ == 0 ? null : (data.Material)GameForm.availDecoTurn_.ElementAt(cursor_ - 1);
					Make();
					break;
			}
		}

		/// <summary>Rows of the list the step shows.</summary>
		static int GetRowCount()
		{
			switch (step_)
			{
				case STEP_DISH:
					return GameForm.availDishTurn_.Size();
				case STEP_MAIN:
					return GameForm.availMainTurn_.Size();
				case STEP_SAUCE:
					return GameForm.availSauceTurn_.Size() + 1;
				case STEP_DECO:
					return GameForm.availDecoTurn_.Size() + 1;
			}
			return 0;
		}

		/// <summary>Back to the shop screen; the making form stays ready for the next time.</summary>
		void ReturnToShop()
		{
			step_ = STEP_DISH;
			formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
			apdat_.frmGame_.ShowProductionExp();
			apdat_.frmGame_.CheckNewProduction();
			apdat_.frmGame_.CheckNewProductionMakePoint();
		}
	}
}
