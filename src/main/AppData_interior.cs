/*
 * Keeps the shop's outside and inside decoration parts: name and cost lookups for each part,
 * availability flag arrays that are reset, unlocked and listed, and save-slot accessors for the
 * equipped and reserved part of each kind. EnableInterior and GetInteriorName number the part
 * kinds 0 to 7. GetListAvailInterior reaches the same arrays through a different set of type
 * codes, from 78 to 87. The drawing methods read the equipped ids back from the save to pick
 * frames for the shop front and inside, moving the graphics origin and restoring it afterwards.
 * The rest holds save-backed counters, new-game set-up, the money value and a check on
 * SecureNumber's hacking count.
 */
using kairo.common.cfg;
using kairo.unity.util;
using kairo.unity.ui;
using game;
using main;
namespace main{
	public partial class AppData
	{
		/// <summary>
		/// Maps a part id of this kind to its display name; ids 0 to 7 each have a name, and any
		/// other id, including -1, falls through the switch and returns the empty string.
		/// </summary>
		public static string GetInteriorNameHisashi(int id)
		{
			string result = string.Empty;
			switch (id)
			{
			case 0:
				result = "普通なひさし";
				break;
			case 1:
				result = "モダンなひさし";
				break;
			case 2:
				result = "ポップなひさし";
				break;
			case 3:
				result = "キュートなひさし";
				break;
			case 4:
				result = "シックなひさし";
				break;
			case 5:
				result = "チョコなひさし";
				break;
			case 6:
				result = "グルメなひさし";
				break;
			case 7:
				result = "カントリーなひさし";
				break;
			}
			return result;
		}

		/// <summary>
		/// Same id-to-name table shape as GetInteriorNameHisashi, for this kind; ids outside 0 to 7
		/// give an empty string.
		/// </summary>
		public static string GetInteriorNameHashira(int id)
		{
			string result = string.Empty;
			switch (id)
			{
			case 0:
				result = "普通な柱";
				break;
			case 1:
				result = "モダンな柱";
				break;
			case 2:
				result = "ポップな柱";
				break;
			case 3:
				result = "キュートな柱";
				break;
			case 4:
				result = "シックな柱";
				break;
			case 5:
				result = "チョコな柱";
				break;
			case 6:
				result = "グルメな柱";
				break;
			case 7:
				result = "カントリーな柱";
				break;
			}
			return result;
		}

		public static string GetInteriorNameGenkan(int id)
		{
			string result = string.Empty;
			switch (id)
			{
			case 0:
				result = "普通な玄関";
				break;
			case 1:
				result = "モダンな玄関";
				break;
			case 2:
				result = "ポップな玄関";
				break;
			case 3:
				result = "キュートな玄関";
				break;
			case 4:
				result = "シックな玄関";
				break;
			case 5:
				result = "チョコな玄関";
				break;
			case 6:
				result = "グルメな玄関";
				break;
			case 7:
				result = "カントリーな玄関";
				break;
			}
			return result;
		}

		public static string GetInteriorNameKadan(int id)
		{
			string result = string.Empty;
			switch (id)
			{
			case 0:
				result = "普通な花だん";
				break;
			case 1:
				result = "モダンな花だん";
				break;
			case 2:
				result = "ポップな花だん";
				break;
			case 3:
				result = "キュートな花だん";
				break;
			case 4:
				result = "シックな花だん";
				break;
			case 5:
				result = "チョコな花だん";
				break;
			case 6:
				result = "グルメな花だん";
				break;
			case 7:
				result = "カントリーな花だん";
				break;
			}
			return result;
		}

		public static string GetInteriorNameShutter(int id)
		{
			string result = string.Empty;
			switch (id)
			{
			case 0:
				result = "普通なｼｬｯﾀｰ";
				break;
			case 1:
				result = "モダンなｼｬｯﾀｰ";
				break;
			case 2:
				result = "ポップなｼｬｯﾀｰ";
				break;
			case 3:
				result = "キュートなｼｬｯﾀｰ";
				break;
			case 4:
				result = "シックなｼｬｯﾀｰ";
				break;
			case 5:
				result = "チョコなｼｬｯﾀｰ";
				break;
			case 6:
				result = "グルメなｼｬｯﾀｰ";
				break;
			case 7:
				result = "カントリーなｼｬｯﾀｰ";
				break;
			}
			return result;
		}

