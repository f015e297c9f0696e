/*
 * Drives the game through a test `Player` to check the items held: used on an ingredient or a
 * clerk, carried on the truck's trip, and combined two into one. Each test starts from `NewGame`,
 * which clears the ingredient levels and waits for the shop form to be on top. It then reads the
 * static counts in `GameForm.haveEquipItemAll_` before and after taps. `OrderTrip` is `internal`,
 * so other test classes can reuse it, and `Dispose` clears a static flag after each test.
 */
using System.Linq;
using form;
using kairo.unity.ui;
using kairo.unity.ui.input;
using main;
using Xunit;

namespace Game.Tests
{
    /// <summary>Items (job 25): a peddling item used on an ingredient grows its level.</summary>
    public class ItemTests : System.IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test and disposes it after that test. This puts the
        /// static `GameForm.addNewMoveItem_` back to false, so a value left by one test does not
        /// reach the next.
        /// </summary>
        public void Dispose()
        {
            GameForm.addNewMoveItem_ = false;
        }

        /// <summary>
        /// True only while the game form itself is the top form, with no window or talk over it.
        /// </summary>
        static bool OnShop(Player p) => FormManager.GetInstance().GetTopForm() == p.Data.frmGame_;

        /// <summary>A new game with item use open, the ingredient levels of the process cleared.</summary>
        static Player NewGame()
        {
            Player p = SystemTests.NewGame();
            // An empty array makes `Level` read 0 for every ingredient id, so each test starts
            // with no ingredient levels.
            p.Data.sys_.bins[AppData.SYSSAVEB_MATERIAL_LV] = new sbyte[0];
            p.Data.frmGame_.EnableUseItemMenu();
            // Gives up after 100 steps if the shop is still covered.
            SystemTests.RunUntil(p, () => OnShop(p), 100);
            return p;
        }

        /// <summary>
        /// The first ingredient in `materialAll_`; its name and id are used to find it in the list
        /// and to read its level.
        /// </summary>
        static data.Material Material0 => (data.Material)GameForm.materialAll_.ElementAt(0);

        static int Level(Player p, int id)
        {
            sbyte[] lv = p.Data.sys_.bins[AppData.SYSSAVEB_MATERIAL_LV];
            // Ids past the end of the array count as level 0. With the empty array set in
            // `NewGame`, any id reads 0 until an item writes a level.
            return id < lv.Length ? lv[id] : 0;
        }

        /// <summary>Tab 3, "食材強化", the first ingredient: the list of items held.</summary>
        static void OpenItemsFor(Player p, string material)
        {
            // Tab 3 of 48-pixel tabs, tapped at its centre: 3 × 48 + 24 = 168.
            p.Tap(3 * 48 + 24, 370);
            p.Wait(1);
            p.TapText(GameForm.MAIN_MENU_ITEM_TO_MATERIAL);
            p.WaitFor(material);
            p.TapText(material);
            p.Wait(1);
        }

        [Fact]
        public void AnItemUsedOnAnIngredientGrowsItsLevel()
        {
            Player p = NewGame();
            // The straw hat's count (item 0) is read first, because the label to tap carries the
            // live count.
            int straw = GameForm.haveEquipItemAll_[0];
            OpenItemsFor(p, Material0.name_);
            p.WaitFor("麦わら帽子 ×" + straw);
            p.TapText("麦わら帽子 ×" + straw);
            // One hat is spent and the level goes from 0 to 1.
            Assert.Equal(straw - 1, GameForm.haveEquipItemAll_[0]);
            Assert.Equal(1, Level(p, Material0.id_));
            // The window stays for more; back leaves it. The new level is told in a popup.
            p.Key(Key.SOFT2);
            // Two backs are needed: the first leaves the item window and the second the ingredient
            // list, before the shop is on top again.
            p.Key(Key.SOFT2);
            Assert.True(OnShop(p));
            // The newest popup is the last one in the buffer.
            AppData.Popup popup = (AppData.Popup)p.Data.popupBuffer_.LastElement();
            Assert.Equal(Material0.name_ + " Lv1", popup.text_);
        }

