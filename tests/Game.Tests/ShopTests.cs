using System.Linq;
using form;
using data;
using kairo.unity.ui;
using kairo.unity.ui.input;
using Xunit;

namespace Game.Tests
{
    /// <summary>Running the shop: sales, people, shelves, medal commands and menus (jobs 6 to 12).</summary>
    public class ShopTests
    {
        /// <summary>A new game by taps, through the intro talks, to the bare shop.</summary>
        static Player NewShop()
        {
            Player p = new Player();
            p.WaitFor("はじめから");
            p.TapText("はじめから");
            p.WaitFor("いらっしゃいませ!!");
            for (int i = 0; i < 40 && p.Shows("会話ウィンドウ"); i++)
            {
                p.Tap(120, 120);
                p.Wait(10);
            }
            Assert.False(p.Shows("会話ウィンドウ"));
            return p;
        }

        /// <summary>Runs frames until the clock shows the hour.</summary>
        static void WaitHour(Player p, int hour)
        {
            for (int i = 0; i < 3000 && p.Data.GetTime() / 3600 != hour; i++)
            {
                p.Wait(1);
            }
            Assert.Equal(hour, p.Data.GetTime() / 3600);
        }

        /// <summary>
        /// Plain dough with strawberries on a small white plate (the first ingredients), stored
        /// by the game's own AddNewRecipe, as a finished making does.
        /// </summary>
        static Sweets AddRecipe(int price)
        {
            Sweets s = new Sweets();
            s.haveMaterial_.AddElement(3);
            s.haveMaterial_.AddElement(0);
            s.haveMaterial_.AddElement(4);
            s.SetName(false);
            s.sellPrice_ = price;
            s.foodCost_ = price / 2;
            s.finalAppearance_ = s.finalTaste_ = s.finalFlavor_ = 60;
            GameForm.AddNewRecipe(s, false);
            return (Sweets)GameForm.allRecipe_.ElementAt(0);
        }

        /// <summary>Hires the first candidate: tab 経営, 店員教育, a candidate, back.</summary>
        static void HireClerk(Player p)
        {
            p.Tap(90, 370);
            p.TapText("店員教育");
            p.TapText("(候補)");
            p.Key(SOFT_R);
            Assert.Same(p.Data.frmGame_, FormManager.GetInstance().GetTopForm());
        }

        // Screen points on shelves 0, 4 and 6 where nobody walks (shelf selection opens from 09:00).
        static readonly int[][] SHELF_POINT = { new[] { 25, 169 }, null, null, null, new[] { 25, 134 }, null, new[] { 135, 134 } };

        /// <summary>Taps the floor on shelf n: shelf selection opens there.</summary>
        static void TapShelf(Player p, int n)
        {
            p.Tap(SHELF_POINT[n][0], SHELF_POINT[n][1]);
            Assert.True(GameForm.selectChelfFlag_);
            Assert.Equal(n, GameForm.selectShelf_);
        }

        /// <summary>From 09:00, SELECT on the empty shelf 4 and the talk paged: the open shelf kinds show.</summary>
        static void OpenShelfKinds(Player p)
        {
            WaitHour(p, 9);
            TapShelf(p, 4);
            p.Key(Key.SELECT);
            p.WaitFor("どの棚を置きましょうか。");
            p.Tap(120, 120);
        }

        /// <summary>From 09:00, taps the floor on the empty shelf 4 and puts a plain shelf there with the named recipe.</summary>
        static void DisplayOnShelf4(Player p, string name)
        {
            OpenShelfKinds(p);
            p.TapText(Shelf.GetKindName(0));
            p.TapText(name);
            p.Key(SOFT_R);
            Assert.False(GameForm.selectChelfFlag_);
        }

        const int SOFT_L = 1 << 21;
        const int SOFT_R = 1 << 22;

        static Shelf ShelfAt(int i) => (Shelf)GameForm.shelf_.ElementAt(i);

        // ---- 6. Customers come and buy