		public static string GetInteriorNameTable(int id)
		{
			string result = string.Empty;
			switch (id)
			{
			case 0:
				result = "普通なﾃｰﾌﾞﾙｾｯﾄ";
				break;
			case 1:
				result = "モダンなﾃｰﾌﾞﾙｾｯﾄ";
				break;
			case 2:
				result = "ポップなﾃｰﾌﾞﾙｾｯﾄ";
				break;
			case 3:
				result = "キュートなﾃｰﾌﾞﾙｾｯﾄ";
				break;
			case 4:
				result = "シックなﾃｰﾌﾞﾙｾｯﾄ";
				break;
			case 5:
				result = "チョコなﾃｰﾌﾞﾙｾｯﾄ";
				break;
			case 6:
				result = "グルメなﾃｰﾌﾞﾙｾｯﾄ";
				break;
			case 7:
				result = "カントリーなﾃｰﾌﾞﾙｾｯﾄ";
				break;
			}
			return result;
		}

		/// <summary>
		/// The inner-shop kind has nine names, ids 0 to 8, one more than the other kinds;
		/// SetAllInteriorAvailable unlocks the same nine.
		/// </summary>
		public static string GetInteriorNameInnerShop(int id)
		{
			string result = string.Empty;
			switch (id)
			{
			case 0:
				result = "普通な内装";
				break;
			case 1:
				result = "モダンな内装";
				break;
			case 2:
				result = "ポップな内装";
				break;
			case 3:
				result = "キュートな内装";
				break;
			case 4:
				result = "シックな内装";
				break;
			case 5:
				result = "チョコな内装";
				break;
			case 6:
				result = "グルメな内装";
				break;
			case 7:
				result = "カントリーな内装";
				break;
			case 8:
				result = "老舗な内装";
				break;
			}
			return result;
		}

		/// <summary>
		/// Every cost method follows one rule: -1 costs 0, and every other id, valid or not, costs
		/// the kind's fixed price; for example GetInteriorCostYane(5) is 20 and
		/// GetInteriorCostYane(-1) is 0.
		/// </summary>
		public static int GetInteriorCostYane(int id)
		{
			int result = 20;
			if (-1 == id)
			{
				result = 0;
			}
			return result;
		}

		public static int GetInteriorCostHisashi(int id)
		{
			int result = 10;
			if (-1 == id)
			{
				result = 0;
			}
			return result;
		}

		public static int GetInteriorCostHashira(int id)
		{
			int result = 15;
			if (-1 == id)
			{
				result = 0;
			}
			return result;
		}

		public static int GetInteriorCostGenkan(int id)
		{
			int result = 20;
			if (-1 == id)
			{
				result = 0;
			}
			return result;
		}

		public static int GetInteriorCostKadan(int id)
		{
			int result = 15;
			if (-1 == id)
			{
				result = 0;
			}
			return result;
		}

		public static int GetInteriorCostShutter(int id)
		{
			int result = 20;
			if (-1 == id)
			{
				result = 0;
			}
			return result;
		}

