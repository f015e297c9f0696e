using System.Linq;
using form;
using kairo.unity.ui;
using kairo.unity.ui.input;
using kairo.unity.util;
using Xunit;

namespace Game.Tests
{
    /// <summary>Items, shops, lottery, renovation, news, gifts, friends, mail order, shop info (jobs 25 to 35).</summary>
    public class ShopExtrasTests : System.IDisposable
    {
        /// <summary>
        /// A peddling item found sets a process-wide mark that a new game does not clear (it would
        /// open the item menu in the next game); a fresh process starts without it.
        /// </summary>
        public void Dispose()
        {
            GameForm.addNewMoveItem_ = false;
        }

        /// <summary>Opens bottom tab (0 to 4) and picks the entry labelled label.</summary>
        static void Menu(Player p, int tab, string label)
        {
            p.Tap(tab * 48 + 24, 370);
            p.Wait(1);
            p.TapText(label);
            p.Wait(1);
        }

        static GameForm Game(Player p) => p.Data.frmGame_;

        static bool OnShop(Player p) => FormManager.GetInstance().GetTopForm() == p.Data.frmGame_;

        /// <summary>Pages talks away with taps until the shop is on top again.</summary>
        static void TapAway(Player p)
        {
            for (int i = 0; i < 40 && !OnShop(p); i++)
            {
                p.Tap(120, 100);
                p.Wait(1);
            }
            Assert.True(OnShop(p));
        }

        [Fact]
        public void ThePumpkinShopComesAndSellsWhatItStocks()
        {
            Player p = NewGame();
            p.Tap(216, 370);
            p.Wait(1);
            Assert.False(p.Shows(GameForm.MAIN_MENU_SHOP_PUMPKIN));
            p.Key(Key.SOFT2);

            Game(p).CheckActEvent(1, 8, 10);
            p.WaitFor("こんにちは、");
            TapAway(p);
            Menu(p, 4, GameForm.MAIN_MENU_SHOP_PUMPKIN);
            p.WaitFor("おっと、只今品切れ状態です。");
            TapAway(p);

            // The merchant brings a shelf kit in February of year 5.
            Game(p).CheckPublishNews(5, 2, 15);
            p.WaitFor("新商品のお知らせ");
            TapAway(p);
            Assert.Equal(1, GameForm.shop_item_stock[5]);
            long money = p.Data.GetNowMoney();
            Menu(p, 4, GameForm.MAIN_MENU_SHOP_PUMPKIN);
            p.WaitFor("いらっしゃいませ");
            p.Tap(120, 100);
            p.WaitFor("棚増設キット");
            p.TapText("棚増設キット");
            Assert.True(GameForm.CheckHaveItem(5));
            Assert.Equal(0, GameForm.shop_item_stock[5]);
            Assert.Equal(money - GameForm.GetPrice(5), p.Data.GetNowMoney());
        }

        [Fact]
        public void AShopItemBeyondTheMoneyHeldIsNotSold()
        {
            Player p = NewGame();
            Game(p).CheckActEvent(1, 8, 10);
            TapAway(p);
            GameForm.AddItemStock(36, 1);
            Menu(p, 4, GameForm.MAIN_MENU_SHOP_PUMPKIN);
            p.Tap(120, 100);
            p.WaitFor("スーパーブーストスキル");
            p.TapText("スーパーブーストスキル");
            Assert.False(GameForm.CheckHaveItem(36));
            Assert.Equal(1, GameForm.shop_item_stock[36]);
            Assert.Equal(30000L, p.Data.GetNowMoney());
        }

        [Fact]
        public void ShelfKitsArriveOneStageACallAsSweetsAreDisplayed()
        {
            Player p = NewGame();
            Game(p).CheckShopAddShelfExtend();
            Assert.Equal(0, GameForm.shop_item_stock[5]);
            Game(p).CheckActEvent(1, 8, 10);
            TapAway(p);
            p.Data.save_.ints[GameForm.FLAG_CONCOUR_WIN_51] = 2;
            p.Data.save_.ints[GameForm.FLAG_SET_OKASHI] = 80;
            Game(p).CheckShopAddShelfExtend();
            Assert.Equal(1, GameForm.shop_item_stock[5]);
            Assert.Equal(3, p.Data.save_.ints[GameForm.FLAG_CONCOUR_WIN_51]);
            TapAway(p);
            // The next stage also wants three logins.
            Game(p).CheckShopAddShelfExtend();
            Assert.Equal(1, GameForm.shop_item_stock[5]);
            p.Data.SetTotalLoginAmount(3);
            Game(p).CheckShopAddShelfExtend();
            Assert.Equal(2, GameForm.shop_item_stock[5]);
        }

