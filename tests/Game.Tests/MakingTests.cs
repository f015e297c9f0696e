/*
 * Checks making sweets and the systems around it by driving a test `Player` through the menus. The
 * making flow covers how the creation points are spent and refilled, and what a making gives a
 * production area. The tests also cover the full recipe box and its selling for SP, production
 * area level-ups and bookings, business plans, and the calendar events that unlock ingredients.
 * Each test starts from `SystemTests.NewGame` and reads the static state of `GameForm` and
 * `AppData`. `Menu`, `ToMaking` and `Make` chain into each other, and `MakeShortcake` and
 * `CloseProductionWindow` are `internal` for use by other test classes.
 */
using System.Linq;
using form;
using kairo.unity.ui;
using kairo.unity.ui.input;
using Xunit;

namespace Game.Tests
{
    /// <summary>Making sweets, creation points, ingredients, production areas and business plans (jobs 13 to 17).</summary>
    public class MakingTests
    {
        /// <summary>
        /// The bit 1 &lt;&lt; 11 = 2048, sent as a key code. Pressing it brings up the
        /// creation-point refill.
        /// </summary>
        const int KEY_POUND = 1 << 11;

        static bool OnTop(Player p, FormBase form) => FormManager.GetInstance().GetTopForm() == form;

        /// <summary>Opens a bottom tab (0 making, 1 management, with four 60-pixel tabs) and taps a label.</summary>
        static void Menu(Player p, int tab, string label)
        {
            // Taps the tab's centre. For example, tab 1 gives x = 1 × 60 + 30 = 90.
            p.Tap(tab * 60 + 30, 380);
            p.Wait(2);
            p.TapText(label);
            p.Wait(2);
        }

        /// <summary>Answers the windows on top with SELECT until the making screen is up.</summary>
        static void ToMaking(Player p)
        {
            Menu(p, 0, GameForm.MAIN_MENU_OKASHI_MAKE);
            // Fails after 20 steps if the making screen has not come up.
            SystemTests.RunUntil(p, () => OnTop(p, p.Data.frmMaking_), 20);
        }

        /// <summary>The first ingredients: a small white plate, plain dough, no sauce, strawberries.</summary>
        internal static void MakeShortcake(Player p)
        {
            Make(p, "プレーン生地", "いちご");
        }

        /// <summary>Back in the shop after a making, the production area's window is answered.</summary>
        internal static void CloseProductionWindow(Player p)
        {
            p.WaitFor("品質");
            p.Key(Key.SELECT);
        }

        /// <summary>Makes main with no sauce and the topping deco on a small white plate.</summary>
        static void Make(Player p, string main, string deco)
        {
            // Each tap picks one step in order: dish, main, sauce, topping. Then it waits for the
            // finish message and dismisses it.
            ToMaking(p);
            p.TapText("白い小皿");
            p.TapText(main);
            p.TapText("なし");
            p.TapText(deco);
            p.WaitFor("できあがり!!");
            p.Key(Key.SELECT);
        }

        /// <summary>The game's day becomes the coming given weekday (for its weekday bonus).</summary>
        static void OnWeekday(Player p, System.DayOfWeek day)
        {
            System.DateTime now = System.DateTime.Now;
            // Days until the weekday are (target − today + 7) % 7. From a Wednesday, Friday is (5
            // − 3 + 7) % 7 = 2 days ahead. If today is already the target day, the result is 0 and
            // today is used.
            SystemTests.DayAt(p, now.AddDays(((int)day - (int)now.DayOfWeek + 7) % 7));
        }

