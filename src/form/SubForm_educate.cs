using data;
using game;
using main;
#pragma warning disable 108, 114

namespace form {
    /// <summary>
    /// Clerk training (the clerk's window, soft key 強化), items used on a clerk and item combining.
    /// A clerk's level is the money_lv_ of its Human in GameForm.clerk_ (a customer's figure that
    /// clerks do not otherwise use); a higher level walks to a shelf to refill it faster
    /// (Human.DecideClerkWork).
    /// </summary>
    public partial class SubForm : MyFormBase, java.lang.JRunnable {
        /// <summary>A clerk's highest level, as an ingredient's.</summary>
        const int CLERK_LV_MAX = 99;
        /// <summary>The last training step open without the advanced manual (item 3), and with it.</summary>
        const int EDUCATE_STEP_BASIC = 5;
        const int EDUCATE_STEP_MAX = 8;

        /// <summary>The Human of GameForm.clerk_ with that clerk id.</summary>
        static Human Clerk(int id) {
            return (Human)GameForm.clerk_.ElementAt(GetClerkSelectNowFromHumanId(id));
        }

        /// <summary>The training step of GetEducateParam a clerk takes: its level, up to the last step open.</summary>
        static int EducateStep(Human h) {
            return System.Math.Min(h.money_lv_, GameForm.CheckHaveItem(3) ? EDUCATE_STEP_MAX : EDUCATE_STEP_BASIC);
        }

        /// <summary>A step costs its difficulty (GetEducateDifficault) in thousands: a figure made for this build.</summary>
        static int EducateCost(Human h) {
            return GameForm.GetEducateDifficault(EducateStep(h)) * 1000;
        }

        /// <summary>
        /// Trains the hired clerk id for the cost of its step: the level rises by the step's three
        /// gains (GetEducateParam) and the training counts into SAVEI_CLERK_EDUCATE_AMOUNT_SUM,
        /// which brings the advanced manual at 50 (GameForm.AddShopHighEducate).
        /// </summary>
        void Educate(int id) {
            Human h = Clerk(id);
            int cost = EducateCost(h);
            if (h.money_lv_ >= CLERK_LV_MAX) {
                return;
            }
            if (apdat_.GetNowMoney() < cost) {
                apdat_.AddPopup(LT("お金が足りません"), 40);
                return;
            }
            int[] gain = GameForm.GetEducateParam(EducateStep(h));
            apdat_.SubMoney(cost);
            apdat_.save_.ints[AppData.SAVEI_CLERK_EDUCATE_AMOUNT_SUM]++;
            GrowClerk(h, gain[0] + gain[1] + gain[2]);
        }

        void GrowClerk(Human h, int add) {
            h.money_lv_ = System.Math.Min(CLERK_LV_MAX, h.money_lv_ + add);
            apdat_.AddPopup(h.name_ + " Lv" + h.money_lv_, 40);
            GameForm.SetAutoSave();
        }

        /// <summary>
        /// An item used on the clerk picked before (clerk_[itemUseClerkNo_]): the
        /// nowUseItemAmount_ items are spent and the clerk gains a level for each rarity point of
        /// each, as an ingredient does. A clerk at the top level takes none. The window stays open.
        /// </summary>
        void UseItemOnClerk(int itemId) {
            Human h = (Human)GameForm.clerk_.ElementAt(itemUseClerkNo_);
            if (h.money_lv_ >= CLERK_LV_MAX) {
                return;
            }
            int n = Clamp(nowUseItemAmount_, 1, GameForm.haveEquipItemAll_[itemId]);
            GameForm.SubNewMoveItem(itemId, n);
            GrowClerk(h, MoveItem.GetRare(itemId) * n);
        }

        /// <summary>
        /// Combines the item picked (MoveItem.GetComposeResult): its COMPOSE_AMOUNT are spent and
        /// one item comes out, kept in compInfoItemId_ for the window that shows it. False, with
        /// a popup, when too few are held.
        /// </summary>
        bool Compose(int id) {
            if (GameForm.haveEquipItemAll_[id] < MoveItem.COMPOSE_AMOUNT) {
                apdat_.AddPopup(LT("合成には<0>個必要です", "" + MoveItem.COMPOSE_AMOUNT), 40);
                return false;
            }
            GameForm.SubNewMoveItem(id, MoveItem.COMPOSE_AMOUNT);
            compInfoItemId_ = MoveItem.GetComposeResult(id, AppData.Random(MoveItem.ITEM_MAX));
            GameForm.AddNewMoveItem(compInfoItemId_);
            GameForm.SetAutoSave();
            return true;
        }
    }
}
