using System;
using System.Linq;
using form;
using data;
using kairo.unity.ui;
using kairo.unity.ui.input;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
    public class ShopTests
    {
        readonly ITestOutputHelper out_;
        public ShopTests(ITestOutputHelper o) { out_ = o; }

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

        void Dump(Player p, string title)
        {
            out_.WriteLine("== " + title + " soft: " + Canvas.GetInstance().GetSoftLabelL() + " | " + Canvas.GetInstance().GetSoftLabelR());
            foreach (var s in p.Screen) out_.WriteLine(s.ToString() + (s.Digits ? " #" : ""));
        }

        void Areas(int x, int y)
        {
            var f = typeof(surface.GameView).GetField("areas_", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var l = (System.Collections.Generic.List<kairo.unity.surface.TouchComponent>)f.GetValue(surface.GameView.GetInstance());
            foreach (var a in l) if (x >= a.x && y >= a.y && x < a.x + a.w && y < a.y + a.h) out_.WriteLine("area id " + a.id + " v " + a.value.ToString("X") + " " + a.x + "," + a.y + " " + a.w + "x" + a.h);
        }

        static void WaitHour(Player p, int hour)
        {
            for (int i = 0; i < 3000 && p.Data.GetTime() / 3600 != hour; i++) p.Wait(1);
            Assert.Equal(hour, p.Data.GetTime() / 3600);
        }

        /// <summary>
        /// A shortcake with strawberries on a small white plate (the first ingredients), stored
        /// by the game's own AddNewRecipe, as a finished making does.
        /// </summary>
        static Sweets AddRecipe(int price)
        {
            Sweets s = new Sweets();
            s.haveMaterial_.AddElement(3);
            s.haveMaterial_.AddElement(2);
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

        /// <summary>From 09:00, taps the floor on shelf 1 and puts the named recipe there.</summary>
        static void DisplayOnShelf1(Player p, string name)
        {
            WaitHour(p, 9);
            p.Tap(80, 185);
            Assert.True(GameForm.selectChelfFlag_);
            Assert.Equal(1, GameForm.selectShelf_);
            p.Key(Key.SELECT);
            p.WaitFor("どの棚を置きましょうか。");
            p.Tap(120, 120);
            p.TapText(name);
            p.Key(SOFT_R);
            Assert.False(GameForm.selectChelfFlag_);
        }

        const int SOFT_R = 1 << 22;

        static Shelf ShelfAt(int i) => (Shelf)GameForm.shelf_.ElementAt(i);

        // ---- 6. Customers come and buy

        [Fact]
        public void CustomersBuyTheDisplayedSweetAndTheBooksCountIt()
        {
            Player p = NewShop();
            Sweets recipe = AddRecipe(200);
            HireClerk(p);
            DisplayOnShelf1(p, recipe.name_);
            long money = p.Data.GetNowMoney();
            for (int i = 0; i < 60 && recipe.totalSellAmount_ < 3; i++)
            {
                p.Wait(50);
            }
            Assert.True(recipe.totalSellAmount_ >= 3, "sold " + recipe.totalSellAmount_);
            Assert.True(p.Data.GetThisMonthSales() > 0);
            Assert.True(p.Data.GetThisMonthSellAmount() > 0);
            Assert.Equal(p.Data.GetThisMonthSales() % 200, 0);
            // The shelf that holds no sweet (the new game's first one) is never filled.
            Assert.Equal(0, ShelfAt(0).amountsOfGoods_);
            Assert.Equal(0, ShelfAt(0).goods_.totalSellAmount_);
        }

        [Fact]
        public void WithoutAClerkTheShelfStaysEmpty()
        {
            Player p = NewShop();
            Sweets recipe = AddRecipe(200);
            DisplayOnShelf1(p, recipe.name_);
            p.Wait(300);
            Assert.Equal(0, ShelfAt(1).amountsOfGoods_);
            Assert.Equal(0, p.Data.GetThisMonthSales());
        }

        // ---- 7. Inspect a person

        [Fact]
        public void TappingACustomerOrAClerkOpensTheirWindow()
        {
            Player p = NewShop();
            HireClerk(p);
            WaitHour(p, 9);
            game.Human clerk = Enumerable.Range(0, GameForm.clerk_.Size()).Select(i => (game.Human)GameForm.clerk_.ElementAt(i)).First(h => h.exist_);
            p.Tap((int)clerk.x_, (int)clerk.y_ + 11);
            Dump(p, "clerk");
            Assert.IsType<SubForm>(FormManager.GetInstance().GetTopForm());
            Assert.Equal(clerk.id_, SubForm.humanId_);
        }

        // ---- 8. Add a shelf and display a recipe

        [Fact]
        public void ARecipeGoesOnANewShelfFromTheFloor()
        {
            Player p = NewShop();
            Sweets recipe = AddRecipe(200);
            DisplayOnShelf1(p, recipe.name_);
            Shelf shelf = ShelfAt(1);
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
            WaitHour(p, 9);
            p.Tap(80, 185);
            p.Key(Key.SELECT);
            p.WaitFor("陳列できる商品ﾚｼﾋﾟがないよう");
            Assert.False(ShelfAt(1).available_);
        }

        [Fact]
        public void ARecipeOnSaleIsNotOfferedForAnotherShelf()
        {
            Player p = NewShop();
            Sweets recipe = AddRecipe(200);
            DisplayOnShelf1(p, recipe.name_);
            p.Tap(140, 185);
            Assert.Equal(2, GameForm.selectShelf_);
            p.Key(Key.SELECT);
            p.WaitFor("陳列できる商品ﾚｼﾋﾟがないよう");
        }

        [Fact]
        public void Explore()
        {
            Player p = NewShop();
            foreach (int x in new[] { 30, 90, 150, 210 })
            {
                p.Tap(x, 370);
                Dump(p, "tab " + x);
                out_.WriteLine("menu " + GameForm.nowAndroidMenuSelect_);
                p.Key(SOFT_R);
            }
            GameForm.AddHaveItem(GameForm.FLAG_ADD_SHOP_SUPER_BOOST_SKILL);
            p.Wait(2);
            foreach (int x in new[] { 24, 72, 120, 168, 216 })
            {
                p.Tap(x, 370);
                Dump(p, "tab " + x);
                out_.WriteLine("menu " + GameForm.nowAndroidMenuSelect_);
                p.Key(SOFT_R);
            }
        }
    }
}