        [Fact]
        public void ASweetMadeFromTheMenuGoesToTheRecipeBox()
        {
            Player p = SystemTests.NewGame();
            // Friday keeps the day off Saturday, whose bonus (next test) would make the figures
            // shown differ from the sweet's own.
            OnWeekday(p, System.DayOfWeek.Friday);
            MakeShortcake(p);
            data.Sweets made = (data.Sweets)GameForm.allRecipe_.ElementAt(0);
            // Back in the shop, the production area's window shows what the making gave it.
            Assert.True(p.Shows("見た目 +" + made.finalAppearance_));
            Assert.True(p.Shows("風味 +" + made.finalFlavor_));
            // The area's level is shown as Lv 1 both before and after, so it did not level up.
            Assert.True(p.Shows("Lv 1 → 1"));
            p.Key(Key.SELECT);
            Assert.True(OnTop(p, p.Data.frmGame_));
            Assert.True(made.recipeAvailable_);
            Assert.Equal(1, GameForm.GetHaveRecipeAmount());
            Assert.Equal(new object[] { 3, 0, 4 }, Enumerable.Range(0, made.haveMaterial_.Size()).Select(i => made.haveMaterial_.ElementAt(i)));
            Assert.True(made.sellPrice_ > 0);
            // Points start at 10 and the small white plate (dish 3) costs its dish point.
            Assert.Equal(10 - data.Material.GetDishMakePoint(3), GameForm.GetMakePointNow());
            Assert.True(GameForm.productionNeedExpVolume_[0] > 0);

            // Back in the shop the new sweet waits to be placed: SELECT puts it on the empty first shelf.
            Assert.True(GameForm.setSweetsNow_);
            p.Key(Key.SELECT);
            data.Shelf shelf = (data.Shelf)GameForm.shelf_.ElementAt(0);
            Assert.False(GameForm.setSweetsNow_);
            Assert.Equal(made.name_, shelf.goods_.name_);
            Assert.True(made.sellingNow_);

            // Its window's 人気 panel shows what its ingredients bring each kind of customer (the
            // men's and women's figures of a row stand side by side).
            SystemTests.RunUntil(p, () => p.Data.GetTime() >= 9 * 3600, 3000);
            p.Tap(25, 169);
            p.Key(Key.SELECT);
            Assert.True(made.popChild_woman_ > made.popChild_man_ && made.popYoung_man_ > 0 && made.popElder_man_ > 0);
            // Two numbers joined with no separator, such as 3 and 5 giving "35". That is how a
            // row's two figures read side by side on screen.
            Assert.True(p.Shows("" + made.popChild_man_ + made.popChild_woman_));
            Assert.True(p.Shows("" + made.popElder_man_ + made.popElder_woman_));
        }

        [Fact]
        public void OnASaturdayAMakingGivesTheAreaOneAndAHalfTimesItsFigures()
        {
            Player p = SystemTests.NewGame();
            OnWeekday(p, System.DayOfWeek.Saturday);
            MakeShortcake(p);
            data.Sweets made = (data.Sweets)GameForm.allRecipe_.ElementAt(0);
            // Integer division: a figure of 15 shows as +22.
            Assert.True(p.Shows("見た目 +" + made.finalAppearance_ * 3 / 2));
            Assert.True(p.Shows("味 +" + made.finalTaste_ * 3 / 2));
            Assert.True(p.Shows("風味 +" + made.finalFlavor_ * 3 / 2));
            // The area's appearance experience gets the same bonus as the figure shown.
            Assert.Equal(made.finalAppearance_ * 3 / 2, GameForm.productionNeedExpVolume_[0]);
        }

        [Fact]
        public void TheDishsPointsComeBackWhenTheMakingIsLeftAndTooFewPointsRefuseIt()
        {
            Player p = SystemTests.NewGame();
            ToMaking(p);
            p.TapText("白い小皿");
            // The plate costs 3 of the 10 points as soon as it is picked.
            Assert.Equal(7, GameForm.GetMakePointNow());
            p.TapText("戻る");
            // Two backs leave the making, and the plate's 3 points come back.
            p.TapText("戻る");
            Assert.True(OnTop(p, p.Data.frmGame_));
            Assert.Equal(10, GameForm.GetMakePointNow());

            // Leaves 2 points, fewer than the plate's 3.
            GameForm.SubMakePoint(8);
            ToMaking(p);
            p.TapText("白い小皿");
            Assert.True(p.Shows("創作ﾎﾟｲﾝﾄが足りません"));
            // Refused, so nothing is taken and the points stay at 2.
            Assert.Equal(2, GameForm.GetMakePointNow());
        }