        [Fact]
        public void CustomersBuyTheDisplayedSweetAndTheBooksCountIt()
        {
            Player p = NewShop();
            Sweets recipe = AddRecipe(200);
            HireClerk(p);
            DisplayOnShelf4(p, recipe.name_);
            for (int i = 0; i < 3000 && p.Data.GetThisMonthSellAmount() == 0; i++)
            {
                p.Wait(1);
            }
            // The sale shows in the box over the register, and its popup slides up.
            Assert.True(p.Shows("×" + GameForm.drawSalesAmount_ + " " + GameForm.drawSalesAmount_ * 200 + "Ｇ"));
            p.Wait(8);
            Assert.Contains(p.Screen, s => s.Text.StartsWith(recipe.name_ + " ") && s.Text.EndsWith("00Ｇ"));
            for (int i = 0; i < 60 && p.Data.GetThisMonthSellAmount() < 3; i++)
            {
                p.Wait(50);
            }
            // Paid at the register: 200 each, into the month's and the year's books.
            int paid = p.Data.GetThisMonthSellAmount();
            Assert.True(paid >= 3, "paid for " + paid);
            Assert.True(p.Data.GetThisMonthComeAmount() > 0);
            Assert.Equal(paid * 200, p.Data.GetThisMonthSales());
            Assert.True(p.Data.GetThisYearSales() >= p.Data.GetThisMonthSales());
            Assert.True(recipe.totalSellAmount_ >= paid);
            Assert.Equal(recipe.totalSellMoney_, ShelfAt(4).goods_.totalSellMoney_);
            // The shelf that holds no sweet (the new game's first one) is neither filled nor sold from.
            Assert.Equal(0, ShelfAt(0).amountsOfGoods_);
            Assert.Equal(0, ShelfAt(0).goods_.totalSellAmount_);
        }

        [Fact]
        public void WithoutAClerkTheShelfStaysEmpty()
        {
            Player p = NewShop();
            Sweets recipe = AddRecipe(200);
            DisplayOnShelf4(p, recipe.name_);
            p.Wait(300);
            Assert.Equal(0, ShelfAt(4).amountsOfGoods_);
            Assert.Equal(0, p.Data.GetThisMonthSales());
        }

        // ---- 7. Inspect a person

        /// <summary>Taps the middle of a person.</summary>
        static void TapPerson(Player p, game.Human h)
        {
            p.Tap((int)h.x_ - 2, (int)h.y_ + 3);
        }

        static game.Human[] OnScreen(java.util.Vector people) =>
            Enumerable.Range(0, people.Size()).Select(i => (game.Human)people.ElementAt(i))
                .Where(h => h.exist_ && h.x_ > 20 && h.x_ < 220).ToArray();

        /// <summary>Nobody of others stands close enough to h to take the tap.</summary>
        static bool Alone(game.Human h, game.Human[] others) =>
            others.All(o => o == h || System.Math.Abs(o.x_ - h.x_) > 30 || System.Math.Abs(o.y_ - h.y_) > 40);

        [Fact]
        public void TappingACustomerOrAClerkOpensTheirWindow()
        {
            Player p = NewShop();
            HireClerk(p);
            WaitHour(p, 9);
            game.Human clerk = OnScreen(GameForm.clerk_).First();
            for (int i = 0; i < 300 && !Alone(clerk, OnScreen(GameForm.humans_)); i++)
            {
                p.Wait(1);
            }
            TapPerson(p, clerk);
            Assert.True(p.Shows(clerk.name_), clerk.name_);
            Assert.Equal(clerk.id_, SubForm.humanId_);
            Assert.True(p.Shows("店員"));
            p.Key(SOFT_R);
            Assert.IsType<GameForm>(FormManager.GetInstance().GetTopForm());

            game.Human customer = null;
            for (int i = 0; i < 300 && customer == null; i++)
            {
                p.Wait(1);
                customer = OnScreen(GameForm.humans_).FirstOrDefault(h => h.y_ > 190 && Alone(h, OnScreen(GameForm.clerk_)));
            }
            Assert.NotNull(customer);
            TapPerson(p, customer);
            Assert.IsType<SubForm>(FormManager.GetInstance().GetTopForm());
            Assert.False(((game.Human)GameForm.humans_.ElementAt(SubForm.humanId_)).flagClerk_);
            Assert.True(p.Shows("Lv"));

            // Once closed, a tap on the bottom bar opens its menu, not the customer again.
            p.Key(SOFT_R);
            p.Tap(30, 380);
            Assert.True(p.Shows("菓子創作"));
            Assert.False(p.Shows("Lv"));
        }

        // ---- 8. Add a shelf and display a recipe

