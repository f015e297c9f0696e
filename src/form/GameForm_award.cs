using main;

namespace form
{
	// The shop award: the tier each kind is at, the December rank that follows from the shop's
	// figures for the kind entered, and the prize that rank brings.
	public partial class GameForm : MyFormBase
	{
		// Per kind (clerk, material, satisfaction) and tier 1-4: the figure a first place needs.
		static readonly int[][] AWARD_NEED = {
			new int[] { 2, 4, 7, 10 },
			new int[] { 20, 50, 90, 130 },
			new int[] { 20, 60, 150, 300 },
		};
		// First tier-won slot of each kind; the slots run clerk, satisfaction, material, 4 a kind.
		static readonly int[] AWARD_WON_SLOT = {
			AppData.SAVEI_GET_P_AWARD_CLE_1, AppData.SAVEI_GET_P_AWARD_MAT_1, AppData.SAVEI_GET_P_AWARD_SAT_1
		};

		/// <summary>The tier (1-4) a kind (0 clerk, 1 material, 2 satisfaction) is offered at: one past the
		/// last tier it won; 5 once all four are won (no more entry).</summary>
		public static int GetAwardTier(int kind)
		{
			int tier = 1;
			while (tier <= 4 && apdat_.save_.ints[AWARD_WON_SLOT[kind] + tier - 1] != 0)
			{
				tier++;
			}
			return tier;
		}

		/// <summary>The ENTRY_AWARD_ value of a kind at its tier, ENTRY_AWARD_NOTHING when all are won.</summary>
		public static int GetAwardEntry(int kind)
		{
			int tier = GetAwardTier(kind);
			return tier > 4 ? AppData.ENTRY_AWARD_NOTHING : 3 * (tier - 1) + kind + 1;
		}

		/// <summary>The shop's figure an award kind is judged on: hired clerks, ingredients found, or
		/// the satisfaction of the regular customers.</summary>
		public static int GetAwardScore(int kind)
		{
			int score = 0;
			if (kind == 0)
			{
				for (int i = 0; i < clerk_.Size(); i++)
				{
					if (((game.Human)clerk_.ElementAt(i)).exist_)
					{
						score++;
					}
				}
			}
			else if (kind == 1)
			{
				for (int i = 0; i < availList_.Length; i++)
				{
					if (availList_[i])
					{
						score++;
					}
				}
			}
			else
			{
				int[] list = GetAvailableCustomerList();
				for (int i = 0; i < list.Length && list[i] != -1; i++)
				{
					game.Human h = GetHumanFromId(list[i]);
					if (h != null)
					{
						score += h.money_lv_;
					}
				}
			}
			return score;
		}

		static game.Human GetHumanFromId(int id)
		{
			for (int i = 0; i < humans_.Size(); i++)
			{
				game.Human h = (game.Human)humans_.ElementAt(i);
				if (h.id_ == id)
				{
					return h;
				}
			}
			return null;
		}

		/// <summary>Works out the rank of the entry (an ENTRY_AWARD_ value) into rankingNow_ and keeps it
		/// with its score in this year's award result. A figure at the tier's need is first; below it
		/// the rank falls evenly to 100.</summary>
		public static int CulcAwardRank(int entry)
		{
			if (entry <= AppData.ENTRY_AWARD_NOTHING || entry >= AppData.ENTRY_AWARD_ALL)
			{
				rankingNow_ = 1000;
				return rankingNow_;
			}
			int kind = (entry - 1) % 3;
			int tier = (entry - 1) / 3 + 1;
			int need = AWARD_NEED[kind][tier - 1];
			int score = GetAwardScore(kind);
			rankingNow_ = score >= need ? 1 : 1 + (need - score) * 99 / need;
			int year = apdat_.save_.ints[AppData.SAVEI_YEAR];
			if (year >= 0 && year < apdat_.allAwardResult_.Length)
			{
				apdat_.allAwardResult_[year] = rankingNow_;
				apdat_.allAwardResultScore_[year] = score;
			}
			return rankingNow_;
		}