        [Fact]
        public void AFullRecipeBoxShowsTheRecipesInsteadOfTheMaking()
        {
            Player p = SystemTests.NewGame();
            // Fills the box up to its limit with plain recipes built from ingredients 3 and 0.
            while (GameForm.GetHaveRecipeAmount() < GameForm.GetNowStockRecipeLimit())
            {
                data.Sweets s = new data.Sweets();
                s.haveMaterial_.AddElement(3);
                s.haveMaterial_.AddElement(0);
                s.SetName(false);
                GameForm.AddNewRecipe(s, false);
            }
            Menu(p, 0, GameForm.MAIN_MENU_OKASHI_MAKE);
            Assert.True(p.Shows("ﾚｼﾋﾟBOXがいっぱいです"));
            p.Key(Key.SELECT);
            p.Wait(2);
            Assert.IsType<SubForm>(FormManager.GetInstance().GetTopForm());
            Assert.True(p.Shows("プレーン生地"));
            // Even 10 more steps later, the making screen does not come up.
            p.Wait(10);
            Assert.False(OnTop(p, p.Data.frmMaking_));
        }

        [Fact]
        public void APremiumTicketRefillsTheCreationPoints()
        {
            Player p = SystemTests.NewGame();
            p.Data.AddPlatinumMedal(1);
            // 10 − 6 leaves 4, so there is room to refill.
            GameForm.SubMakePoint(6);
            p.Key(KEY_POUND);
            Assert.True(p.Shows("創作ﾎﾟｲﾝﾄを全回復しますか？"));
            p.TapText("はい");
            p.Wait(2);
            Assert.True(p.Shows("全回復しました"));
            Assert.Equal(GameForm.GetMakePointLimit(), GameForm.GetMakePointNow());
            // The one ticket was spent.
            Assert.Equal(0, p.Data.GetPlatinumMedal());
        }

        [Fact]
        public void NoRefillWhenFullAndWithoutATicketTheTicketShopIsOffered()
        {
            Player p = SystemTests.NewGame();
            p.Key(KEY_POUND);
            Assert.True(p.Shows("創作ﾎﾟｲﾝﾄは満タンです。"));
            p.Key(Key.SELECT);
            p.Wait(2);

            GameForm.SubMakePoint(6);
            p.Key(KEY_POUND);
            p.TapText("はい");
            p.Wait(2);
            Assert.True(p.Shows("ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません。"));
            p.TapText("はい");
            p.Wait(2);
            Assert.True(p.Shows("ﾌﾟﾚﾐｱﾁｹｯﾄ ×1"));
            // Saying yes to the ticket shop does not refill anything: points stay at 4.
            Assert.Equal(4, GameForm.GetMakePointNow());
        }

        [Fact]
        public void AnIngredientsDetailOpensFromTheIngredientList()
        {
            Player p = SystemTests.NewGame();
            Menu(p, 0, GameForm.MAIN_MENU_MATERIAL_INFO);
            Assert.True(p.Shows("白い小皿") && p.Shows("いちご"));
            p.TapText("いちご");
            p.Wait(2);
            Assert.Equal("いちご", SubForm.tempDetailMaterial.name_);
            // Finds the name drawn near the top of the screen (Y below 60), which shows the detail
            // window is open.
            Assert.Contains(p.Screen, s => s.Text == "いちご" && s.Y < 60);
        }

        [Fact]
        public void AnAreasFirstLevelFindsTheNextAreaWhoseOwnerBringsANewIngredient()
        {
            Player p = SystemTests.NewGame();
            int need = GameForm.GetProductionNeedExp(0);
            // Each of the three kinds of experience is set one short of the next level, so this
            // making pushes all three over.
            GameForm.productionNeedExpVolume_[0] = need - 1;
            GameForm.productionNeedExpTaste_[0] = need - 1;
            GameForm.productionNeedExpFlavor_[0] = need - 1;
            MakeShortcake(p);
            Assert.True(p.Shows("Lv 1 → 2 レベルアップ!!"));
            Assert.True(p.Shows("品質 10 → 12"));
            p.Key(Key.SELECT);
            // The stored level is one less than the level shown: Lv 2 on screen is stored as 1.
            Assert.Equal(1, GameForm.productionLv_[0]);
            Assert.True(GameForm.prouctionAvailable_[1]);
            Assert.True(p.Shows("店長!!"));
            bool notice = false;
            // `|=` keeps a sighting of the talk even after it closes. The loop then ends only once
            // the shop is back on top.
            SystemTests.RunUntil(p, () => (notice |= p.Shows("ガラスの器を使えるようになり")) && OnTop(p, p.Data.frmGame_), 60);
            Assert.True(notice);
            Assert.True(GameForm.availList_[19]);
            // The level-up raised the point limit from 10 to 11 and filled the points to match.
            Assert.Equal(11, GameForm.GetMakePointLimit());
            Assert.Equal(11, GameForm.GetMakePointNow());
        }