        [Fact]
        public void ARecipeGoesOnANewShelfFromTheFloor()
        {
            Player p = NewShop();
            Sweets recipe = AddRecipe(200);
            DisplayOnShelf4(p, recipe.name_);
            Shelf shelf = ShelfAt(4);
            Assert.True(shelf.available_);
            Assert.Equal(recipe.name_, shelf.goods_.name_);
            Assert.Equal(recipe.recipeId_, shelf.goods_.recipeId_);
            Assert.True(recipe.sellingNow_);
            Assert.Equal(200, shelf.goods_.sellPrice_);
        }

        [Fact]
        public void AnEmptyShelfWithNoFreeRecipeAsksForANewSweet()
        {
            Player p = NewShop();
            // Before 09:00 the shelves cannot be picked yet.
            p.Tap(SHELF_POINT[4][0], SHELF_POINT[4][1]);
            Assert.False(GameForm.selectChelfFlag_);
            WaitHour(p, 9);
            TapShelf(p, 4);
            p.Key(Key.SELECT);
            p.WaitFor("陳列できる商品ﾚｼﾋﾟがないよう");
            Assert.False(ShelfAt(4).available_);
        }

        [Fact]
        public void ARecipeOnSaleIsNotOfferedForAnotherShelf()
        {
            Player p = NewShop();
            Sweets recipe = AddRecipe(200);
            DisplayOnShelf4(p, recipe.name_);
            TapShelf(p, 6);
            p.Key(Key.SELECT);
            p.WaitFor("陳列できる商品ﾚｼﾋﾟがないよう");
        }

        // ---- 9. Inspect a displayed sweet

        [Fact]
        public void ADisplayedSweetShowsItsInfoAndIsRenamedWithTheNameKey()
        {
            Player p = NewShop();
            Sweets recipe = AddRecipe(200);
            DisplayOnShelf4(p, recipe.name_);
            TapShelf(p, 4);
            p.Key(Key.SELECT);
            Assert.True(p.Shows("1/2"));
            Assert.True(p.Shows(recipe.name_));
            Assert.True(p.Shows("100Ｇ"));
            p.Key(Key.RIGHT);
            Assert.True(p.Shows("2/2"));
            Assert.Equal("名前", Canvas.GetInstance().GetSoftLabelL());
            string before = ShelfAt(4).goods_.name_;
            p.Key(SOFT_L);
            Assert.NotEqual(before, ShelfAt(4).goods_.name_);
            // The open window shows the new name at once.
            Assert.Contains(p.Screen, s => s.Text == ShelfAt(4).goods_.name_);
            Assert.DoesNotContain(p.Screen, s => s.Text == before);
            p.Key(SOFT_R);
            Assert.IsType<GameForm>(FormManager.GetInstance().GetTopForm());
        }

        // ---- 10. Remove a shelf

        [Fact]
        public void AShelfIsRemovedAfterAskingAndItsRecipeIsFree()
        {
            Player p = NewShop();
            Sweets recipe = AddRecipe(200);
            DisplayOnShelf4(p, recipe.name_);
            TapShelf(p, 4);
            Assert.Equal("撤去", Canvas.GetInstance().GetSoftLabelL());
            p.Key(SOFT_L);
            p.WaitFor("この棚を撤去しますか？");
            p.TapText("いいえ");
            Assert.True(ShelfAt(4).available_);
            p.Key(SOFT_L);
            p.TapText("はい");
            p.WaitFor("棚を撤去しました。");
            Assert.False(ShelfAt(4).available_);
            Assert.False(recipe.sellingNow_);
            Assert.Equal(Shelf.GOODS_NO_RECIPE, ShelfAt(4).goods_.recipeId_);
        }

        [Fact]
        public void TheLastShelfIsNotRemoved()
        {
            Player p = NewShop();
            WaitHour(p, 9);
            TapShelf(p, 0);
            p.Key(SOFT_L);
            p.TapText("はい");
            p.WaitFor("棚に商品を置かないとお客さん");
            Assert.True(ShelfAt(0).available_);
        }

        // ---- 11. Medal commands

        /// <summary>
        /// Taps medal command n (0 rare dough, 1 call a customer, 2 restock, 3 coffee) on the
        /// bottom bar: the first tap picks it, a tap on the picked one runs it.
        /// </summary>
        static void Command(Player p, int n)
        {
            if (GameForm.command_select != n)
            {
                p.Tap(n * 60 + 30, 375);
                Assert.Equal(n, GameForm.command_select);
            }
            p.Tap(n * 60 + 30, 375);
            p.Wait(20);
        }

