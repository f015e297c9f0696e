/*
 * Supports the shop form with reward lookups, sales bookkeeping, scans over shop state and
 * one-time stock announcements. GetRewardFromChara maps a character id and a visit count to a
 * two-int reward pair, and it calls AddShopPopAll on every call. The two ShelfAddTotal methods add
 * sales to a shelf's goods and then to the matching entry in allRecipe_, capping both totals.
 * Other static helpers read the shared collections humans_, allRecipe_, okashiOnConveyor and
 * shelf_. The announcement methods read persistent counters in apdat_.save_.ints or the flag_list
 * array, push talk windows and add item stock, then raise a counter or set a flag so each
 * announcement fires once per stage.
 */
using kairo.unity.util;
using game;
using data;

namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Returns a new two-slot array built from a table: times picks one of four switch blocks,
        /// and id picks an entry within that block. Slot 0 holds a kind code and slot 1 a value,
        /// which may be a literal or a named constant. When the id or the times value matches no
        /// entry, the result stays [-1, 0]. The pair is only returned here and is not applied to
        /// game state by this method.
        /// </summary>
        public int[] GetRewardFromChara(int id, int times)
        {
            // A fresh int array is zero-filled, so slot 1 reads 0 whenever no case assigns it.
            int[] reward = new int[2];
            // -1 in slot 0 is the no-reward marker that callers see for unmatched ids and for
            // times outside 1–4.
            reward[0] = -1;
            // times is compared against exact values 1, 2, 3 and 4. A value such as 0 or 5 skips
            // every table and still reaches AddShopPopAll.
            if (times == 1)
            {
                // First-visit table. Every id from 21 through 74 has a case, so only ids outside
                // that range fall to default.
                switch (id)
                {
                    case 21:
                        reward[0] = 1;
                        // The slot 1 value here is a named constant used as a plain number. The
                        // caller receives that constant's integer value, so changing the constant
                        // elsewhere changes this reward too.
                        reward[1] = FLAG_LOSE_AND_ORG_100;
                        break;
                    case 22:
                        reward[0] = 1;
                        reward[1] = 9;
                        break;
                    case 23:
                        reward[0] = 4;
                        reward[1] = 10;
                        break;
                    case 24:
                        reward[0] = 5;
                        reward[1] = 5;
                        break;
                    case 25:
                        reward[0] = 1;
                        reward[1] = 36;
                        break;
                    case 26:
                        reward[0] = 8;
                        reward[1] = 2;
                        break;
                    case 27:
                        reward[0] = 4;
                        reward[1] = 33;
                        break;
                    case 28:
                        reward[0] = 8;
                        reward[1] = 7;
                        break;
                    case 29:
                        reward[0] = 6;
                        reward[1] = 7;
                        break;
                    case 30:
                        reward[0] = 1;
                        reward[1] = FLAG_MAKE_A;
                        break;
                    case 31:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 32:
                        reward[0] = 7;
                        reward[1] = 5;
                        break;
                    case 33:
                        // Slot 0 is set to -1, the same value an unmatched id gets, yet slot 1 is
                        // set to 8. Only slot 1 (8 here, 0 for an unmatched id) tells this entry
                        // apart from no entry.
                        reward[0] = -1;
                        reward[1] = 8;
                        break;
                    case 34:
                        reward[0] = 1;
                        reward[1] = 80;
                        break;
                    case 35:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 36:
                        reward[0] = 1;
                        reward[1] = 7;
                        break;
                    case 37:
                        reward[0] = -1;
                        reward[1] = 3;
                        break;
                    case 38:
                        reward[0] = 1;
                        reward[1] = FLAG_ACHIEVE_PARK_2;
                        break;
                    case 39:
                        reward[0] = 4;
                        reward[1] = 23;
                        break;
                    case 40:
                        reward[0] = 1;
                        reward[1] = FLAG_LABO_AVAILABLE;
                        break;
                    case 41:
                        reward[0] = 2;
                        reward[1] = 4;
                        break;
                    case 42:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 43:
                        reward[0] = 2;
                        reward[1] = 5;
                        break;
                    case 44:
                        reward[0] = 7;
                        reward[1] = 9;
                        break;
                    case 45:
                        reward[0] = 1;
                        reward[1] = FLAG_ADD_KOKOROE;
                        break;
                    case 46:
                        reward[0] = 1;
                        reward[1] = FLAG_FIRST_HAVE_MOVE_TRACK;
                        break;
                    case 47:
                        reward[0] = 6;
                        reward[1] = 4;
                        break;
                    case 48:
                        reward[0] = 1;
                        reward[1] = 11;
                        break;
                    case 49:
                        reward[0] = 6;
                        reward[1] = 5;
                        break;
                    case 50:
                        reward[0] = 4;
                        reward[1] = 11;
                        break;
                    case 51:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 52:
                        // This is another entry that pairs -1 in slot 0 with a non-zero slot 1
                        // value (2). Code that checks only slot 0 would treat it like an unlisted
                        // id.
                        reward[0] = -1;
                        reward[1] = 2;
                        break;
                    case 53:
                        reward[0] = -1;
                        reward[1] = 9;
                        break;
                    case 54:
                        reward[0] = 1;
                        reward[1] = FLAG_ACHIEVE_PARK_1;
                        break;
                    case 55:
                        reward[0] = 8;
                        reward[1] = 6;
                        break;
                    case 56:
                        reward[0] = 1;
                        reward[1] = FLAG_LAST_CONCOUR_FLAG;
                        break;
                    case 57:
                        reward[0] = 8;
                        reward[1] = 7;
                        break;
                    case 58:
                        reward[0] = 2;
                        reward[1] = 6;
                        break;
                    case 59:
                        reward[0] = 2;
                        reward[1] = 9;
                        break;
                    case 60:
                        reward[0] = 4;
                        reward[1] = DISCOVER_PROG_ROLE;
                        break;
                    case 61:
                        reward[0] = 2;
                        reward[1] = 3;
                        break;
                    case 62:
                        reward[0] = 1;
                        reward[1] = FLAG_ADD_CLERK_16;
                        break;
                    case 63:
                        reward[0] = 4;
                        reward[1] = FLAG_FIRST_EVOLVED;
                        break;
                    case 64:
                        reward[0] = 2;
                        reward[1] = 4;
                        break;
                    case 65:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 66:
                        reward[0] = 2;
                        reward[1] = 5;
                        break;
                    case 67:
                        reward[0] = 8;
                        reward[1] = 7;
                        break;
                    case 68:
                        reward[0] = 2;
                        reward[1] = 25;
                        break;
                    case 69:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    // Ids 68, 70, 71 and 72 all return the identical pair (2, 25), and ids 73 and
                    // 74 return (2, 35). Each case is independent, so editing one id's reward does
                    // not change the others.
                    case 70:
                        reward[0] = 2;
                        reward[1] = 25;
                        break;
                    case 71:
                        reward[0] = 2;
                        reward[1] = 25;
                        break;
                    case 72:
                        reward[0] = 2;
                        reward[1] = 25;
                        break;
                    case 73:
                        reward[0] = 2;
                        reward[1] = 35;
                        break;
                    case 74:
                        reward[0] = 2;
                        reward[1] = 35;
                        break;
                    // Ids below 21 or above 74 leave the array at [-1, 0].
                    default:
                        break;
                }
            }
            else if (times == 2)
            {
                // Second-visit table, which also covers ids 21 through 74. An id's reward here is
                // unrelated to its first-visit reward. For example, id 21 gives (1,
                // FLAG_LOSE_AND_ORG_100) on the first visit and (1, DISCOVER_PROG_KAIRO) on the
                // second.
                switch (id)
                {
                    case 21:
                        reward[0] = 1;
                        reward[1] = DISCOVER_PROG_KAIRO;
                        break;
                    case 22:
                        reward[0] = 1;
                        reward[1] = FLAG_ACHIEVE_UNIVERSITY_2;
                        break;
                    case 23:
                        reward[0] = 1;
                        reward[1] = 24;
                        break;
                    case 24:
                        reward[0] = 1;
                        reward[1] = 8;
                        break;
                    case 25:
                        reward[0] = 1;
                        reward[1] = DISCOVER_PROG_B_PDING;
                        break;
                    case 26:
                        reward[0] = 1;
                        reward[1] = FLAG_ITEM_TO_CLERK_AVAILABLE;
                        break;
                    case 27:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 28:
                        reward[0] = 1;
                        reward[1] = FLAG_CONCOUR_WIN_51;
                        break;
                    case 29:
                        // Ids 29, 30, 50, 51, 55 and 56 in this table all return (-1, 12), so slot
                        // 1 is the only non-marker value they carry.
                        reward[0] = -1;
                        reward[1] = 12;
                        break;
                    case 30:
                        reward[0] = -1;
                        reward[1] = 12;
                        break;
                    case 31:
                        reward[0] = 4;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 32:
                        reward[0] = 1;
                        reward[1] = FLAG_ADD_LIMIT_99999;
                        break;
                    case 33:
                        reward[0] = 4;
                        reward[1] = 17;
                        break;
                    case 34:
                        reward[0] = 8;
                        reward[1] = 4;
                        break;
                    case 35:
                        reward[0] = 2;
                        reward[1] = 14;
                        break;
                    case 36:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 37:
                        reward[0] = 1;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 38:
                        reward[0] = 2;
                        reward[1] = 15;
                        break;
                    case 39:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 40:
                        reward[0] = -1;
                        reward[1] = 15;
                        break;
                    case 41:
                        reward[0] = 8;
                        reward[1] = 2;
                        break;
                    case 42:
                        reward[0] = 5;
                        reward[1] = 9;
                        break;
                    case 43:
                        reward[0] = -1;
                        reward[1] = 18;
                        break;
                    case 44:
                        reward[0] = 1;
                        reward[1] = FLAG_REFORM_AVAILABLE;
                        break;
                    case 45:
                        reward[0] = 6;
                        reward[1] = 6;
                        break;
                    case 46:
                        reward[0] = -1;
                        reward[1] = 5;
                        break;
                    case 47:
                        reward[0] = 8;
                        reward[1] = 4;
                        break;
                    case 48:
                        reward[0] = 5;
                        reward[1] = 3;
                        break;
                    case 49:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 50:
                        reward[0] = -1;
                        reward[1] = 12;
                        break;
                    case 51:
                        reward[0] = -1;
                        reward[1] = 12;
                        break;
                    case 52:
                        reward[0] = 8;
                        reward[1] = 2;
                        break;
                    case 53:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 54:
                        reward[0] = 4;
                        reward[1] = 16;
                        break;
                    case 55:
                        reward[0] = -1;
                        reward[1] = 12;
                        break;
                    case 56:
                        reward[0] = -1;
                        reward[1] = 12;
                        break;
                    case 57:
                        reward[0] = 5;
                        reward[1] = 6;
                        break;
                    case 58:
                        reward[0] = 1;
                        reward[1] = 59;
                        break;
                    case 59:
                        reward[0] = 5;
                        reward[1] = 4;
                        break;
                    case 60:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 61:
                        reward[0] = 1;
                        reward[1] = FLAG_ACHIEVE_SUPER_2;
                        break;
                    case 62:
                        reward[0] = 1;
                        reward[1] = FLAG_ACHIEVE_OFFICE_TOWN_2;
                        break;
                    case 63:
                        reward[0] = 2;
                        reward[1] = 18;
                        break;
                    case 64:
                        reward[0] = 1;
                        reward[1] = 103;
                        break;
                    case 65:
                        reward[0] = 5;
                        reward[1] = 8;
                        break;
                    case 66:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 67:
                        reward[0] = 8;
                        reward[1] = 2;
                        break;
                    case 68:
                        reward[0] = 2;
                        reward[1] = 46;
                        break;
                    case 69:
                        reward[0] = 2;
                        reward[1] = 48;
                        break;
                    case 70:
                        reward[0] = 2;
                        reward[1] = 40;
                        break;
                    case 71:
                        reward[0] = 2;
                        reward[1] = 46;
                        break;
                    case 72:
                        reward[0] = 1;
                        reward[1] = FLAG_TUT_SELECT_MOVE_TIME;
                        break;
                    case 73:
                        reward[0] = 2;
                        reward[1] = DISCOVER_PROG_TIRAMISU;
                        break;
                    case 74:
                        reward[0] = 2;
                        reward[1] = 50;
                        break;
                    // Unlisted ids on the second visit return [-1, 0], the same as in the other
                    // tables.
                    default:
                        break;
                }
            }
            else if (times == 3)
            {
                // Third-visit table for ids 21 through 74. Several entries again keep slot 0 at -1
                // with a non-zero slot 1, such as id 22 with 12 and id 23 with 13.
                switch (id)
                {
                    case 21:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 22:
                        reward[0] = -1;
                        reward[1] = 12;
                        break;
                    case 23:
                        reward[0] = -1;
                        reward[1] = 13;
                        break;
                    case 24:
                        reward[0] = 1;
                        reward[1] = FLAG_HISYOKO_INVEST;
                        break;
                    case 25:
                        reward[0] = 2;
                        reward[1] = 14;
                        break;
                    case 26:
                        reward[0] = 2;
                        reward[1] = 15;
                        break;
                    case 27:
                        reward[0] = -1;
                        reward[1] = 15;
                        break;
                    case 28:
                        reward[0] = 5;
                        reward[1] = 7;
                        break;
                    case 29:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 30:
                        reward[0] = 8;
                        reward[1] = 7;
                        break;
                    case 31:
                        reward[0] = 1;
                        reward[1] = 23;
                        break;
                    case 32:
                        reward[0] = -1;
                        reward[1] = 18;
                        break;
                    case 33:
                        reward[0] = 1;
                        reward[1] = 33;
                        break;
                    case 34:
                        reward[0] = -1;
                        reward[1] = 20;
                        break;
                    case 35:
                        reward[0] = 1;
                        reward[1] = FLAG_ADD_LIMIT_9999;
                        break;
                    case 36:
                        reward[0] = 8;
                        reward[1] = 2;
                        break;
                    case 37:
                        reward[0] = 2;
                        reward[1] = 22;
                        break;
                    case 38:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 39:
                        reward[0] = 2;
                        reward[1] = 24;
                        break;
                    case 40:
                        reward[0] = 8;
                        reward[1] = 8;
                        break;
                    case 41:
                        reward[0] = 2;
                        reward[1] = 25;
                        break;
                    case 42:
                        reward[0] = 2;
                        reward[1] = 25;
                        break;
                    case 43:
                        reward[0] = 2;
                        reward[1] = 30;
                        break;
                    case 44:
                        reward[0] = 2;
                        reward[1] = 13;
                        break;
                    case 45:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 46:
                        reward[0] = 1;
                        reward[1] = FLAG_ACHIEVE_SPACE_1;
                        break;
                    case 47:
                        reward[0] = -1;
                        reward[1] = 14;
                        break;
                    case 48:
                        reward[0] = -1;
                        reward[1] = 15;
                        break;
                    case 49:
                        reward[0] = 1;
                        reward[1] = FLAG_MAKE_KAIRO;
                        break;
                    case 50:
                        reward[0] = 2;
                        reward[1] = 17;
                        break;
                    case 51:
                        reward[0] = -1;
                        reward[1] = 16;
                        break;
                    case 52:
                        reward[0] = 1;
                        reward[1] = FLAG_FIRST_RESULT_TRESURE;
                        break;
                    case 53:
                        reward[0] = -1;
                        reward[1] = 18;
                        break;
                    case 54:
                        reward[0] = 2;
                        reward[1] = 20;
                        break;
                    case 55:
                        reward[0] = 8;
                        reward[1] = 9;
                        break;
                    case 56:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 57:
                        reward[0] = 1;
                        reward[1] = 27;
                        break;
                    case 58:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 59:
                        reward[0] = -1;
                        reward[1] = 27;
                        break;
                    case 60:
                        reward[0] = 1;
                        reward[1] = 14;
                        break;
                    case 61:
                        reward[0] = 1;
                        reward[1] = FLAG_ACHIEVE_LUXURY_1;
                        break;
                    case 62:
                        reward[0] = 7;
                        reward[1] = 12;
                        break;
                    case 63:
                        reward[0] = -1;
                        reward[1] = 29;
                        break;
                    case 64:
                        reward[0] = 8;
                        reward[1] = 9;
                        break;
                    case 65:
                        reward[0] = 2;
                        reward[1] = 30;
                        break;
                    case 66:
                        reward[0] = 2;
                        reward[1] = 30;
                        break;
                    case 67:
                        reward[0] = 8;
                        reward[1] = 10;
                        break;
                    case 68:
                        reward[0] = 1;
                        reward[1] = FLAG_MAKE_AAA;
                        break;
                    case 69:
                        reward[0] = 1;
                        reward[1] = 62;
                        break;
                    case 70:
                        reward[0] = 1;
                        reward[1] = FLAG_USE_ITEM_AVAILABLE;
                        break;
                    case 71:
                        reward[0] = 2;
                        reward[1] = FLAG_FIRST_OPEN_GYOUSYOU;
                        break;
                    case 72:
                        reward[0] = 2;
                        reward[1] = 180;
                        break;
                    case 73:
                        reward[0] = 2;
                        // The value JP_POINT_3 is a named constant. Its integer value is what ends
                        // up in slot 1.
                        reward[1] = JP_POINT_3;
                        break;
                    case 74:
                        reward[0] = 2;
                        reward[1] = 240;
                        break;
                    // Unlisted ids on the third visit return [-1, 0].
                    default:
                        break;
                }
            }
            else if (times == 4)
            {
                // Fourth-visit table, which is the last one. Any times value of 5 or more matches
                // no branch and returns [-1, 0].
                switch (id)
                {
                    case 21:
                        reward[0] = 2;
                        reward[1] = 30;
                        break;
                    case 22:
                        reward[0] = 8;
                        reward[1] = 2;
                        break;
                    case 23:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 24:
                        reward[0] = 2;
                        reward[1] = 30;
                        break;
                    case 25:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 26:
                        reward[0] = 2;
                        reward[1] = 40;
                        break;
                    case 27:
                        reward[0] = 2;
                        reward[1] = 40;
                        break;
                    case 28:
                        reward[0] = 1;
                        reward[1] = FLAG_ACHIEVE_RESIDENTIAL_2;
                        break;
                    case 29:
                        reward[0] = 1;
                        reward[1] = FLAG_TUT_SELECT_MOVE_PLACE;
                        break;
                    case 30:
                        reward[0] = 2;
                        reward[1] = DISCOVER_PROG_WAFFLE;
                        break;
                    case 31:
                        reward[0] = 2;
                        reward[1] = DISCOVER_PROG_BABAROA;
                        break;
                    case 32:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 33:
                        reward[0] = 2;
                        reward[1] = DISCOVER_PROG_VANILLA;
                        break;
                    case 34:
                        reward[0] = 1;
                        reward[1] = FLAG_MAKING_SUSPEND;
                        break;
                    case 35:
                        reward[0] = 2;
                        reward[1] = 40;
                        break;
                    case 36:
                        reward[0] = 2;
                        reward[1] = DISCOVER_PROG_WAFFLE;
                        break;
                    case 37:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 38:
                        reward[0] = 2;
                        reward[1] = 38;
                        break;
                    case 39:
                        reward[0] = 8;
                        reward[1] = 9;
                        break;
                    case 40:
                        reward[0] = 1;
                        reward[1] = FLAG_ACHIEVE_GAMECENTER_2;
                        break;
                    case 41:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 42:
                        reward[0] = 2;
                        reward[1] = 80;
                        break;
                    case 43:
                        reward[0] = 1;
                        reward[1] = FLAG_ADD_SHOP_SUPER_BOOST_SKILL;
                        break;
                    case 44:
                        reward[0] = 2;
                        reward[1] = 25;
                        break;
                    case 45:
                        reward[0] = 2;
                        reward[1] = 26;
                        break;
                    case 46:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 47:
                        reward[0] = 2;
                        reward[1] = 30;
                        break;
                    case 48:
                        reward[0] = 2;
                        reward[1] = 30;
                        break;
                    case 49:
                        reward[0] = 2;
                        reward[1] = 35;
                        break;
                    case 50:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 51:
                        reward[0] = 2;
                        reward[1] = DISCOVER_PROG_WAFFLE;
                        break;
                    case 52:
                        reward[0] = 2;
                        reward[1] = DISCOVER_PROG_TIRAMISU;
                        break;
                    case 53:
                        reward[0] = 8;
                        reward[1] = 2;
                        break;
                    case 54:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 55:
                        reward[0] = 1;
                        reward[1] = FLAG_GET_LOGIN_SPECIAL_DAY;
                        break;
                    case 56:
                        reward[0] = 2;
                        reward[1] = FLAG_CONCOUR_WIN_51;
                        break;
                    case 57:
                        reward[0] = 2;
                        reward[1] = FLAG_FIRST_RESULT_TRESURE;
                        break;
                    case 58:
                        reward[0] = 2;
                        reward[1] = FIRST_ROLE_CHANGE;
                        break;
                    case 59:
                        reward[0] = 8;
                        reward[1] = 9;
                        break;
                    case 60:
                        reward[0] = 2;
                        reward[1] = FLAG_MAKE_SSS;
                        break;
                    case 61:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 62:
                        reward[0] = 2;
                        reward[1] = FLAG_DENDOU_APPEAR;
                        break;
                    case 63:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 64:
                        reward[0] = 8;
                        reward[1] = DISCOVER_PROG_BAUMU;
                        break;
                    case 65:
                        reward[0] = 2;
                        reward[1] = 80;
                        break;
                    case 66:
                        reward[0] = 1;
                        reward[1] = FLAG_AWARD_FIRST;
                        break;
                    case 67:
                        reward[0] = 2;
                        reward[1] = 220;
                        break;
                    case 68:
                        reward[0] = 2;
                        reward[1] = 230;
                        break;
                    case 69:
                        reward[0] = 2;
                        reward[1] = 240;
                        break;
                    case 70:
                        reward[0] = 1;
                        reward[1] = FLAG_MAKE_SSS;
                        break;
                    case 71:
                        reward[0] = 1;
                        reward[1] = FLAG_TUT_SELECT_MOVE_EQUIP;
                        break;
                    case 72:
                        reward[0] = 1;
                        reward[1] = FLAG_ACHIEVE_EVENTSITE_1;
                        break;
                    case 73:
                        reward[0] = 1;
                        reward[1] = 96;
                        break;
                    case 74:
                        reward[0] = 1;
                        reward[1] = FLAG_TUT_SELECT_MOVE_SWEETS;
                        break;
                    // Unlisted ids on the fourth visit return [-1, 0].
                    default:
                        break;
                }
            }
            // This call runs after the lookup on every path, including unmatched ids and times
            // outside 1–4, so each reward query also triggers it with argument 1.
            AddShopPopAll(1);
            // A new array is allocated on each call, so a caller may modify the returned pair
            // without affecting later lookups.
            return reward;
        }

        /// <summary>
        /// Adds addMoney to the money total of the goods on shelf shelf_id. If the goods carry a
        /// recipe id other than 100, it also adds the amount to the first matching recipe among the
        /// first 96 entries of allRecipe_. Both totals are capped at 999999999 after the addition.
        /// </summary>
        public static void ShelfAddTotalSumMoney(int shelf_id, int addMoney)
        {
            // 陳列棚の自身の値を加算
            (shelf_.ElementAt(shelf_id) as Shelf).goods_.totalSellMoney_ += addMoney;

            // The cap applies only after the addition and only upward. For example, 999999990 plus
            // 20 gives 1000000010, which is clamped to 999999999. A negative addMoney can lower
            // the total with no floor.
            if ((shelf_.ElementAt(shelf_id) as Shelf).goods_.totalSellMoney_ > 999999999)
            {
                (shelf_.ElementAt(shelf_id) as Shelf).goods_.totalSellMoney_ = 999999999;
            }

            // レシピ値を陳列棚の中身から検索して加算
            if ((shelf_.ElementAt(shelf_id) as Shelf).goods_.recipeId_ != 100)
            {
                // The scan bound is the fixed count 96, not allRecipe_.Size(), so only the first
                // 96 recipe entries are searched.
                for (int i = 0; i < 96; i++)
                {
                    // Matching is by recipeId_ value rather than by list position, so the recipe
                    // can sit at any index below 96.
                    if ((allRecipe_.ElementAt(i) as Sweets).recipeId_ == (shelf_.ElementAt(shelf_id) as Shelf).goods_.recipeId_)
                    {
                        (allRecipe_.ElementAt(i) as Sweets).totalSellMoney_ += addMoney;

                        // Same cap as the shelf total. For example, a recipe at 999999000 that
                        // receives 5000 becomes 999999999, not 1000004000.
                        if ((allRecipe_.ElementAt(i) as Sweets).totalSellMoney_ > 999999999)
                        {
                            (allRecipe_.ElementAt(i) as Sweets).totalSellMoney_ = 999999999;
                        }
                        // Stopping at the first match means only one recipe is credited, even if
                        // two entries share the same recipeId_.
                        break;
                    }
                }

            }
        }
        /// <summary>
        /// Mirrors ShelfAddTotalSumMoney for sold quantity. It adds addAmount to the shelf's goods
        /// and, unless the recipe id is 100, to the first matching recipe among the first 96. Both
        /// totals are capped at JP_POINT_6 instead of 999999999.
        /// </summary>
        public static void ShelfAddTotalSumAmount(int shelf_id, int addAmount)
        {
            (shelf_.ElementAt(shelf_id) as Shelf).goods_.totalSellAmount_ += addAmount;

            // The cap value is the constant JP_POINT_6. Any total above it after the addition is
            // set back to exactly that value, while a negative addAmount is not floored.
            if ((shelf_.ElementAt(shelf_id) as Shelf).goods_.totalSellAmount_ > JP_POINT_6)
            {
                (shelf_.ElementAt(shelf_id) as Shelf).goods_.totalSellAmount_ = JP_POINT_6;
            }

            // レシピ値を陳列棚の中身から検索して加算
            if ((shelf_.ElementAt(shelf_id) as Shelf).goods_.recipeId_ != 100)
            {
                // The same fixed 96-entry bound as the money version. The two methods must stay in
                // step so that money and quantity are credited to the same recipe.
                for (int i = 0; i < 96; i++)
                {
                    if ((allRecipe_.ElementAt(i) as Sweets).recipeId_ == (shelf_.ElementAt(shelf_id) as Shelf).goods_.recipeId_)
                    {
                        (allRecipe_.ElementAt(i) as Sweets).totalSellAmount_ += addAmount;

                        if ((allRecipe_.ElementAt(i) as Sweets).totalSellAmount_ > JP_POINT_6)
                        {
                            (allRecipe_.ElementAt(i) as Sweets).totalSellAmount_ = JP_POINT_6;
                        }
                        // Stops after the first matching recipe, so the amount is credited once.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the largest regiWaitCount_ among existing non-clerk humans. For example, waits
        /// of 3, 7 and 5, where the 7 belongs to a clerk, give 5.
        /// </summary>
        public static int GetCustomerRegiAmount()
        {
            // Starting at 0 makes the result 0 when humans_ is empty, when no human qualifies, or
            // when every qualifying count is 0 or less.
            int retMax = 0;
            for (int i = 0; i < humans_.Size(); ++i)
            {
                Human h = humans_.ElementAt(i) as Human;
                // Both conditions must hold: entries with exist_ false and staff with flagClerk_
                // true are skipped.
                if (h.exist_ == true && h.flagClerk_ == false)
                {
                    if (h.regiWaitCount_ > retMax)
                    {
                        retMax = h.regiWaitCount_;
                    }
                }
            }

            // Only the maximum is returned, not which customer holds it or how many are waiting.
            return retMax;
        }
        // ショップ拡張
        public void CheckShopAddShelfExtend()
        {
            // Nothing happens until the saved value at FLAG_DENDOU_APPEAR is non-zero.
            if (apdat_.save_.ints[FLAG_DENDOU_APPEAR] == 0)
            {
                return;
            }

            // The saved value at FLAG_CONCOUR_WIN_51 works as a stage counter. Each branch below
            // fires only at one exact stage (2, 3 or 4) and then raises it by one.
            int free = apdat_.save_.ints[FLAG_CONCOUR_WIN_51];
            // The saved value at FLAG_SET_OKASHI is compared against rising thresholds: 20, then
            // 80, then the value of the constant FLAG_FIRST_OPEN_GYOUSYOU.
            int set_okashi = apdat_.save_.ints[FLAG_SET_OKASHI];
            // The login total gates the later stages: at least 3 for stage 3 and at least 10 for
            // stage 4. The first stage's check of at least 0 passes for any non-negative total.
            int all_login = apdat_.GetTotalLoginAmount();

            // Because the branches are chained with else-if, at most one stage advances per call.
            // For example, with the counter at 2, set_okashi at 90 and 12 logins, this call fires
            // stage 2 and moves the counter to 3. Stage 3 can only fire on a later call.
            if (set_okashi >= 20 && free == 2 && all_login >= 0)
            {
                // Item id 5 is loaded to read its display name for the announcement text. The same
                // id is stocked below.
                data.ItemData idata = new data.ItemData(5);
                base.Push(SubForm.MakeTalkForm(FLAG_MAKE_C, "どうもこんにちは。<br>今日は新商品のお知らせにやってきました。"));
                // The template is passed through LT first and the "<0>" placeholder is replaced
                // afterwards with the translated item name. Any translation of the template must
                // therefore keep the literal "<0>".
                base.Push(SubForm.MakeTalkForm(FLAG_MAKE_C,
                        StringUtil.Replace(LT("<co=0066cc><0></co>を入荷しました。<br>これ買うとお店に設置できる棚の数が増えますよ!!\tぜひ買いにいらしてください。では、失礼します。"), "<0>", LT(idata.GetName()))));
                // Each stage adds one unit of item 5 to the shop stock, so completing all three
                // stages adds three units in total.
                AddItemStock(5, 1);
                free = free + 1;
                // Raising the saved counter is what prevents this stage from repeating and what
                // enables the next one. The local copy, free, is not read again in this call.
                apdat_.save_.ints[FLAG_CONCOUR_WIN_51] += 1;
            }
            else if (set_okashi >= 80 && free == 3 && all_login >= 3)
            {
                // Stage 3 is identical to stage 2 except for its gates: set_okashi of at least 80
                // and at least 3 logins.
                data.ItemData idata = new data.ItemData(5);
                base.Push(SubForm.MakeTalkForm(FLAG_MAKE_C, "どうもこんにちは。<br>今日は新商品のお知らせにやってきました。"));
                base.Push(SubForm.MakeTalkForm(FLAG_MAKE_C,
                        StringUtil.Replace(LT("<co=0066cc><0></co>を入荷しました。<br>これ買うとお店に設置できる棚の数が増えますよ!!\tぜひ買いにいらしてください。では、失礼します。"), "<0>", LT(idata.GetName()))));
                AddItemStock(5, 1);
                free = free + 1;
                apdat_.save_.ints[FLAG_CONCOUR_WIN_51] += 1;
            }
            else if (set_okashi >= FLAG_FIRST_OPEN_GYOUSYOU && free == 4 && all_login >= 10)
            {
                // Stage 4 is the last one. After it the counter reaches 5 and no branch matches
                // again, so later calls return without effect.
                data.ItemData idata = new data.ItemData(5);
                base.Push(SubForm.MakeTalkForm(FLAG_MAKE_C, "どうもこんにちは。<br>今日は新商品のお知らせにやってきました。"));
                base.Push(SubForm.MakeTalkForm(FLAG_MAKE_C,
                        StringUtil.Replace(LT("<co=0066cc><0></co>を入荷しました。<br>これ買うとお店に設置できる棚の数が増えますよ!!\tぜひ買いにいらしてください。では、失礼します。"), "<0>", LT(idata.GetName()))));
                AddItemStock(5, 1);
                free = free + 1;
                apdat_.save_.ints[FLAG_CONCOUR_WIN_51] += 1;
            }
        }

        /// <summary>
        /// A one-time announcement that stocks item 3. It is gated by the in-memory flag_list[14]
        /// rather than by a saved counter.
        /// </summary>
        public void AddShopHighEducate()
        {
            // It fires once the saved value at FLAG_FIRST_RESULT_TRESURE reaches 50 and flag 14 is
            // still unset.
            if (flag_list[14] == false
                && apdat_.save_.ints[FLAG_FIRST_RESULT_TRESURE] >= 50)
            {
                data.ItemData idata = new data.ItemData(3);
                string message = "おはようございます、新商品のお知らせに急いで歩いてやってきました。\t"
                            + "店員の教育はしていますか？<br><co=0066cc><0></co>を入荷しました。これを買えばさらに高度な店員教育もできますよ!!";
                // The whole two-part message is translated as one string before "<0>" is replaced
                // with the translated name of item 3.
                message = StringUtil.Replace(LT(message), "<0>", LT(idata.GetName()));

                base.Push(SubForm.MakeTalkForm(FLAG_MAKE_C, message));
                AddItemStock(3, 1);

                // Setting the flag after pushing the talk window and adding stock stops this block
                // from running on later calls.
                flag_list[14] = true;
            }
        }

        /// <summary>
        /// A one-time announcement that stocks item 36 when entry 18 of availConcours_ is positive.
        /// It is guarded by flag_list at index FLAG_ADD_SHOP_SUPER_BOOST_SKILL.
        /// </summary>
        public void AddShopSuperBoostSkill()
        {
            // The constant FLAG_ADD_SHOP_SUPER_BOOST_SKILL serves here as an index into flag_list,
            // so its value must stay within that array's bounds.
            if (flag_list[FLAG_ADD_SHOP_SUPER_BOOST_SKILL] == false
                && availConcours_[18] > 0)
            {
                data.ItemData idata = new data.ItemData(36);
                // This LT call takes the item name as a second argument instead of a separate
                // StringUtil.Replace step as in the other announcements.
                string message = LT("こ・・・こんにちは！なんか裏ｺﾝｸｰﾙが開催されたとかすごい事になってきましたね。\t"
                            + "さらに美味しいお菓子を作るために<0>を入荷しました。少し値が張りますが素晴らしい商品ですよ。", idata.GetName());

                base.Push(SubForm.MakeTalkForm(FLAG_MAKE_C, message));
                AddItemStock(36, 1);

                // Setting this flag makes the announcement and the stocking of item 36 happen only
                // once.
                flag_list[FLAG_ADD_SHOP_SUPER_BOOST_SKILL] = true;
            }
        }

        /// <summary>
        /// Returns true as soon as any recipe is both available and not currently on sale. It
        /// returns false for an empty list or when every available recipe is already selling.
        /// </summary>
        public static bool CheckHaveSetAvailRecipe()
        {
            // Unlike the sales helpers, this loop walks the full allRecipe_.Size() rather than a
            // fixed 96 entries.
            for (int i = 0; i < allRecipe_.Size(); ++i)
            {
                if ((allRecipe_.ElementAt(i) as Sweets).recipeAvailable_ == true &&
                    (allRecipe_.ElementAt(i) as Sweets).sellingNow_ == false)
                {
                    // An early return means the first qualifying recipe decides the result, and
                    // the remaining entries are not examined.
                    return true;
                }
            }

            // Reached only when no recipe satisfied both conditions.
            return false;
        }
        /// <summary>
        /// Removes every trace of okashi kind id on the conveyor in two steps. It first passes the
        /// existing count to RemoveConveyorOkashiKind, then deletes the matching TempOkashi entries
        /// from okashiOnConveyor.
        /// </summary>
        public static void EraseAllTargetStock(int id)
        {
            // The count is taken before anything is removed, so RemoveConveyorOkashiKind receives
            // the full amount that currently exists.
            int amount = GetExistOkashiKindAmount(id);
            RemoveConveyorOkashiKind(id, amount);

            // Iterating from the end keeps indices valid while removing. For example, with kinds
            // [id, x, id, id], this removes positions 3, 2 and then 0, and x stays at index 0. A
            // forward loop would shift elements and skip the one that follows each removal.
            for (int i = okashiOnConveyor.Size() - 1; i >= 0; --i)
            {
                if ((okashiOnConveyor.ElementAt(i) as TempOkashi).okashiKind_ == id)
                {
                    okashiOnConveyor.RemoveElementAt(i);
                }
            }
        }
        /// <summary>
        /// Counts the first 7 shelves that are available and hold okashi of the given kind. It
        /// returns true when that count is at or below the threshold selected by checkId.
        /// </summary>
        public static bool LastKindStock(int kind, int checkId)
        {
            int amount = 0;
            // Only shelf indices 0 through 6 are inspected. Shelves with available_ false are
            // ignored even if they hold this kind.
            for (int i = 0; i < 7; ++i)
            {
                if ((shelf_.ElementAt(i) as Shelf).goods_.okashiKind_ == kind
                    && (shelf_.ElementAt(i) as Shelf).available_ == true)
                {
                    amount = amount + 1;
                }
            }

            int checkAmount = 0;
            // A checkId of 1 or 2 selects threshold 0, 3 selects 1, and any other value keeps the
            // initial 0.
            if (checkId == 1)
            {
                checkAmount = 0;
            }
            if (checkId == 2)
            {
                checkAmount = 0;
            }
            if (checkId == 3)
            {
                checkAmount = 1;
            }

            // For example, with checkId 3, one matching shelf gives 1 <= 1, which is true, while
            // two give false. With checkId 1, true means no available shelf holds this kind.
            return (amount <= checkAmount);
        }
    }
}
