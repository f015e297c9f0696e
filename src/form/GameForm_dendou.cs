/*
 * Builds candidate ingredient lists and derives per-attribute requirement counters from the
 * judges' liked-attribute codes. Availability filtering sorts materials by genre into four shared
 * static lists. The judge-driven path resets those lists, tallies fifteen static counters and then
 * picks random distinct main materials. In both callers shown, the counters are rebuilt by
 * InitDendouNeedParam followed by CulcDendouNeedParam calls, because the latter only increments.
 * The survival path narrows the counters to one randomly chosen positive attribute before calling
 * SetAllNeedMaterial, with nowAddMaterialToReserv_ raised during that call.
 */
using System;
using main;
using form;
using data;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Clears the four lists and refills them from the first FLAG_YOBI_17 materials whose
		/// availList_ flag is set. Genre_ 1 goes to deco, 2 to sauce, 3 to main and 4 to dish; any
		/// other genre is added nowhere.
		/// </summary>
		public static void CheckAvailableOkashi_Dish(int dishSize)
		{
			availDeco_.RemoveAllElements();
			availSauce_.RemoveAllElements();
			availMain_.RemoveAllElements();
			availDish_.RemoveAllElements();
			if (dishSize == 3)
			{
				for (int i = 0; i < FLAG_YOBI_17; i++)
				{
					if (availList_[i])
					{
						Material material = new Material(i);
						material = (Material)materialAll_.ElementAt(i);
						if (material.genre_ == 1)
						{
							availDeco_.AddElement(material);
						}
						if (material.genre_ == 2)
						{
							availSauce_.AddElement(material);
						}
						if (material.genre_ == 3)
						{
							availMain_.AddElement(material);
						}
						if (material.genre_ == 4)
						{
							availDish_.AddElement(material);
						}
					}
				}
			}
			else
			{
				for (int j = 0; j < FLAG_YOBI_17; j++)
				{
					if (availList_[j])
					{
						Material material = new Material(j);
						material = (Material)materialAll_.ElementAt(j);
						// When dishSize is not 3, sauces (genre 2) and dishes (genre 4) with size_
						// 3 are skipped. Decorations and mains of any size still pass.
						if (material.size_ == 3 && (material.genre_ == 2 || material.genre_ == 4))
						{
							continue;
						}
						if (material.genre_ == 1)
						{
							availDeco_.AddElement(material);
						}
						if (material.genre_ == 2)
						{
							availSauce_.AddElement(material);
						}
						if (material.genre_ == 3)
						{
							availMain_.AddElement(material);
						}
						if (material.genre_ == 4)
						{
							availDish_.AddElement(material);
						}
					}
				}
			}
		}

		/// <summary>
		/// Resets the lists and the counters, then adds main + 2 distinct genre-3 materials with a
		/// nonzero id_ and a non-empty name_ to availMain_. Each search starts at a fresh random
		/// position. Only availMain_ is filled here before the work passes to SetAllNeedMaterial.
		/// </summary>
		public static void CheckAvailableDendouOkashi(int main, int deco_sauce)
		{
			availDeco_.RemoveAllElements();
			availSauce_.RemoveAllElements();
			availMain_.RemoveAllElements();
			availDish_.RemoveAllElements();
			Material material = new Material(0);
			CulcDendouNeedParamAll();
			int mainCount = 0;
			int offset = 0;
			int start = 0;
			int materialCount = materialAll_.Size();
			// Records the indices already taken so that no material is added twice. A value of -1
			// marks a free slot, and the ten slots limit how many picks can be recorded.
			int[] picked = new int[10];
			for (int i = 0; i < picked.Length; i++)
			{
				picked[i] = -1;
			}
			start = AppData.Random(materialCount);
			while (mainCount < main + 2)
			{
				for (; offset < materialCount; offset++)
				{
					// Scans circularly from start. For example, with 20 materials, start 15 and
					// offset 7, index 22 wraps to 2.
					int index = start + offset;
					if (index >= materialCount)
					{
						index -= materialCount;
					}
					if (((Material)materialAll_.ElementAt(index)).genre_ == 3 && ((Material)materialAll_.ElementAt(index)).id_ != 0 && ((Material)materialAll_.ElementAt(index)).name_ != string.Empty)
					{
						bool alreadyPicked = false;
						for (int j = 0; j < picked.Length; j++)
						{
							if (picked[j] == index)
							{
								alreadyPicked = true;
								break;
							}
						}
						if (alreadyPicked)
						{
							continue;
						}
						for (int k = 0; k < picked.Length; k++)
						{
							if (picked[k] == -1)
							{
								picked[k] = index;
								break;
							}
						}
						availMain_.AddElement((Material)materialAll_.ElementAt(index));
						mainCount++;
						// After each pick, the scan restarts at offset 0 from a new random start
						// for the next main.
						offset = 0;
						start = AppData.Random(materialCount);
						break;
					}
				}
			}
			SetAllNeedMaterial();
		}

		/// <summary>
		/// Zeroes the counters and adds the liked codes of judges 1 through dendouJudgeMax_. A
		/// maximum outside 1 to 5 leaves every counter at zero.
		/// </summary>
		public static void CulcDendouNeedParamAll()
		{
			InitDendouNeedParam();
			if (MakingForm.dendouJudgeMax_ == 1)
			{
				CulcDendouNeedParam(MakingForm.dendouJudge1_like);
			}
			else if (MakingForm.dendouJudgeMax_ == 2)
			{
				CulcDendouNeedParam(MakingForm.dendouJudge1_like);
				CulcDendouNeedParam(MakingForm.dendouJudge2_like);
			}
			else if (MakingForm.dendouJudgeMax_ == 3)
			{
				CulcDendouNeedParam(MakingForm.dendouJudge1_like);
				CulcDendouNeedParam(MakingForm.dendouJudge2_like);
				CulcDendouNeedParam(MakingForm.dendouJudge3_like);
			}
			else if (MakingForm.dendouJudgeMax_ == 4)
			{
				CulcDendouNeedParam(MakingForm.dendouJudge1_like);
				CulcDendouNeedParam(MakingForm.dendouJudge2_like);
				CulcDendouNeedParam(MakingForm.dendouJudge3_like);
				CulcDendouNeedParam(MakingForm.dendouJudge4_like);
			}
			else if (MakingForm.dendouJudgeMax_ == 5)
			{
				CulcDendouNeedParam(MakingForm.dendouJudge1_like);
				CulcDendouNeedParam(MakingForm.dendouJudge2_like);
				CulcDendouNeedParam(MakingForm.dendouJudge3_like);
				CulcDendouNeedParam(MakingForm.dendouJudge4_like);
				CulcDendouNeedParam(MakingForm.dendouJudge5_like);
			}
		}

		/// <summary>
		/// Counts the needs of judge 1 only. It then keeps a single positive counter, found by a
		/// circular scan from a random start among the 15 slots, and zeroes the rest before running
		/// SetAllNeedMaterial.
		/// </summary>
		public static int GetDendouSurvivalAddMaterialId()
		{
			int materialId = 0;
			for (int i = 0; i < survivalSeekNow_.Length; i++)
			{
				survivalSeekNow_[i] = 0;
			}
			InitDendouNeedParam();
			CulcDendouNeedParam(MakingForm.dendouJudge1_like);
			int start = AppData.Random(15);
			survivalSeekNow_[0] = denChocoNeed_;
			survivalSeekNow_[1] = denFruitNeed_;
			survivalSeekNow_[2] = denHeightNeed_;
			survivalSeekNow_[3] = denWahuuNeed_;
			survivalSeekNow_[4] = denSweetNeed_;
			survivalSeekNow_[5] = denTexHardNeed_;
			survivalSeekNow_[6] = denTexSoftNeed_;
			survivalSeekNow_[7] = denColorNeed_;
			survivalSeekNow_[8] = denBitterNeed_;
			survivalSeekNow_[9] = denCreamNeed_;
			survivalSeekNow_[10] = denHotNeed_;
			survivalSeekNow_[11] = denColdNeed_;
			survivalSeekNow_[12] = denRichNeed_;
			survivalSeekNow_[13] = denGorgeousNeed_;
			survivalSeekNow_[14] = denSimpleNeed_;
			int chosen = 0;
			for (int j = 0; j < survivalSeekNow_.Length; j++)
			{
				// With start 13, the scan checks slots 13, 14, then 0, 1 and so on. If no slot is
				// positive, chosen stays 0, and slot 0 is already zero, so every slot ends at
				// zero.
				int index = start + j;
				if (index >= 15)
				{
					index -= 15;
				}
				if (survivalSeekNow_[index] > 0)
				{
					chosen = index;
					break;
				}
			}
			for (int k = 0; k < survivalSeekNow_.Length; k++)
			{
				if (chosen == k)
				{
					continue;
				}
				survivalSeekNow_[k] = 0;
			}
			// Writes the single surviving count back into the den*Need_ fields, so
			// SetAllNeedMaterial works from one attribute.
			SetTempAddMaterial(survivalSeekNow_);
			// The flag is set only for the duration of this SetAllNeedMaterial call and is cleared
			// right after it.
			nowAddMaterialToReserv_ = true;
			SetAllNeedMaterial();
			nowAddMaterialToReserv_ = false;
			return materialId;
		}

		/// <summary>
		/// Copies survivalSeekNow_ slots 0 to 14 into the fifteen counters, in the same slot order
		/// GetDendouSurvivalAddMaterialId uses to fill it.
		/// </summary>
		public static void SetTempAddMaterial(int[] tempAdd)
		{
			denChocoNeed_ = survivalSeekNow_[0];
			denFruitNeed_ = survivalSeekNow_[1];
			denHeightNeed_ = survivalSeekNow_[2];
			denWahuuNeed_ = survivalSeekNow_[3];
			denSweetNeed_ = survivalSeekNow_[4];
			denTexHardNeed_ = survivalSeekNow_[5];
			denTexSoftNeed_ = survivalSeekNow_[6];
			denColorNeed_ = survivalSeekNow_[7];
			denBitterNeed_ = survivalSeekNow_[8];
			denCreamNeed_ = survivalSeekNow_[9];
			denHotNeed_ = survivalSeekNow_[10];
			denColdNeed_ = survivalSeekNow_[11];
			denRichNeed_ = survivalSeekNow_[12];
			denGorgeousNeed_ = survivalSeekNow_[13];
			denSimpleNeed_ = survivalSeekNow_[14];
		}

		/// <summary>
		/// Adds one to a counter for each of the first four codes in need, so need must hold at
		/// least four entries. Codes 7 and 15 both raise denSimpleNeed_, and unlisted codes are
		/// ignored. For example, {1, 1, 6, 20} adds 2 to denChocoNeed_ and 1 to denFruitNeed_.
		/// </summary>
		public static void CulcDendouNeedParam(int[] need)
		{
			for (int i = 0; i < 4; i++)
			{
				if (need[i] == 1)
				{
					denChocoNeed_++;
				}
				else if (need[i] == 3)
				{
					denTexHardNeed_++;
				}
				else if (need[i] == 2)
				{
					denTexSoftNeed_++;
				}
				else if (need[i] == 0)
				{
					denSweetNeed_++;
				}
				else if (need[i] == 4)
				{
					denWahuuNeed_++;
				}
				else if (need[i] == 5)
				{
					denHeightNeed_++;
				}
				else if (need[i] == 6)
				{
					denFruitNeed_++;
				}
				else if (need[i] == 8)
				{
					denBitterNeed_++;
				}
				else if (need[i] == 9)
				{
					denCreamNeed_++;
				}
				else if (need[i] == 10)
				{
					denHotNeed_++;
				}
				else if (need[i] == 11)
				{
					denColdNeed_++;
				}
				else if (need[i] == 12)
				{
					denRichNeed_++;
				}
				else if (need[i] == 13)
				{
					denColorNeed_++;
				}
				else if (need[i] == 14)
				{
					denGorgeousNeed_++;
				}
				else if (need[i] == 15)
				{
					denSimpleNeed_++;
				}
				else if (need[i] == 7)
				{
					denSimpleNeed_++;
				}
			}
		}

		/// <summary>
		/// Must run before CulcDendouNeedParam, which only increments; otherwise counts from an
		/// earlier set of judges would carry over.
		/// </summary>
		public static void InitDendouNeedParam()
		{
			denChocoNeed_ = 0;
			denFruitNeed_ = 0;
			denHeightNeed_ = 0;
			denWahuuNeed_ = 0;
			denSweetNeed_ = 0;
			denTexHardNeed_ = 0;
			denColorNeed_ = 0;
			denBitterNeed_ = 0;
			denCreamNeed_ = 0;
			denHotNeed_ = 0;
			denColdNeed_ = 0;
			denRichNeed_ = 0;
			denGorgeousNeed_ = 0;
			denSimpleNeed_ = 0;
			denTexSoftNeed_ = 0;
		}
	}

}