        [Fact]
        public void AnIngredientGrowsByTheItemsRarityUpTo99()
        {
            Player p = NewGame();
            GameForm.AddNewMoveItem(45, 2);
            // The ring (item 45) has rarity 3, so one ring raises a level by 3.
            Assert.Equal(3, data.MoveItem.GetRare(45));
            OpenItemsFor(p, Material0.name_);
            p.TapText("ルビーの指輪 ×2");
            // Level 0 + 3 = 3, and the ring count drops from 2 to 1.
            Assert.Equal(3, Level(p, Material0.id_));
            Assert.Equal(1, GameForm.haveEquipItemAll_[45]);

            // Near the top the level stops at 99, and at 99 no item is taken.
            p.Data.sys_.bins[AppData.SYSSAVEB_MATERIAL_LV][Material0.id_] = 98;
            // 98 + 3 would be 101, so the level is capped at 99 and the last ring is still spent.
            p.TapText("ルビーの指輪 ×1");
            Assert.Equal(99, Level(p, Material0.id_));
            Assert.Equal(0, GameForm.haveEquipItemAll_[45]);
            int straw = GameForm.haveEquipItemAll_[0];
            // At 99 a hat changes nothing: the level stays and the hat count is unchanged.
            p.TapText("麦わら帽子 ×" + straw);
            Assert.Equal(99, Level(p, Material0.id_));
            Assert.Equal(straw, GameForm.haveEquipItemAll_[0]);
        }
        /// <summary>Three recipes and the truck's order run to its end: three sweets, the place and
        /// the length at these rows of their lists (公園 and 30 minutes by default).</summary>
        internal static void OrderTrip(Player p, int place = 0, int length = 0)
        {
            // Adds this item before the order is placed.
            GameForm.AddHaveItem(GameForm.FLAG_ADD_SHOP_SUPER_BOOST_SKILL);
            foreach (string name in new[] { "ａ", "ｂ", "ｃ" })
            {
                data.Sweets s = new data.Sweets();
                s.name_ = name;
                // The three figures are set by hand, so the recipes need no making.
                s.finalAppearance_ = s.finalTaste_ = s.finalFlavor_ = 100;
                s.sellPrice_ = 300;
                GameForm.AddNewRecipe(s, false);
            }
            p.Wait(2);
            p.Tap(120, 370);
            p.Wait(2);
            p.TapText(GameForm.MAIN_MENU_MOVE_ORDER);
            // For each list in turn, DOWN is pressed row times and then SELECT. The three zeros
            // pick the first row three times. For example, place = 2 sends DOWN, DOWN, SELECT.
            foreach (int row in new[] { 0, 0, 0, place, length })
            {
                for (int i = 0; i < row; i++)
                {
                    p.Key(Key.DOWN);
                }
                p.Key(Key.SELECT);
            }
        }

        [Fact]
        public void ItemsHeldGoOnTheTripAndComeBackAfterIt()
        {
            Player p = NewGame();
            OrderTrip(p);
            // Picking the bell (item 5) takes it from the held count before the truck leaves.
            p.TapText("ベル ×1");
            Assert.Equal(0, GameForm.haveEquipItemAll_[5]);
            Assert.False(GameForm.CheckMoveSalesNow());
            p.TapText("出発");
            Assert.True(GameForm.CheckMoveSalesNow());
            Assert.True(GameForm.CheckEquipItemId(5));
            Assert.False(GameForm.CheckEquipItemId(0));

            // 31 minutes pass on the clock, one more than the default 30-minute trip.
            p.Data.appliUnixTime_ += 31 * 60;
            p.WaitFor("無事に成功したみたいです");
            // The result talk has to close before the shop is on top.
            SystemTests.RunUntil(p, () => OnShop(p), 100);
            // The bell is back in the held count and no longer equipped.
            Assert.Equal(1, GameForm.haveEquipItemAll_[5]);
            Assert.False(GameForm.CheckEquipItemId(5));
        }

        [Fact]
        public void FullSlotsSendTheTruckAndBackCallsTheOrderOff()
        {
            Player p = NewGame();
            OrderTrip(p);
            p.TapText("ベル ×1");
            // Back before departure cancels the order: the bell returns and nothing is on sale.
            p.Key(Key.SOFT2);
            Assert.True(OnShop(p));
            Assert.False(GameForm.CheckMoveSalesNow());
            Assert.Equal(1, GameForm.haveEquipItemAll_[5]);
            Assert.False(GameForm.CheckEquipItemId(5));

            // Three slots at the first level: the third item picked sends the truck.
            GameForm.AddNewMoveItem(45);
            p.Tap(120, 370);
            p.Wait(2);
            p.TapText(GameForm.MAIN_MENU_MOVE_ORDER);
            // Five SELECTs give the same picks as `OrderTrip` with its defaults. The recipes made
            // by the first call are still there, so none are added.
            for (int i = 0; i < 5; i++)
            {
                p.Key(Key.SELECT);
            }
            p.TapText("ベル ×1");
            p.TapText("ルビーの指輪 ×1");
            // The third pick fills the last slot and the truck leaves with no tap on 出発.
            p.TapText("麦わら帽子 ×1");
            Assert.True(GameForm.CheckMoveSalesNow());
            Assert.Equal(1, GameForm.haveEquipItemAll_[10]);
            Assert.True(GameForm.CheckEquipItemId(0) && GameForm.CheckEquipItemId(5) && GameForm.CheckEquipItemId(45));
        }
    