        [Fact]
        public void MedalCommandsRestockCallACustomerAddRareDoughAndCoffee()
        {
            Player p = NewShop();
            Sweets recipe = AddRecipe(200);
            DisplayOnShelf4(p, recipe.name_);
            Assert.NotEqual("表示切替", Canvas.GetInstance().GetSoftLabelL());
            GameForm.AddHaveItem(38);
            p.Wait(1);
            p.Key(SOFT_L);
            Assert.Equal(1, GameForm.nowBottomInfoMode);
            Assert.Equal(5, p.Data.GetMedal());
            Command(p, 2);
            Assert.Equal(4, p.Data.GetMedal());
            Assert.True(ShelfAt(4).amountsOfGoods_ > 0);
            // A call is refused while every customer the shop can draw is already about.
            p.Tap(90, 375);
            for (int i = 0; i < 600 && p.Data.frmGame_.CantUseCommandYobikomi(); i++)
            {
                p.Wait(1);
            }
            int come = p.Data.GetThisMonthComeAmount();
            Command(p, 1);
            Assert.Equal(3, p.Data.GetMedal());
            Assert.True(p.Data.GetThisMonthComeAmount() > come);
            Command(p, 0);
            Assert.Equal(2, p.Data.GetMedal());
            Assert.Contains(Enumerable.Range(0, GameForm.doughStock_.Size()), i => ((Dough)GameForm.doughStock_.ElementAt(i)).rare_);
            // Coffee costs 5: refused in silence.
            Command(p, 3);
            Assert.Equal(2, p.Data.GetMedal());
            Assert.Equal(0, p.Data.GetCoffeeStockAmount());
            Assert.IsType<GameForm>(FormManager.GetInstance().GetTopForm());
        }

        [Fact]
        public void RestockIsRefusedInSilenceWhileTheShelvesAreFull()
        {
            Player p = NewShop();
            Sweets recipe = AddRecipe(200);
            DisplayOnShelf4(p, recipe.name_);
            GameForm.AddHaveItem(38);
            p.Wait(1);
            p.Key(SOFT_L);
            ShelfAt(0).amountsOfGoods_ = ShelfAt(0).maxAmountsOfGoods_;
            ShelfAt(4).amountsOfGoods_ = ShelfAt(4).maxAmountsOfGoods_;
            Command(p, 2);
            Assert.Equal(5, p.Data.GetMedal());
        }

        // ---- 12. Menus

        [Fact]
        public void TheBottomTabsOpenTheirSubMenusAndASubMenuEntryOpensItsWindow()
        {
            Player p = NewShop();
            GameForm.AddHaveItem(GameForm.FLAG_ADD_SHOP_SUPER_BOOST_SKILL);
            p.Wait(1);
            string[] first = { "菓子創作", "店員教育", "行商に出発", "現在準備中", "ﾁｹｯﾄｼｮｯﾌﾟ" };
            for (int tab = 0; tab < 5; tab++)
            {
                p.Tap(tab * 48 + 24, 370);
                Assert.Equal(tab, GameForm.nowAndroidMenuSelect_);
                Assert.True(p.Shows(first[tab]), first[tab]);
                // The same tab again closes it.
                p.Tap(tab * 48 + 24, 370);
                Assert.Equal(-1, GameForm.nowAndroidMenuSelect_);
                Assert.False(p.Shows(first[tab]));
            }
            p.Tap(24, 370);
            p.TapText("食材情報");
            Assert.IsType<SubForm>(FormManager.GetInstance().GetTopForm());
            Assert.Equal(-1, GameForm.nowAndroidMenuSelect_);
        }

        [Fact]
        public void WithoutTheBoostItemThereAreFourTabs()
        {
            Player p = NewShop();
            p.Tap(150, 370);
            Assert.Equal(3, GameForm.nowAndroidMenuSelect_);
            p.Key(SOFT_R);
            Assert.Equal(-1, GameForm.nowAndroidMenuSelect_);
        }

        [Fact]
        public void AFriendsSweetIsOfferedForAShelfOnlyWithAFreePermit()
        {
            Player p = NewShop();
            Sweets recipe = AddRecipe(200);
            recipe.friendSweets_ = true;
            OpenShelfKinds(p);
            p.TapText(Shelf.GetKindName(0));
            Assert.False(p.Shows(recipe.name_));
            GameForm.AddHaveItem(GameForm.FLAG_LAST_CONCOUR_FLAG);
            p.Wait(1);
            Assert.True(p.Shows(recipe.name_));
        }