        [Fact]
        public void AProductionAreaChangeIsBookedAndTakesEffectAtSix()
        {
            Player p = SystemTests.NewGame();
            main.AppData d = p.Data;
            GameForm.SetProductionAvail(1);
            Menu(p, 1, GameForm.MAIN_MENU_PRODUCTION);
            Assert.True(p.Shows("産地の品質"));
            p.Key(Key.SELECT);
            p.Wait(2);
            // Under the list, the figures of the area at the cursor.
            Assert.True(p.Shows("品質 10  Lv 1"));
            Assert.True(p.Shows("維持費 100Ｇ/日"));
            p.TapText(GameForm.GetProductionName(1));
            // The tap only books area 1; the current area is unchanged.
            Assert.Equal(1, d.GetReserveProduction());

            Menu(p, 1, GameForm.MAIN_MENU_PRODUCTION);
            // While a booking waits, the menu shows a notice instead of the list.
            Assert.True(p.Shows("準備中です"));
            p.Key(Key.SELECT);
            p.Wait(2);
            Assert.True(OnTop(p, d.frmGame_));

            // Runs up to 20000 steps until the booked area becomes the current one.
            SystemTests.RunUntil(p, () => d.save_.ints[main.AppData.SAVEI_PRODUCTION] == 1, 20000);
            // −1 means no booking is left.
            Assert.Equal(-1, d.GetReserveProduction());
            Assert.True(p.Shows("産地変更の手続きができました"));
            int contract = d.GetThisMonthProductionContract();
            // Runs on to 8:10 (8 × 3600 + 600 = 29400 seconds). By then this month's contract has
            // grown by area 1's contract.
            SystemTests.RunUntil(p, () => d.GetTime() >= 8 * 3600 + 600, 2000);
            Assert.Equal(contract + GameForm.GetProductionContract(1), d.GetThisMonthProductionContract());
        }

        [Fact]
        public void ABusinessPlanRunsThroughTheBusinessHoursAndBringsItsCustomer()
        {
            Player p = SystemTests.NewGame();
            main.AppData d = p.Data;
            GameForm.SetInvestAvailable_(6);
            Menu(p, 1, GameForm.MAIN_MENU_INVEST);
            p.TapText(data.Invest.GetName(6));
            // The new game's money is 30000, and the plan's price is taken at once.
            Assert.Equal(30000L - data.Invest.GetPrice(6), d.GetNowMoney());
            Assert.Equal(data.Invest.GetPrice(6), d.GetThisMonthInvestCost());
            // A bought plan starts at `INVEST_COUNT_START` and counts up as it runs.
            Assert.Equal(GameForm.INVEST_COUNT_START, GameForm.investAvailable_[6]);

            Menu(p, 1, GameForm.MAIN_MENU_INVEST);
            Assert.True(p.Shows("現在実行中の経営計画がありま"));

            // While it runs, the tab of the plans shows its progress on screen.
            SystemTests.RunUntil(p, () => GameForm.investAvailable_[6] > GameForm.INVEST_COUNT_START, 20000);
            // The first tap opens the tab of the plans and the second closes it again.
            p.Tap(90, 380);
            // The progress line starts with the plan's name and a space and ends with a percent
            // sign.
            Graphics.DrawnString progress = p.Screen.FirstOrDefault(s => s.Text.StartsWith(data.Invest.GetName(6) + " "));
            Assert.True(progress != null && progress.Text.EndsWith("%") && progress.Y > 0 && progress.Y < 400);
            p.Tap(90, 380);

            // `INVEST_USED` marks the plan as finished.
            SystemTests.RunUntil(p, () => GameForm.investAvailable_[6] == GameForm.INVEST_USED, 20000);
            p.WaitFor("の投資", 10);
            // Once the plan is done, the customer at index 24 can come.
            Assert.True(((game.Human)GameForm.humans_.ElementAt(24)).comeAmountLimit_ > 0);
        }