        /// <summary>Hires the first candidate (経営, 店員教育); the clerk hired.</summary>
        static game.Human Hire(Player p)
        {
            p.Tap(90, 370);
            p.Wait(2);
            p.TapText(GameForm.MAIN_MENU_CLERK_DATA);
            p.TapText("(候補)");
            p.Key(Key.SOFT2);
            // Takes the first positive id in `clerkManage_`, turns it into an index in `clerk_`,
            // and casts that entry. If no id is positive, `First` throws.
            return (game.Human)GameForm.clerk_.ElementAt(SubForm.GetClerkSelectNowFromHumanId(GameForm.clerkManage_.First(id => id > 0)));
        }

        [Fact]
        public void AnItemUsedOnAClerkIsSpentAndTheClerkGrows()
        {
            Player p = NewGame();
            game.Human clerk = Hire(p);
            GameForm.AddNewMoveItem(45, 2);
            p.Tap(3 * 48 + 24, 370);
            p.Wait(1);
            p.TapText(GameForm.MAIN_MENU_ITEM_TO_CLERK);
            // A new clerk's label reads Lv 0.
            p.TapText(clerk.name_ + " Lv 0");
            p.TapText("ルビーの指輪 ×2");
            Assert.Equal(1, GameForm.haveEquipItemAll_[45]);
            // One ring of rarity 3 raises the clerk's level from 0 to 3.
            Assert.Equal(3, clerk.money_lv_);

            // A clerk at the top level takes no item.
            clerk.money_lv_ = 99;
            p.TapText("ルビーの指輪 ×1");
            Assert.Equal(1, GameForm.haveEquipItemAll_[45]);
        }

        [Fact]
        public void CombiningSpendsTwoOfAnItemAndGivesOneOfTheNextRarity()
        {
            Player p = NewGame();
            GameForm.flag_list[GameForm.FLAG_ITEM_COMPOSITION_AVAILABLE] = true;
            // The total of all held counts, to compare with the total after combining.
            int held = GameForm.haveEquipItemAll_.Sum();
            p.Tap(3 * 48 + 24, 370);
            p.Wait(1);
            p.TapText(GameForm.MAIN_MENU_MOVE_ITEM_COMP);
            // One bell is too few.
            p.TapText("ベル ×1");
            Assert.Equal(1, GameForm.haveEquipItemAll_[5]);

            GameForm.AddNewMoveItem(5);
            p.Wait(1);
            // Wait(1) lets the list show the second bell, which `AddNewMoveItem(5)` added, before
            // the tap.
            p.TapText("ベル ×2");
            Assert.Equal(0, GameForm.haveEquipItemAll_[5]);
            // The sum was held before the extra bell was added. So held + 1 − 2 + 1 = held.
            Assert.Equal(held, GameForm.haveEquipItemAll_.Sum());
            // `compInfoItemId_` holds the item the combining gave.
            Assert.Equal(2, data.MoveItem.GetRare(SubForm.compInfoItemId_));
            Assert.True(p.Shows(data.MoveItem.GetName(SubForm.compInfoItemId_) + " ×"));
        }

        [Fact]
        public void AnIngredientsLevelRaisesTheSweetsMadeWithItBeforeAndAfter()
        {
            Player p = NewGame();
            // After the production-area window closes, SELECT puts the shortcake on the first
            // shelf.
            MakingTests.MakeShortcake(p);
            MakingTests.CloseProductionWindow(p);
            p.Key(Key.SELECT);
            data.Sweets before = (data.Sweets)GameForm.allRecipe_.ElementAt(0);
            int[] figures = { before.finalAppearance_, before.finalTaste_, before.finalFlavor_ };
            int straw = GameForm.haveEquipItemAll_[0];
            OpenItemsFor(p, Material0.name_);
            p.TapText("麦わら帽子 ×" + straw);
            // Each figure of the recipe already made rises by one.
            Assert.Equal(figures.Select(f => f + 1), new[] { before.finalAppearance_, before.finalTaste_, before.finalFlavor_ });
            // The sweet standing on the shelf gets the same raise as the recipe.
            Assert.Equal(figures[0] + 1, ((data.Shelf)GameForm.shelf_.ElementAt(0)).goods_.finalAppearance_);
            p.Key(Key.SOFT2);
            p.Key(Key.SOFT2);

            MakingTests.MakeShortcake(p);
            data.Sweets after = (data.Sweets)GameForm.allRecipe_.ElementAt(1);
            // A making after the level rise also carries the +1 over the first shortcake's
            // figures.
            Assert.Equal(figures.Select(f => f + 1), new[] { after.finalAppearance_, after.finalTaste_, after.finalFlavor_ });
        }
    }
}