        // ---- 8. Shelf kits

        [Fact]
        public void SweetsSetOutBringTheShelfKitAtEightInTheEvening()
        {
            Player p = NewShop();
            HireClerk(p);
            DisplayOnShelf4(p, AddRecipe(200).name_);
            SystemTests.RunUntil(p, () => p.Data.save_.ints[main.AppData.SAVEI_ALL_COOK_AMOUNT] >= 20, 20000);
            // The merchant's first visit, in August of year 1.
            p.Data.frmGame_.CheckActEvent(1, 8, 10);
            SystemTests.RunUntil(p, () => GameForm.shop_item_stock[5] == 1, 20000);
            Assert.True(p.Shows("新商品のお知らせ"));
            Assert.Equal(20, p.Data.GetTime() / 3600);
            Assert.Equal(3, p.Data.save_.ints[main.AppData.SAVEI_ADD_SHOP_SHELF_EXTEND_AMOUNT]);
        }

        [Fact]
        public void AFourthShelfWantsAShelfKit()
        {
            Player p = NewShop();
            AddRecipe(200);
            WaitHour(p, 9);
            ShelfAt(4).available_ = true;
            ShelfAt(6).available_ = true;
            TapShelf(p, 6);
            p.Key(Key.UP);
            Assert.Equal(5, GameForm.selectShelf_);
            p.Key(Key.SELECT);
            p.WaitFor("これ以上棚を置く");
            p.Tap(120, 120);
            p.Wait(2);
            GameForm.AddHaveItem(5);
            p.Key(Key.SELECT);
            p.WaitFor("どの棚を置きましょうか。");
        }

        // ---- 8. Shelf kinds, 6. the month's figures

        [Fact]
        public void ANewShelfIsOfTheKindPickedAmongTheOpenOnes()
        {
            Player p = NewShop();
            Sweets recipe = AddRecipe(200);
            // A reward opens the big shelf; the kinds not yet open are not offered.
            p.Data.frmGame_.AddAvailShelfKind(3);
            OpenShelfKinds(p);
            Assert.True(p.Shows("小さな棚 4個 50Ｇ/日"));
            Assert.True(p.Shows("大きな棚 12個 300Ｇ/日"));
            Assert.False(p.Shows(Shelf.GetKindName(4)));
            p.TapText("大きな棚");
            p.TapText(recipe.name_);
            Assert.Equal(3, ShelfAt(4).kind_);
            Assert.Equal(12, ShelfAt(4).maxAmountsOfGoods_);
            Assert.Equal(300, ShelfAt(4).upkeepCost_);
        }

        [Fact]
        public void AtTheMonthsCloseItsFiguresRunAlongTheTopAndTheSellCountStartsAgainAtSix()
        {
            Player p = NewShop();
            p.Data.AddThisMonthSellAmount(7);
            p.Data.save_.ints[3] = 3;
            p.Data.save_.ints[main.AppData.SAVEI_TIME] = 86400 - 120;
            SystemTests.RunUntil(p, () => p.Shows("今月の来店数"), 100);
            Assert.True(p.Shows("販売数 7"));
            SystemTests.RunUntil(p, () => p.Data.GetTime() >= 6 * 3600 + 600, 3000);
            Assert.Equal(0, p.Data.GetThisMonthSellAmount());
        }

        // ---- 6 and 11. The production line: dough, ovens, conveyor, tray, shelf

        /// <summary>A recipe on shelf 4 with a clerk, and the medal bar open.</summary>
        static Player LineShop()
        {
            Player p = NewShop();
            Sweets recipe = AddRecipe(200);
            HireClerk(p);
            DisplayOnShelf4(p, recipe.name_);
            GameForm.AddHaveItem(38);
            p.Wait(1);
            p.Key(SOFT_L);
            return p;
        }

        [Fact]
        public void TheClerkFillsTheShelfWithSweetsBakedFromTheDough()
        {
            Player p = LineShop();
            int kind = ShelfAt(4).goods_.okashiKind_;
            int onTray = 0;
            for (int i = 0; i < 1200 && ShelfAt(4).amountsOfGoods_ == 0; i++)
            {
                onTray = GameForm.GetAvailableOkashiKindAmount(kind);
                p.Wait(1);
            }
            // What the shelf holds came off the tray, which the ovens fill from the dough stock.
            Assert.True(onTray > 0);
            Assert.Equal(onTray, ShelfAt(4).amountsOfGoods_);
            Assert.Equal(0, GameForm.GetAvailableOkashiKindAmount(kind));
            SystemTests.RunUntil(p, () => p.Data.GetThisMonthSellAmount() > 0, 1500);
        }

