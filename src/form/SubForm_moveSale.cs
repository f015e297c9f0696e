using kairo.unity.ui;
using data;
using game;
using main;
#pragma warning disable 108, 114

namespace form {
    /// <summary>
    /// Static helpers of the sub forms that the shop screen and the game data call: peddling
    /// figures, the gacha campaign dates, the recipe-lab sweet and the item list order.
    /// </summary>
    public partial class SubForm : MyFormBase, java.lang.JRunnable {
        /// <summary>
        /// The share, in percent, of a place's customers the player has met while peddling.
        /// A place with no customers gives 0.
        /// </summary>
        public static int CulcMoveSellPlaceAchievement(int place) {
            int[] all = MoveSalesCustomer.GetPlaceCustomerAll(place);
            int total = 0;
            int met = 0;
            for (int i = 0; i < all.Length; i++) {
                if (all[i] == 0) {
                    continue;
                }
                total++;
                if (i < GameForm.moveSellDiscoverCustomer_.Length && GameForm.moveSellDiscoverCustomer_[i]) {
                    met++;
                }
            }
            return total == 0 ? 0 : met * 100 / total;
        }

        /// <summary>The sweets taken on the trip (recipe indexes; -1 is an empty slot).</summary>
        static Sweets[] MoveSweets() {
            int[] slots = { nowMoveOkashi_1, nowMoveOkashi_2, nowMoveOkashi_3 };
            var list = new System.Collections.Generic.List<Sweets>();
            foreach (int slot in slots) {
                if (slot >= 0 && slot < GameForm.allRecipe_.Size()) {
                    list.Add((Sweets)GameForm.allRecipe_.ElementAt(slot));
                }
            }
            return list.ToArray();
        }

        public static int GetMoveSweetsAppSum() {
            long sum = 0;
            foreach (Sweets s in MoveSweets()) {
                sum += s.finalAppearance_;
            }
            return (int)sum;
        }

        public static int GetMoveSweetsTasSum() {
            long sum = 0;
            foreach (Sweets s in MoveSweets()) {
                sum += s.finalTaste_;
            }
            return (int)sum;
        }

        public static int GetMoveSweetsFlaSum() {
            long sum = 0;
            foreach (Sweets s in MoveSweets()) {
                sum += s.finalFlavor_;
            }
            return (int)sum;
        }

        static int CountEquipped() {
            int n = 0;
            for (int i = 0; i < equipItemNow_.Length; i++) {
                if (equipItemNow_[i] >= 0) {
                    n++;
                }
            }
            return n;
        }

        /// <summary>Each equipped item takes one place of the cargo.</summary>
        public static int GetEquipWeight() {
            return CountEquipped();
        }

        /// <summary>Each equipped item gives room for one treasure.</summary>
        public static int GetEquipTresure() {
            return CountEquipped();
        }

        /// <summary>
        /// Minutes a task of the trip plan (planNow_) lasts: the trip length picked for it;
        /// -1 (no task) lasts nothing.
        /// </summary>
        public static int GetPlanNeedTime(int task) {
            return task < 0 ? 0 : thisPlanTime_;
        }

        /// <summary>Shows treasure bubble kind over the peddling result for frames frames.</summary>
        public static void SetTresureFukidashi(int kind, int frames) {
            tresureFukidashi_ = kind;
            tresureFukidashiFrame_ = frames;
        }

        /// <summary>Three marks, the first rare ones filled.</summary>
        public static void DrawRareGauge(Graphics g, int rare, int x, int y) {
            for (int i = 0; i < 3; i++) {
                if (i < rare) {
                    g.SetColor(255, 200, 0);
                } else {
                    g.SetColor(160, 160, 160);
                }
                g.FillRect(x + i * 7, y, 5, 5);
            }
        }

        /// <summary>The position in GameForm.clerk_ of the clerk with that id, or 0.</summary>
        public static int GetClerkSelectNowFromHumanId(int id) {
            for (int i = 0; i < GameForm.clerk_.Size(); i++) {
                if (((Human)GameForm.clerk_.ElementAt(i)).id_ == id) {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>Empties the sweet being upgraded in the recipe lab.</summary>
        public static void InitKyoukaSweets() {
            tempKyoukaSweets.ResetSweets();
            kyoukaUpVolume = 0;
            kyoukaUpTaste = 0;
            kyoukaUpFlavor = 0;
            nowRestKyoukaPoint_ = 0;
        }

        /// <summary>Orders the player's items by id, so equal items stand together.</summary>
        public static void SortShowItem() {
            int n = GameForm.haveItem_.Size();
            var items = new System.Collections.Generic.List<ItemData>();
            for (int i = 0; i < n; i++) {
                items.Add((ItemData)GameForm.haveItem_.ElementAt(i));
            }
            // OrderBy is stable, so equal ids keep their order.
            var sorted = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderBy(items, item => item.id_));
            GameForm.haveItem_.RemoveAllElements();
            foreach (ItemData item in sorted) {
                GameForm.haveItem_.AddElement(item);
            }
        }

        public static void SetCampEndMonth(int month) {
            camp_end_month = month;
        }

        public static void SetCampEndDay(int day) {
            camp_end_day = day;
        }

        /// <summary>
        /// Finds the listed campaign whose dates hold today's month and day (the game's clock) and
        /// keeps its index in nowCampWeek; -1 when none does.
        /// </summary>
        public static void CheckCompareWithNowCampaignID_2() {
            int today = (int)AppData.appliTimeMonth_ * 100 + (int)AppData.appliTimeDay_;
            nowCampWeek = -1;
            for (int i = 0; i < campVer.Length; i++) {
                int start = campStartMonth[i] * 100 + campStartDay[i];
                int end = campEndMonth[i] * 100 + campEndDay[i];
                if (today >= start && today <= end) {
                    nowCampWeek = i;
                }
            }
        }

        /// <summary>Outside a campaign day no campaign counts.</summary>
        public static void CheckCompareWithNowCampaignID(bool campaignDay) {
            if (!campaignDay) {
                nowCampWeek = -1;
            }
        }
    }
}