		/// <summary>The prize of the rank: satisfaction medals by tier for the top ten; first place also
		/// wins the tier (the next invitation offers the one above) and a premium ticket. Returns the
		/// medals given.</summary>
		public static int GiveAwardPrize(int entry)
		{
			if (entry <= AppData.ENTRY_AWARD_NOTHING || entry >= AppData.ENTRY_AWARD_ALL)
			{
				return 0;
			}
			int kind = (entry - 1) % 3;
			int tier = (entry - 1) / 3 + 1;
			int medal = rankingNow_ == 1 ? 30 * tier : rankingNow_ <= 3 ? 10 * tier : rankingNow_ <= 10 ? 3 * tier : 0;
			if (rankingNow_ == 1)
			{
				apdat_.save_.ints[AWARD_WON_SLOT[kind] + tier - 1] = 1;
				apdat_.AddPlatinumMedal(1);
			}
			apdat_.AddMedal(medal);
			return medal;
		}

		// A recipe's overall rank (D, C, B, A, AA, AAA, S, SS, SSS) by its appearance, taste and
		// flavour together: the least total of each rank.
		static readonly int[] RECIPE_RANK_NEED = { 0, 150, 250, 400, 600, 900, 1300, 2000, 3000 };
		// The ranks the patissiers' association writes for (C, A, AAA, S, SSS), with their timer and flag.
		static readonly int[] GRANT_RANK = { 1, 3, 5, 6, 8 };

		public static int GetRecipeRank(data.Sweets s)
		{
			int total = s.finalAppearance_ + s.finalTaste_ + s.finalFlavor_;
			int rank = 0;
			while (rank + 1 < RECIPE_RANK_NEED.Length && total >= RECIPE_RANK_NEED[rank + 1])
			{
				rank++;
			}
			return rank;
		}

		/// <summary>The first recipe of the shop's own at rank C, A, AAA, S or SSS arms that rank's
		/// letter (delay_time_list[DELAY_MAKE_C..SSS]), once each (flag_list[FLAG_MAKE_C..SSS]);
		/// several reached at once come one after another.</summary>
		public static void CheckRecipeRankGrant(data.Sweets s)
		{
			int rank = GetRecipeRank(s);
			int wait = 0;
			for (int i = 0; i < GRANT_RANK.Length; i++)
			{
				if (rank >= GRANT_RANK[i] && !flag_list[FLAG_MAKE_C + i])
				{
					flag_list[FLAG_MAKE_C + i] = true;
					wait += 100;
					delay_time_list[DELAY_MAKE_C + i] = (short)wait;
				}
			}
		}

		/// <summary>A peddling trip has failed (moveSalesFailed_, the truck stuck with no stamina):
		/// the shop is asked whether a premium ticket calls the tow truck; UpdateDialog takes the
		/// answer.</summary>
		void AskMoveSalesTow()
		{
			if (!moveSalesFailed_ || dialog_ != null || dialogNow_ || formMan_.GetTopForm() != this)
			{
				return;
			}
			string sentence = LT("販売員の体力が尽きて動けなくなりました…<br><co=0000ff>ﾌﾟﾚﾐｱﾁｹｯﾄ</co>を１枚使ってﾚｯｶｰ車で回収しますか？");
			if (!Jp())
			{
				sentence = AppData.ReplaceRate(sentence, 1);
			}
			dialog_ = SubForm.MakeDialog(sentence, "はい\tいいえ");
			Push(dialog_);
		}
	
		/// <summary>The ending: in month ENDING_MONTH of year ENDING_YEAR (15 years from the April the
		/// shop opened) the game is cleared once (SAVEI_ENDING, which also stops the money high
		/// score) and the clear points (CulcClearPoint) are shown; the best of them is the high score.</summary>
		void CheckEnding()
		{
			if (apdat_.save_.ints[AppData.SAVEI_ENDING] != 0 || formMan_.GetTopForm() != this)
			{
				return;
			}
			int year = apdat_.save_.ints[AppData.SAVEI_YEAR];
			if (year < AppData.ENDING_YEAR || (year == AppData.ENDING_YEAR && apdat_.save_.ints[AppData.SAVEI_MONTH] + 1 < AppData.ENDING_MONTH))
			{
				return;
			}
			apdat_.save_.ints[AppData.SAVEI_ENDING] = 1;
			Push(SubForm.MakeTalkForm("開店から<co=0066cc>15年</co>が経ちました。ここまでのお店の成果を見てみましょう!!"));
			Push(SubForm.MakeClearPointForm());
			long point = CulcClearPoint();
			if (point > apdat_.GetHighScore())
			{
				apdat_.SetHighScore(point);
			}
			SetAutoSave();
		}
	}
}