        [Fact]
        public void WithNoSweetOnShowTheOvensLeaveTheDough()
        {
            Player p = NewShop();
            p.Wait(10 * Oven.BAKE_FRAMES);
            Assert.Equal(0, GameForm.okashiOnConveyor.Size());
            Assert.Equal(9, GameForm.doughStock_.Size());
        }

        [Fact]
        public void RareDoughComesOutAsARareSweetOnTheShelfWithABonus()
        {
            Player p = LineShop();
            Command(p, 0);
            Assert.Equal(4, p.Data.GetMedal());
            Sweets goods = ShelfAt(4).goods_;
            SystemTests.RunUntil(p, () => goods.bonusAppearance_ + goods.bonusTaste_ + goods.bonusFlavor_ + goods.bonusSellPrice_ > 0, 6000);
            // Off the tray onto the shelf: one of the 10-point reward bonuses, shown over the shelves.
            Assert.Equal(10, goods.bonusAppearance_ + goods.bonusTaste_ + goods.bonusFlavor_ + goods.bonusSellPrice_);
            Assert.True(ShelfAt(4).effectTime_ > 0);
            Assert.DoesNotContain(Enumerable.Range(0, GameForm.doughStock_.Size()), i => ((Dough)GameForm.doughStock_.ElementAt(i)).rare_);
        }

        [Fact]
        public void ACustomerServedCoffeeIsTheMoreSatisfiedAndTheStockFalls()
        {
            Player p = LineShop();
            Command(p, 3);
            Assert.Equal(1, p.Data.GetCoffeeStockAmount());
            SystemTests.RunUntil(p, () => p.Data.GetCoffeeStockAmount() == 0, 3000);
            // One sweet alone leaves a new customer at level 0; the cup with it brings level 1.
            Assert.Equal(1, p.Data.GetThisMonthSellAmount());
            game.Human h = Enumerable.Range(0, GameForm.humans_.Size()).Select(i => (game.Human)GameForm.humans_.ElementAt(i)).First(x => x.purchaseAmount_ > 0);
            Assert.Equal(1, h.money_lv_);
            p.WaitFor("所持金", 60);
        }

        /// <summary>Frames from the clerk setting out for shelf 4, emptied, until the clerk has filled it again.</summary>
        static int FramesToRefill(Player p)
        {
            game.Human clerk = OnScreen(GameForm.clerk_).First();
            // From the kitchen door, with nothing else to do and sweets on the tray.
            SystemTests.RunUntil(p, () => clerk.script_[0][0] == game.Human.CMD_NONE && clerk.x_ == 201 && clerk.y_ == 155
                && GameForm.GetAvailableOkashiKindAmount(ShelfAt(4).goods_.okashiKind_) > 0, 4000);
            ShelfAt(4).amountsOfGoods_ = 0;
            int n = 0;
            for (int i = 0; i < 4000 && ShelfAt(4).amountsOfGoods_ == 0; i++)
            {
                // The day's news and talks are paged on.
                if (FormManager.GetInstance().GetTopForm() != p.Data.frmGame_)
                {
                    p.Key(Key.SELECT);
                    continue;
                }
                bool walking = clerk.script_[0][0] == game.Human.CMD_CHARGE;
                p.Wait(1);
                n = walking ? n + 1 : 0;
            }
            return n;
        }

        [Fact]
        public void ATrainedClerkRefillsTheShelfSooner()
        {
            Player p = NewShop();
            Sweets recipe = AddRecipe(200);
            HireClerk(p);
            DisplayOnShelf4(p, recipe.name_);
            int untrained = FramesToRefill(p);
            p.Tap(90, 370);
            p.TapText(GameForm.MAIN_MENU_CLERK_DATA);
            p.Key(Key.SELECT);
            p.Key(SOFT_L);
            p.Key(SOFT_R);
            p.Key(SOFT_R);
            int trained = FramesToRefill(p);
            Assert.True(trained < untrained, trained + " / " + untrained);
        }
    }
}