        [Fact]
        public void APlanTheShopCannotPayStaysAvailable()
        {
            Player p = SystemTests.NewGame();
            GameForm.SetInvestAvailable_(50);
            Menu(p, 1, GameForm.MAIN_MENU_INVEST);
            p.TapText(data.Invest.GetName(50));
            // Money stays at 30000 and the plan stays `INVEST_AVAILABLE`, so nothing was bought.
            Assert.Equal(30000L, p.Data.GetNowMoney());
            Assert.Equal(GameForm.INVEST_AVAILABLE, GameForm.investAvailable_[50]);
        }

        [Fact]
        public void TheJuneTalkBringsTheJellyTheShopDidNotHave()
        {
            Player p = SystemTests.NewGame();
            Assert.False(GameForm.availList_[2]);
            // June of the first year, a minute before 15:00.
            p.Data.save_.ints[2] = 5;
            // 15 × 3600 − 60 = 53940 seconds, which is 14:59.
            p.Data.save_.ints[main.AppData.SAVEI_TIME] = 15 * 3600 - 60;
            SystemTests.RunUntil(p, () => p.Shows("ゼリー系のお菓子がブーム"), 200);
            SystemTests.RunUntil(p, () => p.Shows("ぷるるんゼリーを使えるように"), 20);
            Assert.True(GameForm.availList_[2]);
        }

        [Fact]
        public void AFirstJellyMakesTheNewsOnce()
        {
            Player p = SystemTests.NewGame();
            // The jelly the June talk brings.
            GameForm.availList_[2] = true;
            // Jelly as the main, made with the same plate, no sauce and strawberries.
            Make(p, "ぷるるんゼリー", "いちご");
            CloseProductionWindow(p);
            p.WaitFor("ゼリーが", 300);
            p.Key(Key.SELECT);
            Make(p, "ぷるるんゼリー", "いちご");
            CloseProductionWindow(p);
            // 300 steps is as long as the first news was given to appear.
            p.Wait(300);
            Assert.False(p.Shows("ゼリーが"));
        }

        [Fact]
        public void ASweetThatFindsAMainRecipeBringsTwoTicketsAndItsSet()
        {
            Player p = SystemTests.NewGame();
            // The ticket count before, to see two tickets added.
            int tickets = p.Data.GetPlatinumMedal();
            // Plain dough with nothing on it is of the kind and colour of 三段ケーキ (29).
            Make(p, "プレーン生地", "なし");
            CloseProductionWindow(p);
            // Placed on the shelf, the shop's time runs on to the next hour.
            p.Key(Key.SELECT);
            p.WaitFor("新ﾚｼﾋﾟが", 3000);
            SystemTests.RunUntil(p, () => p.Data.GetPlatinumMedal() == tickets + 2, 20);
            // The merchant stocks its set at 13:00.
            p.Data.save_.ints[main.AppData.SAVEI_TIME] = 13 * 3600 - 60;
            SystemTests.RunUntil(p, () => GameForm.shop_item_stock[44] > 0, 600);
        }

        [Fact]
        public void AMakingThatLeavesThreePointsOrFewerBringsTheRefillOnce()
        {
            Player p = SystemTests.NewGame();
            // 10 − 4 leaves 6, and the plate's 3 then leaves 3.
            GameForm.SubMakePoint(4);
            MakeShortcake(p);
            CloseProductionWindow(p);
            p.WaitFor("おや…", 10);
            SystemTests.RunUntil(p, () => OnTop(p, p.Data.frmGame_), 20);
            // The refill talk brings the points back to the limit.
            Assert.Equal(GameForm.GetMakePointLimit(), GameForm.GetMakePointNow());

            // 10 − 6 leaves 4, and a making leaves 1. That is under 3, but the talk does not come
            // a second time.
            GameForm.SubMakePoint(6);
            MakeShortcake(p);
            CloseProductionWindow(p);
            p.Wait(10);
            Assert.False(p.Shows("おや…"));
            Assert.Equal(1, GameForm.GetMakePointNow());
        }