        [Fact]
        public void TheTicketShopLeavesAPurchaseUnpaid()
        {
            Player p = NewGame();
            int tickets = p.Data.GetPlatinumMedal();
            Menu(p, 4, GameForm.MAIN_MENU_SHOP_WAIRO);
            p.WaitFor("ﾌﾟﾚﾐｱﾁｹｯﾄ");
            p.TapText("ﾌﾟﾚﾐｱﾁｹｯﾄ");
            p.Wait(2);
            Assert.Equal(tickets, p.Data.GetPlatinumMedal());
            Assert.Equal(0, MyBilling.GetInstance().GetPurchaseCoin());
        }

        [Fact]
        public void APaidPurchaseBringsCoinsThatCountAsTicketsAndGoFirst()
        {
            Player p = NewGame();
            int tickets = p.Data.GetPlatinumMedal();
            MyBilling.paid_ = true;
            try
            {
                Menu(p, 4, GameForm.MAIN_MENU_SHOP_WAIRO);
                p.TapText("ﾌﾟﾚﾐｱﾁｹｯﾄ");
                p.TapText("ﾌﾟﾚﾐｱﾁｹｯﾄ");
                Assert.Equal(2, MyBilling.GetInstance().GetPurchaseCoin());
                Assert.Equal(tickets + 2, p.Data.GetPlatinumMedal());
                Assert.True(p.Data.SubPlatinumMedal(1));
                Assert.Equal(1, MyBilling.GetInstance().GetPurchaseCoin());
                Assert.Equal(tickets + 1, p.Data.GetPlatinumMedal());
            }
            finally
            {
                MyBilling.paid_ = false;
                MyBilling.paidCoin_ = 0;
            }
        }

        [Fact]
        public void TheLotteryOpensAfterItemsAndTheFirstLotIsFree()
        {
            Player p = NewGame();
            Game(p).CheckGatyaAvailable();
            Assert.False(GameForm.flag_list[GameForm.FLAG_GATYA_AVAILABLE]);
            Game(p).EnableUseItemMenu();
            TapAway(p);
            for (int i = 0; i < 1000 && !GameForm.flag_list[GameForm.FLAG_GATYA_AVAILABLE]; i++)
            {
                Game(p).CheckGatyaAvailable();
            }
            p.WaitFor("アイテムが使えるように");
            TapAway(p);

            int medals = p.Data.GetMedal();
            Menu(p, 4, GameForm.MAIN_MENU_SHOP_GATYA);
            p.WaitFor(GameForm.MAIN_MENU_SHOP_GATYA + " 0");
            p.TapText(GameForm.MAIN_MENU_SHOP_GATYA + " 0");
            p.WaitFor("もらいました");
            Assert.Equal(medals, p.Data.GetMedal());
            Assert.True(GameForm.flag_list[GameForm.FLAG_FIRST_RARE_GATYA_FREE]);
        }

        [Fact]
        public void TheLotteryWarnsNearTheMedalLimitAndAskForMedalsAfterTheFirst()
        {
            Player p = NewGame();
            Game(p).EnableUseItemMenu();
            GameForm.flag_list[GameForm.FLAG_GATYA_AVAILABLE] = true;
            GameForm.flag_list[GameForm.FLAG_FIRST_RARE_GATYA_FREE] = true;
            TapAway(p);
            Menu(p, 4, GameForm.MAIN_MENU_SHOP_GATYA);
            Assert.False(p.Shows("限界が近い"));
            p.TapText(GameForm.MAIN_MENU_SHOP_GATYA);
            p.Wait(2);
            Assert.False(p.Shows("もらいました"));
            Assert.Equal(5, p.Data.GetMedal());
            p.Key(Key.SOFT2);
            TapAway(p);

            p.Data.AddMedal(795);
            Menu(p, 4, GameForm.MAIN_MENU_SHOP_GATYA);
            p.WaitFor("限界が近い");
        }

        [Fact]
        public void NoFreeTicketEntryWithoutTheOfferWall()
        {
            Player p = NewGame();
            p.Tap(216, 370);
            p.Wait(1);
            Assert.True(p.Shows(GameForm.MAIN_MENU_SHOP_WAIRO));
            Assert.False(p.Shows(GameForm.MAIN_MENU_TAP_JOY));
        }