		public static int GetInteriorCostTable(int id)
		{
			int result = 20;
			if (-1 == id)
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// The inner-shop part has the highest price at 40, against 10 to 20 for the other kinds.
		/// </summary>
		public static int GetInteriorCostInnerShop(int id)
		{
			int result = 40;
			if (-1 == id)
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Unlocks one part by setting its availability flag and the matching GameForm new flag
		/// together. Kind uses the 0 to 7 numbering (0 Yane, 1 Hisashi, 2 Hashira, 3 Genkan, 4
		/// InnerShop, 5 Kadan, 6 Table, 7 Shutter), and an unknown kind does nothing. An id past
		/// the end of an array throws IndexOutOfRangeException.
		/// </summary>
		public static void EnableInterior(int kind, int id)
		{
			switch (kind)
			{
			case 3:
				interiorAvailGenkan_[id] = true;
				form.GameForm.newFlagInteriorGenkan_[id] = true;
				break;
			case 2:
				interiorAvailHashira_[id] = true;
				form.GameForm.newFlagInteriorHashira_[id] = true;
				break;
			case 1:
				interiorAvailHisashi_[id] = true;
				form.GameForm.newFlagInteriorHisashi_[id] = true;
				break;
			case 4:
				interiorAvailInnerShop_[id] = true;
				form.GameForm.newFlagInteriorInnerShop_[id] = true;
				break;
			case 5:
				interiorAvailKadan_[id] = true;
				form.GameForm.newFlagInteriorKadan_[id] = true;
				break;
			case 7:
				interiorAvailShutter_[id] = true;
				form.GameForm.newFlagInteriorShutter_[id] = true;
				break;
			case 6:
				interiorAvailTable_[id] = true;
				form.GameForm.newFlagInteriorTable_[id] = true;
				break;
			case 0:
				interiorAvailYane_[id] = true;
				form.GameForm.newFlagInteriorYane_[id] = true;
				break;
			}
		}

		/// <summary>
		/// Dispatches on the same 0 to 7 kind numbering as EnableInterior; an unknown kind returns
		/// the empty string without calling any name method.
		/// </summary>
		public static string GetInteriorName(int kind, int id)
		{
			string result = string.Empty;
			switch (kind)
			{
			case 3:
				result = GetInteriorNameGenkan(id);
				break;
			case 2:
				result = GetInteriorNameHashira(id);
				break;
			case 1:
				result = GetInteriorNameHisashi(id);
				break;
			case 4:
				result = GetInteriorNameInnerShop(id);
				break;
			case 5:
				result = GetInteriorNameKadan(id);
				break;
			case 7:
				result = GetInteriorNameShutter(id);
				break;
			case 6:
				result = GetInteriorNameTable(id);
				break;
			case 0:
				result = GetInteriorNameYane(id);
				break;
			}
			return result;
		}

		/// <summary>
		/// Resets availability so that only part 0 of each kind is owned: every flag is cleared
		/// first, then index 0 of each array is set, which needs each array to hold at least one
		/// element. The GameForm new flags are left as they are.
		/// </summary>
		public static void FirstInitInteriorAvail()
		{
			for (int i = 0; i < AppData.interiorAvailYane_.Length; i++)
			{
				AppData.interiorAvailYane_[i] = false;
			}
			for (int j = 0; j < AppData.interiorAvailHisashi_.Length; j++)
			{
				AppData.interiorAvailHisashi_[j] = false;
			}
			for (int k = 0; k < AppData.interiorAvailHashira_.Length; k++)
			{
				AppData.interiorAvailHashira_[k] = false;
			}
			for (int l = 0; l < AppData.interiorAvailGenkan_.Length; l++)
			{
				AppData.interiorAvailGenkan_[l] = false;
			}
			for (int m = 0; m < AppData.interiorAvailKadan_.Length; m++)
			{
				AppData.interiorAvailKadan_[m] = false;
			}
			for (int n = 0; n < AppData.interiorAvailShutter_.Length; n++)
			{
				AppData.interiorAvailShutter_[n] = false;
			}
			for (int tableIndex = 0; tableIndex < AppData.interiorAvailTable_.Length; tableIndex++)
			{
				AppData.interiorAvailTable_[tableIndex] = false;
			}
			for (int innerShopIndex = 0; innerShopIndex < AppData.interiorAvailInnerShop_.Length; innerShopIndex++)
			{
				AppData.interiorAvailInnerShop_[innerShopIndex] = false;
			}
			AppData.interiorAvailYane_[0] = true;
			AppData.interiorAvailHisashi_[0] = true;
			AppData.interiorAvailHashira_[0] = true;
			AppData.interiorAvailGenkan_[0] = true;
			AppData.interiorAvailKadan_[0] = true;
			AppData.interiorAvailShutter_[0] = true;
			AppData.interiorAvailTable_[0] = true;
			AppData.interiorAvailInnerShop_[0] = true;
		}

		/// <summary>
		/// Unlocks every part, but only under Config.DEBUG; otherwise it returns at once. Going
		/// through EnableInterior also raises each new flag, and it needs each array to hold at
		/// least 8 entries (9 for the inner shop).
		/// </summary>
		public static void SetAllInteriorAvailable()
		{
			if (!Config.DEBUG)
			{
				return;
			}
			for (int i = 0; i < 8; i++)
			{
				AppData.EnableInterior(0, i);
			}
			for (int j = 0; j < 8; j++)
			{
				AppData.EnableInterior(1, j);
			}
			for (int k = 0; k < 8; k++)
			{
				AppData.EnableInterior(2, k);
			}
			for (int l = 0; l < 8; l++)
			{
				AppData.EnableInterior(3, l);
			}
			for (int m = 0; m < 8; m++)
			{
				AppData.EnableInterior(5, m);
			}
			for (int n = 0; n < 8; n++)
			{
				AppData.EnableInterior(7, n);
			}
			for (int tableId = 0; tableId < 8; tableId++)
			{
				AppData.EnableInterior(6, tableId);
			}
			for (int innerShopId = 0; innerShopId < 9; innerShopId++)
			{
				AppData.EnableInterior(4, innerShopId);
			}
		}

		/// <summary>
		/// Returns the ids whose availability flag is set, in ascending order, for the kind picked
		/// by a type code (78 Yane, 79 Hisashi, 80 Genkan, 81 Kadan, 84 Hashira, 85 Shutter, 86
		/// Table, 87 InnerShop). Any other code leaves the empty array in place and gives an empty
		/// result.
		/// </summary>
		public static int[] GetListAvailInterior(int type)
		{
			bool[] availFlags = new bool[0];
			switch (type)
			{
			case 80:
				availFlags = AppData.interiorAvailGenkan_;
				break;
			case 84:
				availFlags = AppData.interiorAvailHashira_;
				break;
			case 79:
				availFlags = AppData.interiorAvailHisashi_;
				break;
			case 81:
				availFlags = AppData.interiorAvailKadan_;
				break;
			case 85:
				availFlags = AppData.interiorAvailShutter_;
				break;
			case 78:
				availFlags = AppData.interiorAvailYane_;
				break;
			case 86:
				availFlags = AppData.interiorAvailTable_;
				break;
			case 87:
				availFlags = AppData.interiorAvailInnerShop_;
				break;
			}
			// Scratch array as long as the flag array; the -1 fill is overwritten or dropped by
			// the trim below, so it never reaches the caller.
			int[] availIds = new int[availFlags.Length];
			for (int i = 0; i < availFlags.Length; i++)
			{
				availIds[i] = -1;
			}
			int availCount = 0;
			// Packs the set indexes to the front; for flags [true, false, true], availIds becomes
			// [0, 2, -1] with availCount 2.
			for (int j = 0; j < availFlags.Length; j++)
			{
				if (availFlags[j])
				{
					availIds[availCount] = j;
					availCount++;
				}
			}
			// Copies only the packed part, so the example above returns [0, 2].
			int[] trimmedIds = new int[availCount];
			for (int k = 0; k < trimmedIds.Length; k++)
			{
				trimmedIds[k] = availIds[k];
			}
			return trimmedIds;
		}

		/// <summary>
		/// Equipped part ids live in save_.ints slots 144 and 147 to 153, one slot per kind. The
		/// reserved ids follow in 154 to 163, with 155 and 156 for floor and wall, and 164 holds
		/// the reserve-now value. Setters store the id as given, with no range check.
		/// </summary>
		public int GetInteriorShutter()
		{
			return save_.ints[144];
		}

		public void SetInteriorShutter(int id)
		{
			save_.ints[144] = id;
		}

		public int GetInteriorGenkan()
		{
			return save_.ints[147];
		}

		public void SetInteriorGenkan(int id)
		{
			save_.ints[147] = id;
		}

		public int GetInteriorYane()
		{
			return save_.ints[148];
		}

		public void SetInteriorYane(int id)
		{
			save_.ints[148] = id;
		}

		public int GetInteriorTable()
		{
			return save_.ints[152];
		}

		public void SetInteriorTable(int id)
		{
			save_.ints[152] = id;
		}

		public int GetInteriorHashira()
		{
			return save_.ints[149];
		}

		public void SetInteriorHashira(int id)
		{
			save_.ints[149] = id;
		}

		public int GetInteriorHisashi()
		{
			return save_.ints[150];
		}

		public void SetInteriorHisashi(int id)
		{
			save_.ints[150] = id;
		}

		public int GetInteriorKadan()
		{
			return save_.ints[151];
		}

		public void SetInteriorKadan(int id)
		{
			save_.ints[151] = id;
		}

		public int GetInteriorInnerShop()
		{
			return save_.ints[153];
		}

		public void SetInteriorInnerShop(int id)
		{
			save_.ints[153] = id;
		}

		public int GetReserveInteriorShutter()
		{
			return save_.ints[154];
		}

		public void SetReserveInteriorShutter(int id)
		{
			save_.ints[154] = id;
		}

		public int GetReserveInteriorInnerYuka()
		{
			return save_.ints[155];
		}

		public void SetReserveInteriorInnerYuka(int id)
		{
			save_.ints[155] = id;
		}

		public int GetReserveInteriorInnerWall()
		{
			return save_.ints[156];
		}

		public void SetReserveInteriorInnerWall(int id)
		{
			save_.ints[156] = id;
		}

		public int GetReserveInteriorGenkan()
		{
			return save_.ints[157];
		}

		public void SetReserveInteriorGenkan(int id)
		{
			save_.ints[157] = id;
		}

		public int GetReserveInteriorYane()
		{
			return save_.ints[158];
		}

		public void SetReserveInteriorYane(int id)
		{
			save_.ints[158] = id;
		}

		public int GetReserveInteriorTable()
		{
			return save_.ints[162];
		}

		public void SetReserveInteriorTable(int id)
		{
			save_.ints[162] = id;
		}

		public int GetReserveInteriorHashira()
		{
			return save_.ints[159];
		}

		public void SetReserveInteriorHashira(int id)
		{
			save_.ints[159] = id;
		}

		public int GetReserveInteriorHisashi()
		{
			return save_.ints[160];
		}

		public void SetReserveInteriorHisashi(int id)
		{
			save_.ints[160] = id;
		}

		public int GetReserveInteriorKadan()
		{
			return save_.ints[161];
		}

		public void SetReserveInteriorKadan(int id)
		{
			save_.ints[161] = id;
		}

		public int GetReserveInteriorInnerShop()
		{
			return save_.ints[163];
		}

		public void SetReserveInteriorInnerShop(int id)
		{
			save_.ints[163] = id;
		}

		public int GetReserveNow()
		{
			return save_.ints[164];
		}

		public void SetReserveNow(int val)
		{
			save_.ints[164] = val;
		}

		/// <summary>
		/// True when the equipped shutter id passes CheckShutterTate.
		/// </summary>
		public bool NowShutterMoveTate()
		{
			if (CheckShutterTate(GetInteriorShutter()))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same id test as CheckShutterTate, applied to the id passed in instead of the saved one.
		/// </summary>
		public bool NowReserveShutterMoveTate(int id)
		{
			if (2 != id && 3 != id && 5 != id && 6 != id && 7 != id)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Ids 2, 3, 5, 6 and 7 return true; 0, 1, 4 and every other value, including -1, return
		/// false.
		/// </summary>
		public bool CheckShutterTate(int id)
		{
			if (2 != id && 3 != id && 5 != id && 6 != id && 7 != id)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Draws the shop front in layers from back to front: frames 6, 7 and 8 of resFurniture_
		/// for roof, pillar and awning, an extra resBack_ frame 9 in December and January, then the
		/// flower bed on top. The caller's origin is saved first and restored at the end, so later
		/// drawing is not shifted.
		/// </summary>
		public void DrawShopBack(Graphics g)
		{
			int originX = g.GetOriginX();
			int originY = g.GetOriginY();
			// Half of the game height plus 24 minus RESCOM_SEB_TASSEIRITU, truncated by integer
			// division; if that sum is 101, the offset is 50.
			int offsetY = (surface.GameView.GetInstance().GetGameHeight() + 24 - RESCOM_SEB_TASSEIRITU) / 2;
			// DrawShopBackGenkan and DrawShopInnerBack use the same vertical origin: -61 plus the
			// offset plus the Android adjustment.
			g.SetOrigin(0f, (float)(-61 + offsetY + form.GameForm.ANDROID_Y_ADJUST));
			AppData.resFurniture_.DrawSeb(g, 0f, 0f, 6, GetInteriorYane());
			AppData.resFurniture_.DrawSeb(g, 0f, 0f, 7, GetInteriorHashira());
			AppData.resFurniture_.DrawSeb(g, 0f, 0f, 8, GetInteriorHisashi());
			// Slot 2 holds a zero-based month, so the +1 makes December 12 and January 1.
			int month = save_.ints[2] + 1;
			if (12 == month || 1 == month)
			{
				AppData.resBack_.DrawSeb(g, 0f, 22f, 9);
			}
			AppData.resFurniture_.DrawSeb(g, 0f, 0f, 9, GetInteriorKadan());
			g.SetOrigin((float)originX, (float)originY);
		}

		/// <summary>
		/// Draws only the entrance layer (frame 5), with the same origin shift and restore as
		/// DrawShopBack.
		/// </summary>
		public void DrawShopBackGenkan(Graphics g)
		{
			int originX = g.GetOriginX();
			int originY = g.GetOriginY();
			int offsetY = (surface.GameView.GetInstance().GetGameHeight() + 24 - RESCOM_SEB_TASSEIRITU) / 2;
			g.SetOrigin(0f, (float)(-61 + offsetY + form.GameForm.ANDROID_Y_ADJUST));
			AppData.resFurniture_.DrawSeb(g, 0f, 0f, 5, GetInteriorGenkan());
			g.SetOrigin((float)originX, (float)originY);
		}

		public void DrawShopInnerBack(Graphics g)
		{
			int originX = g.GetOriginX();
			int originY = g.GetOriginY();
			int offsetY = (surface.GameView.GetInstance().GetGameHeight() + 24 - RESCOM_SEB_TASSEIRITU) / 2;
			g.SetOrigin(0f, (float)(-61 + offsetY + form.GameForm.ANDROID_Y_ADJUST));
			AppData.resFurniture_.DrawSeb(g, 0f, 0f, 12, GetInteriorInnerShop());
			g.SetOrigin((float)originX, (float)originY);
			// Drawn after the origin is restored, so its y of 109 is measured from the caller's
			// origin, not the shifted one.
			AppData.resBack_.DrawSeb(g, 0f, 109f, 10);
		}

		/// <summary>
		/// Offsets the sprite's bounding box by x and y and keeps its width and height; a box [3,
		/// 4, 10, 20] at x 100, y 50 gives [103, 54, 10, 20]. The returned array is the shared
		/// tmpInt4_, so each call overwrites the previous result.
		/// </summary>
		public int[] GetBRectSeb(Seb seb, int x, int y, int frame)
		{
			int[] boundingRect = seb.GetBoundingRect();
			tmpInt4_[0] = x + boundingRect[0];
			tmpInt4_[1] = y + boundingRect[1];
			tmpInt4_[2] = boundingRect[2];
			tmpInt4_[3] = boundingRect[3];
			return tmpInt4_;
		}

		public void DrawHuman(Graphics g, int x, int y, int w, int h, Human human)
		{
			// Fills the given rectangle with whatever colour the graphics context currently holds.
			g.FillRect((float)x, (float)y, (float)w, (float)h);
		}

		/// <summary>
		/// Slot 165 holds the chosen recipe id.
		/// </summary>
		public void SetKyoukaRecipeId(int recipeId)
		{
			save_.ints[165] = recipeId;
		}

		public int GetKyoukaRecipeId(int recipeId)
		{
			return save_.ints[165];
		}

		public string GetCurrncy()
		{
			string result = string.Empty;
			// The empty starting value is always replaced, so the result is always the full-width
			// letter G.
			result = "Ｇ";
			return result;
		}

		public int GetParamLimit()
		{
			return save_.ints[166];
		}

		/// <summary>
		/// Adds to slot 166 with no upper or lower clamp, so a negative val lowers the limit.
		/// </summary>
		public void AddParamLimit(int val)
		{
			save_.ints[166] += val;
		}

		public int GetRecyclePoint()
		{
			return save_.ints[167];
		}

		/// <summary>
		/// Adds and then caps at 9999; 9990 plus 20 gives 10010, which is cut back to 9999. Only
		/// the upper bound is enforced.
		/// </summary>
		public void AddRecyclePoint(int add)
		{
			save_.ints[167] += add;
			if (save_.ints[167] > 9999)
			{
				save_.ints[167] = 9999;
			}
		}

		/// <summary>
		/// Spends points only when the balance covers sub. With 5 points, SubRecyclePoint(8)
		/// returns false and leaves the 5 untouched, while SubRecyclePoint(5) leaves 0 and returns
		/// true.
		/// </summary>
		public bool SubRecyclePoint(int sub)
		{
			if (GetRecyclePoint() < sub)
			{
				return false;
			}
			save_.ints[167] -= sub;
			return true;
		}

		public void InitNewGame()
		{
			// A new game starts from a fresh save built from the default tables.
			save_ = new Property(defSaveP_, defSaveI_, defSaveL_, defSaveS_, defSaveB_);
			// Runs after save_ is replaced, so the set-up below starts from the default tables
			// rather than the previous game's values.
			InitializeData();
			data.Character.InitCharacter();
			form.GameForm.CreateAllCharaData();
			form.GameForm.CreateAllClerkData();
			CreateGameObjects();
			// The first ingredients: plain dough, a small white plate and strawberries (the jelly,
			// ingredient 2, comes with the June event of year 1).
			form.GameForm.AddAvailMaterial(0);
			form.GameForm.AddAvailMaterial(3);
			form.GameForm.AddAvailMaterial(4);
			((data.Shelf)form.GameForm.shelf_.ElementAt(0)).available_ = true;
			// The shelf kinds no reward opens (rewards open 3 to 9) may be chosen from the start.
			for (int k = 0; k < 3; k++)
			{
				form.GameForm.availShelfKind_[k] = true;
			}
			// The first production area, the one in use (save slot 38 = 0).
			form.GameForm.SetProductionAvail(0);
			DecideYearWeather();
			SetTodayWeek();
		}

		public long GetNowMoney()
		{
			// Money is read through secureMoney_ rather than from a plain save slot.
			return secureMoney_.Get();
		}

		/// <summary>
		/// True once SecureNumber has counted at least one hacking event; nothing here resets that
		/// count.
		/// </summary>
		public bool IsIllegalOperationParameter()
		{
			bool result = false;
			if (SecureNumber.GetHackingCount() > 0L)
			{
				result = true;
			}
			return result;
		}

		public string GetIllegalOperationParameter()
		{
			// Empty when the count is zero and a fixed message otherwise, so callers can test the
			// same condition by checking for an empty string.
			string result = string.Empty;
			if (SecureNumber.GetHackingCount() > 0L)
			{
				result = "どこかで";
			}
			return result;
		}
	}
}