        [Fact]
        public void ANewSweetOpensNoShelfBeyondTheThreeThatMayStand()
        {
            Player p = SystemTests.NewGame();
            ((data.Shelf)GameForm.shelf_.ElementAt(1)).available_ = true;
            ((data.Shelf)GameForm.shelf_.ElementAt(2)).available_ = true;
            MakeShortcake(p);
            CloseProductionWindow(p);
            // Up from the first shelf is the empty fourth.
            p.Key(Key.UP);
            p.Key(Key.SELECT);
            // The fourth shelf is refused: it stays closed and the sweet is still waiting to be
            // placed.
            p.WaitFor("これ以上棚を置く");
            Assert.False(((data.Shelf)GameForm.shelf_.ElementAt(3)).available_);
            Assert.True(GameForm.setSweetsNow_);
        }

        /// <summary>Fills the recipe box and opens it from the making menu, past the full-box talk.</summary>
        static void OpenFullBox(Player p)
        {
            // The same filling as the full-box test above. The SELECT after the menu answers the
            // full-box talk.
            while (GameForm.GetHaveRecipeAmount() < GameForm.GetNowStockRecipeLimit())
            {
                data.Sweets s = new data.Sweets();
                s.haveMaterial_.AddElement(3);
                s.haveMaterial_.AddElement(0);
                s.SetName(false);
                GameForm.AddNewRecipe(s, false);
            }
            Menu(p, 0, GameForm.MAIN_MENU_OKASHI_MAKE);
            p.Key(Key.SELECT);
            p.Wait(2);
        }

        [Fact]
        public void AFullBoxSellsARecipeForSPAndIsWidenedWithThem()
        {
            Player p = SystemTests.NewGame();
            OpenFullBox(p);
            Assert.True(p.Shows("所持0SP"));
            // SOFT1 sells the chosen recipe: the count drops from 12 to 11 and it brings 10 SP.
            p.Key(Key.SOFT1);
            Assert.Equal(11, GameForm.GetHaveRecipeAmount());
            Assert.True(p.Shows("所持10SP"));

            p.Data.AddRecyclePoint(20);
            p.Key(Key.UP);
            // Widening takes all 30 SP (10 + 20) and raises the limit from 12 to 18.
            p.Key(Key.SELECT);
            Assert.Equal(18, GameForm.GetNowStockRecipeLimit());
            Assert.Equal(0, p.Data.GetRecyclePoint());
            p.Key(Key.SOFT2);
            SystemTests.RunUntil(p, () => OnTop(p, p.Data.frmGame_), 10);
            // With a slot free, the making screen opens again.
            ToMaking(p);
            Assert.True(OnTop(p, p.Data.frmMaking_));
        }

        [Fact]
        public void ARecipeOnAShelfIsNotSoldAndTooFewSPDoNotWidenTheBox()
        {
            Player p = SystemTests.NewGame();
            OpenFullBox(p);
            ((data.Sweets)GameForm.allRecipe_.ElementAt(0)).sellingNow_ = true;
            // The first recipe is marked as on a shelf, so selling it is refused and the count
            // stays 12.
            p.Key(Key.SOFT1);
            Assert.True(p.Shows("棚に並んでいる"));
            Assert.Equal(12, GameForm.GetHaveRecipeAmount());
            p.Key(Key.SELECT);

            // 29 SP is one short of the 30 that widening costs, so the limit and the SP are both
            // unchanged.
            p.Data.AddRecyclePoint(29);
            p.Key(Key.UP);
            p.Key(Key.SELECT);
            Assert.True(p.Shows("SPが足りません"));
            Assert.Equal(12, GameForm.GetNowStockRecipeLimit());
            Assert.Equal(29, p.Data.GetRecyclePoint());
        }
    }
}