        [Fact]
        public void TheShopIsRenovatedWithMedalsAtSixInTheMorning()
        {
            Player p = NewGame();
            Game(p).CheckActEvent(1, 8, 10);
            TapAway(p);
            main.AppData.EnableInterior(0, 1);
            Game(p).CheckEnableReform();
            TapAway(p);
            Menu(p, 4, GameForm.MAIN_MENU_SHOP_PUMPKIN);
            p.Tap(120, 100);
            p.WaitFor("森野工務店");
            p.TapText("森野工務店");
            p.Wait(2);
            Assert.True(GameForm.nowReformMode_);

            p.Key(Key.SOFT1);
            p.WaitFor("どこも改装する所は");
            TapAway(p);

            // A part is picked by a tap and opened by a tap on the part picked.
            p.Tap(30, 345);
            Assert.Equal(0, main.AppData.reformSelect_);
            if (OnShop(p))
            {
                p.Tap(30, 345);
            }
            p.WaitFor("モダンな屋根");
            p.TapText("モダンな屋根");
            p.Wait(1);
            p.Key(Key.SOFT1);
            p.WaitFor("ﾘﾌｫｰﾑしますか");
            p.Key(Key.SELECT);
            p.WaitFor("満足ﾒﾀﾞﾙが足りません");
            TapAway(p);
            Assert.Equal(0, p.Data.GetReserveNow());

            p.Data.AddMedal(100);
            p.Key(Key.SOFT1);
            p.Key(Key.SELECT);
            p.WaitFor("ばっちり代金");
            TapAway(p);
            Assert.False(GameForm.nowReformMode_);
            Assert.Equal(105 - main.AppData.GetInteriorCostYane(1), p.Data.GetMedal());
            Assert.Equal(1, p.Data.GetReserveNow());

            Menu(p, 4, GameForm.MAIN_MENU_SHOP_PUMPKIN);
            p.Tap(120, 100);
            p.WaitFor("森野工務店");
            p.TapText("森野工務店");
            p.Wait(2);
            p.Key(Key.SOFT1);
            p.WaitFor("現在改装の準備中");
            TapAway(p);
            p.Key(Key.SOFT2);
            p.Key(Key.SELECT);
            Assert.False(GameForm.nowReformMode_);

            Assert.Equal(0, p.Data.GetInteriorYane());
            SystemTests.RunUntil(p, () => p.Data.GetReserveNow() == 0, 20000);
            Assert.Equal(1, p.Data.GetInteriorYane());
        }

        [Fact]
        public void TheFirstNewsComesOutAtFiveOnTheFirstDay()
        {
            Player p = NewGame();
            for (int i = 0; i < 20000 && !p.Shows("春のさわやか創刊号"); i++)
            {
                if (OnShop(p)) p.Wait(1); else p.Key(Key.SELECT);
            }
            Assert.True(p.Shows("春のさわやか創刊号"));
            Assert.Equal(17, p.Data.GetTime() / 3600);
            Assert.True(p.Shows("こんにちは、全国のお菓子"));
            p.Key(Key.RIGHT);
            p.Wait(1);
            Assert.False(p.Shows("こんにちは、全国のお菓子"));
            p.Key(Key.SELECT);
            p.Wait(1);
            Assert.True(OnShop(p));
        }

        [Fact]
        public void ALoginOnANewDayBringsItsUnlocksAndTheWeekdayBonus()
        {
            Player p = NewGame();
            Assert.Equal(1, p.Data.GetTotalLoginAmount());
            // The last login was another day, four logins ago; the shop is opened again.
            p.Data.SetTotalLoginAmount(4);
            p.Data.save_.ints[171] = p.Data.save_.ints[174] == 1 ? 2 : 1;
            GameForm.checkLogin_ = false;
            p.Wait(1);
            Assert.Equal(5, p.Data.GetTotalLoginAmount());
            Assert.True(GameForm.flag_list[GameForm.FLAG_ITEM_COMPOSITION_AVAILABLE]);
            p.WaitFor("おめでとうございます");
            TapAway(p);

            // The same day again brings nothing.
            GameForm.checkLogin_ = false;
            p.Wait(2);
            Assert.Equal(5, p.Data.GetTotalLoginAmount());
            Assert.True(OnShop(p));
        }

        [Fact]
        public void TheTwentySecondBringsThreeTickets()
        {
            Player p = NewGame();
            int tickets = p.Data.GetPlatinumMedal();
            p.Data.save_.ints[174] = 22;
            p.Data.save_.ints[171] = 21;
            GameForm.checkLogin_ = false;
            p.Wait(1);
            p.WaitFor("あ、そうそう");
            Assert.Equal(tickets + main.AppData.TicketRate(3), p.Data.GetPlatinumMedal());
        }

        [Fact]
        public void APushedTicketNotificationBringsItsTickets()
        {
            Player p = NewGame();
            int tickets = p.Data.GetPlatinumMedal();
            kairo.unity.MyNotify.GetInstance().Receive("ticket_3");
            kairo.unity.MyNotify.GetInstance().Receive("news_1");
            p.WaitFor("ﾌﾟｯｼｭ通知", 200);
            Assert.Equal(tickets + 3, p.Data.GetPlatinumMedal());
            Assert.Equal(0, kairo.unity.MyNotify.GetInstance().GetValuesNum());
        }

        [Fact]
        public void ALetterForARecipeRankBringsAGrant()
        {
            Player p = NewGame();
            long money = p.Data.GetNowMoney();
            GameForm.delay_time_list[13] = 3;
            p.WaitFor("パティシエ協会から", 20);
            Assert.Equal(money + 10000, p.Data.GetNowMoney());
        }

        [Fact]
        public void AFinishedMailOrderShowsItsResultOnce()
        {
            Player p = NewGame();
            GameForm.now_mail_order = 100;
            p.WaitFor("通販が無事終了", 10);
            p.Tap(120, 100);
            p.WaitFor("通販商品", 10);
            p.Key(Key.SELECT);
            p.Wait(2);
            Assert.True(OnShop(p));
            Assert.Equal(-1, GameForm.now_mail_order);
        }

        [Fact]
        public void TheSystemWindowShowsTheShopsInfo()
        {
            Player p = NewGame();
            p.Key(Key.SOFT2);
            p.TapText("店舗情報");
            p.WaitFor("満足ﾒﾀﾞﾙ 5");
            Assert.True(p.Shows("30,000"));
            p.Key(Key.SELECT);
            p.Wait(1);
            Assert.True(OnShop(p));
        }

        [Fact]
        public void TheSignboardBringsTheAvatarAndTheRecommendedSweet()
        {
            Player p = NewGame();
            Game(p).CheckActEvent(1, 8, 10);
            Game(p).CheckActEvent(5, 4, 11);
            TapAway(p);
            data.Sweets sweets = new data.Sweets();
            sweets.name_ = "いちごのショートケーキ";
            GameForm.AddNewRecipe(sweets, false);

            Menu(p, 4, GameForm.MAIN_MENU_SHOP_PUMPKIN);
            p.Tap(120, 100);
            p.WaitFor("店頭看板");
            p.TapText("店頭看板");
            p.Key(Key.SOFT2);
            p.WaitFor("姿を決める時");
            SystemTests.RunUntil(p, () => OnShop(p), 40);
            Assert.True(GameForm.flag_list[GameForm.FLAG_CHARA_MAKE]);

            Menu(p, 0, GameForm.MAIN_MENU_RECOMMEND);
            p.WaitFor("いちごのショートケーキ");
            p.TapText("いちごのショートケーキ");
            p.Wait(1);
            Assert.Equal("いちごのショートケーキ", GameForm.myselfSweets.name_);

            // Fifty frames on, the merchant brings the permits for friends' recipes; the server
            // stand-in knows no friends, so none is on a shelf.
            p.WaitFor("こんにちは。お店のｵｽｽﾒ", 200);
            TapAway(p);
            Assert.Equal(2, GameForm.GetKindItem(GameForm.FLAG_LAST_CONCOUR_FLAG));
            Assert.True(GameForm.CheckSetFriendSetable());
            Assert.Equal(0, GameForm.GetAllShelfFriendAmount());
            Menu(p, 4, GameForm.MAIN_MENU_SHOP_PUMPKIN);
            p.Tap(120, 100);
            p.WaitFor("フレンド菓子許可証");
        }

        [Fact]
        public void ItemsOpenUpAndListThePeddlingItemsHeld()
        {
            Player p = NewGame();
            Menu(p, 3, GameForm.MAIN_MENU_ITEM_NOT_AVAIL);
            p.WaitFor("準備中です");
            TapAway(p);

            Game(p).EnableUseItemMenu();
            p.WaitFor("調理アイテ");
            TapAway(p);
            Menu(p, 3, GameForm.MAIN_MENU_ITEM_TO_MATERIAL);
            p.WaitFor(((data.Material)GameForm.materialAll_.ElementAt(0)).name_);
            p.TapText(((data.Material)GameForm.materialAll_.ElementAt(0)).name_);
            p.WaitFor("麦わら帽子 ×1");
            Assert.True(p.Shows("ベル ×1") && p.Shows("試食用ようじ ×1"));
            Assert.False(p.Shows("ﾌﾟﾚﾐｱﾁｹｯﾄ"));
            p.Key(Key.SOFT2);
            p.Key(Key.SOFT2);
            Assert.True(OnShop(p));

            p.Data.SetTotalLoginAmount(5);
            Game(p).CheckLoginAmount();
            TapAway(p);
            Menu(p, 3, GameForm.MAIN_MENU_MOVE_ITEM_COMP);
            p.WaitFor("ベル ×1", 5);
        }

        static Player NewGame()
        {
            Player p0 = new Player();
            p0.WaitFor("はじめから");
            p0.TapText("はじめから");
            for (int i = 0; i < 5; i++) { p0.Wait(2); p0.Tap(120, 100); }
            p0.Wait(2);
            Assert.True(OnShop(p0), FormManager.GetInstance().GetTopForm() + " " + ((p0.Data.frmGame_ as object) == null) + string.Join("\n", p0.Screen));
            Player p = p0;
            p.Wait(3);
            TapAway(p);
            return p;
        }
    }
}
