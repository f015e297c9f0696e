/*
 * Drives whole games through Player, one fresh game per test, to check the shop's extras: items,
 * the merchant's shop, the lottery, renovation, news, logins, notifications, friends and mail
 * order. NewGame plays the opening by taps up to the bare shop, and every test starts there.
 * TapAway pages talks until the shop form is on top again, and Menu opens a bottom tab and picks
 * one entry. Most tests jump to the state they need by calling GameForm and AppData members or
 * setting their static fields directly, then assert on drawn strings and data. That static state
 * lives for the whole process, so Dispose and the finally blocks put back the marks the tests
 * change; the assembly attribute in Player.cs runs the tests one at a time.
 */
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
            // xUnit builds one instance of the class for each test and disposes it afterwards, so
            // this reset runs after every test here, whether it passed or failed.
            GameForm.addNewMoveItem_ = false;
        }

        /// <summary>Opens bottom tab (0 to 4) and picks the entry labelled label.</summary>
        static void Menu(Player p, int tab, string label)
        {
            // Tabs are 48 pixels wide along y 370, so tab n is tapped at its centre, n * 48 + 24.
            // For example, tab 4 gives x 216, the point other tests here tap directly.
            p.Tap(tab * 48 + 24, 370);
            p.Wait(1);
            // TapText asserts that the label is drawn, so an entry missing from the opened tab
            // fails here with the screen dump.
            p.TapText(label);
            p.Wait(1);
        }

        /// <summary>
        /// The shop form is the frmGame_ held by the AppData singleton.
        /// </summary>
        static GameForm Game(Player p) => p.Data.frmGame_;

        /// <summary>
        /// Compares by reference: the shop counts as showing only when its own form is the top one,
        /// not merely when it is drawn under a talk.
        /// </summary>
        static bool OnShop(Player p) => FormManager.GetInstance().GetTopForm() == p.Data.frmGame_;

        /// <summary>Pages talks away with taps until the shop is on top again.</summary>
        static void TapAway(Player p)
        {
            // At most 40 taps, one frame each. A talk that never closes therefore fails the assert
            // below instead of hanging the run.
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
            // x 216 is tab 4 by the Menu formula. Before the merchant has visited, its shop entry
            // is not listed there.
            p.Tap(216, 370);
            p.Wait(1);
            Assert.False(p.Shows(GameForm.MAIN_MENU_SHOP_PUMPKIN));
            p.Key(Key.SOFT2);

            // Calling the event check with a date starts the merchant's first visit without
            // running the clock; the greeting it opens is then paged away.
            Game(p).CheckActEvent(1, 8, 10);
            p.WaitFor("こんにちは、");
            TapAway(p);
            Menu(p, 4, GameForm.MAIN_MENU_SHOP_PUMPKIN);
            // The merchant's shop opens, but with nothing stocked yet it only answers that it is
            // sold out.
            p.WaitFor("おっと、只今品切れ状態です。");
            TapAway(p);

            // The merchant brings a shelf kit in February of year 5.
            Game(p).CheckPublishNews(5, 2, 15);
            p.WaitFor("新商品のお知らせ");
            TapAway(p);
            // The news stocks one unit of item 5, the kit bought below by its list name.
            Assert.Equal(1, GameForm.shop_item_stock[5]);
            // The money is read before buying, so the asserts below can check that exactly
            // GetPrice(5) was taken.
            long money = p.Data.GetNowMoney();
            Menu(p, 4, GameForm.MAIN_MENU_SHOP_PUMPKIN);
            p.WaitFor("いらっしゃいませ");
            // This tap pages the shop's greeting before the item list is drawn.
            p.Tap(120, 100);
            p.WaitFor("棚増設キット");
            p.TapText("棚増設キット");
            Assert.True(GameForm.CheckHaveItem(5));
            // Buying moves the unit from the shop stock into the items held, so the stock goes
            // from 1 to 0.
            Assert.Equal(0, GameForm.shop_item_stock[5]);
            Assert.Equal(money - GameForm.GetPrice(5), p.Data.GetNowMoney());
        }

        /// <summary>The merchant's first visit opens the shop; then the item named is picked in it.</summary>
        static void BuyAtTheShop(Player p, string item)
        {
            // The shop entry appears only after the merchant's first visit, so the helper starts
            // it first. It leaves the purchase's reply open; callers page it away or read it.
            Game(p).CheckActEvent(1, 8, 10);
            TapAway(p);
            Menu(p, 4, GameForm.MAIN_MENU_SHOP_PUMPKIN);
            p.Tap(120, 100);
            p.WaitFor(item);
            p.TapText(item);
        }

        /// <summary>Saves from the system window, then starts the game again and continues.</summary>
        static Player SaveAndContinue(Player p)
        {
            // SOFT2 opens the system window, where the save entry is picked; two frames let the
            // save finish before the folder is reused.
            p.Key(Key.SOFT2);
            p.TapText("セーブ");
            p.Wait(2);
            // Passing the same DataDir points GAME_DATA_DIR at the folder just saved into, and the
            // constructor starts a new main.Main there, so the continue entry loads that save.
            Player q = new Player(p.DataDir);
            q.WaitFor("つづきから");
            q.TapText("つづきから");
            q.Wait(3);
            return q;
        }

        [Fact]
        public void ACreationPointLimitUpBoughtRaisesTheLimitWhichASaveKeeps()
        {
            Player p = NewGame();
            // Puts the limit-up item into the merchant's stock; the assert below shows it is held
            // at index 37.
            GameForm.AddShopMakeMaxUp();
            BuyAtTheShop(p, "創作P上限アップ");
            TapAway(p);
            // Buying raises the creation point limit from 10 to 11, as the lottery test below also
            // starts from 10. The new figure is drawn on the shop screen.
            Assert.True(p.Shows("11"), string.Join("\n", p.Screen));
            Assert.Equal(11, GameForm.GetMakePointNow());
            Assert.Equal(0, GameForm.shop_item_stock[37]);
            // The returned game is not used; the limit is read from GameForm after the continue.
            SaveAndContinue(p);
            Assert.Equal(11, GameForm.GetMakePointLimit());
        }

        [Fact]
        public void AShopItemBeyondTheMoneyHeldIsNotSold()
        {
            Player p = NewGame();
            // One unit of item 36 is stocked for sale.
            GameForm.AddItemStock(36, 1);
            BuyAtTheShop(p, "スーパーブーストスキル");
            Assert.False(GameForm.CheckHaveItem(36));
            Assert.Equal(1, GameForm.shop_item_stock[36]);
            // 30000 is a new game's money. Since the sale is refused, nothing is taken and the
            // unit stays in stock.
            Assert.Equal(30000L, p.Data.GetNowMoney());
        }

        [Fact]
        public void ShelfKitsArriveOneStageACallAsSweetsAreDisplayed()
        {
            Player p = NewGame();
            // Before the merchant's first visit, the check adds no kit.
            Game(p).CheckShopAddShelfExtend();
            Assert.Equal(0, GameForm.shop_item_stock[5]);
            Game(p).CheckActEvent(1, 8, 10);
            TapAway(p);
            // The stage counter is set to 2 and the displayed-sweets count to 80, which is enough
            // for the next call to add one kit and move the stage from 2 to 3.
            p.Data.save_.ints[GameForm.FLAG_CONCOUR_WIN_51] = 2;
            p.Data.save_.ints[GameForm.FLAG_SET_OKASHI] = 80;
            Game(p).CheckShopAddShelfExtend();
            Assert.Equal(1, GameForm.shop_item_stock[5]);
            Assert.Equal(3, p.Data.save_.ints[GameForm.FLAG_CONCOUR_WIN_51]);
            TapAway(p);
            // The next stage also wants three logins.
            Game(p).CheckShopAddShelfExtend();
            Assert.Equal(1, GameForm.shop_item_stock[5]);
            // With three total logins, the same call adds the second kit, so the stock goes from 1
            // to 2.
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
            // While MyBilling.paid_ is false, the purchase brings neither tickets nor purchase
            // coins.
            Assert.Equal(tickets, p.Data.GetPlatinumMedal());
            Assert.Equal(0, MyBilling.GetInstance().GetPurchaseCoin());
        }

        [Fact]
        public void APaidPurchaseBringsCoinsThatCountAsTicketsAndGoFirst()
        {
            Player p = NewGame();
            int tickets = p.Data.GetPlatinumMedal();
            // paid_ is a static mark, so the finally block clears it and paidCoin_ for the tests
            // that run after this one.
            MyBilling.paid_ = true;
            try
            {
                Menu(p, 4, GameForm.MAIN_MENU_SHOP_WAIRO);
                // Each tap on the ticket entry is one purchase of one coin, so two taps bring two
                // coins and two more tickets.
                p.TapText("ﾌﾟﾚﾐｱﾁｹｯﾄ");
                p.TapText("ﾌﾟﾚﾐｱﾁｹｯﾄ");
                Assert.Equal(2, MyBilling.GetInstance().GetPurchaseCoin());
                Assert.Equal(tickets + 2, p.Data.GetPlatinumMedal());
                // Spending one ticket takes the purchase coin first: coins go from 2 to 1, and the
                // tickets drop from the start count plus 2 to the start count plus 1.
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
            // Without the item menu enabled, the lottery check leaves the flag off.
            Game(p).CheckGatyaAvailable();
            Assert.False(GameForm.flag_list[GameForm.FLAG_GATYA_AVAILABLE]);
            Game(p).EnableUseItemMenu();
            TapAway(p);
            // A single call need not set the flag, so the check is called again, up to 1000 times,
            // until it does.
            for (int i = 0; i < 1000 && !GameForm.flag_list[GameForm.FLAG_GATYA_AVAILABLE]; i++)
            {
                Game(p).CheckGatyaAvailable();
            }
            p.WaitFor("アイテムが使えるように");
            TapAway(p);

            int medals = p.Data.GetMedal();
            Menu(p, 4, GameForm.MAIN_MENU_SHOP_GATYA);
            // The lottery entry carries its cost after the label; the first lot shows 0.
            p.WaitFor(GameForm.MAIN_MENU_SHOP_GATYA + " 0");
            p.TapText(GameForm.MAIN_MENU_SHOP_GATYA + " 0");
            p.WaitFor("もらいました");
            // The free lot costs no medals, and it sets FLAG_FIRST_RARE_GATYA_FREE, so a flag that
            // is on means the free lot has been used.
            Assert.Equal(medals, p.Data.GetMedal());
            Assert.True(GameForm.flag_list[GameForm.FLAG_FIRST_RARE_GATYA_FREE]);
        }

        [Fact]
        public void TheLotteryWarnsNearTheMedalLimitAndAskForMedalsAfterTheFirst()
        {
            Player p = NewGame();
            Game(p).EnableUseItemMenu();
            // Turning both flags on directly opens the lottery with its free lot already used, so
            // any draw costs medals.
            GameForm.flag_list[GameForm.FLAG_GATYA_AVAILABLE] = true;
            GameForm.flag_list[GameForm.FLAG_FIRST_RARE_GATYA_FREE] = true;
            TapAway(p);
            Menu(p, 4, GameForm.MAIN_MENU_SHOP_GATYA);
            Assert.False(p.Shows("限界が近い"));
            p.TapText(GameForm.MAIN_MENU_SHOP_GATYA);
            p.Wait(2);
            Assert.False(p.Shows("もらいました"));
            // A new game holds 5 medals. They are not enough for a lot, so nothing is drawn and
            // the count stays at 5.
            Assert.Equal(5, p.Data.GetMedal());
            p.Key(Key.SOFT2);
            TapAway(p);

            // 5 + 795 gives 800 medals, a total at which the lottery shows its warning that the
            // limit is near.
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
            // Opens interior kind 0 at level 1, and the following check adds the builder to the
            // merchant's shop.
            main.AppData.EnableInterior(0, 1);
            Game(p).CheckEnableReform();
            TapAway(p);
            Menu(p, 4, GameForm.MAIN_MENU_SHOP_PUMPKIN);
            p.Tap(120, 100);
            p.WaitFor("森野工務店");
            p.TapText("森野工務店");
            p.Wait(2);
            Assert.True(GameForm.nowReformMode_);

            // Pressed before any part is picked, SOFT1 only says there is nothing to renovate.
            p.Key(Key.SOFT1);
            p.WaitFor("どこも改装する所は");
            TapAway(p);

            // A part is picked by a tap and opened by a tap on the part picked.
            p.Tap(30, 345);
            Assert.Equal(0, main.AppData.reformSelect_);
            // The first tap picks part 0. If that tap did not already open its list, a second tap
            // on the same part opens it.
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
            // With 5 medals the renovation is refused, and no renovation is booked.
            p.WaitFor("満足ﾒﾀﾞﾙが足りません");
            TapAway(p);
            Assert.Equal(0, p.Data.GetReserveNow());

            // 5 + 100 gives 105 medals, the base of the cost check below. A booked renovation sets
            // the reserve count to 1 and ends reform mode.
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
            // While a renovation is booked, opening the builder again only says it is being
            // prepared; SOFT2 then SELECT leave without a change.
            p.WaitFor("現在改装の準備中");
            TapAway(p);
            p.Key(Key.SOFT2);
            p.Key(Key.SELECT);
            Assert.False(GameForm.nowReformMode_);

            // The roof keeps level 0 until the booked work is done. Only after the reserve has
            // cleared does the roof show the level bought.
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
                // Runs a frame while the shop is on top and otherwise pages whatever window is
                // open with SELECT, for at most 20000 steps, until the first issue shows.
                if (OnShop(p)) p.Wait(1); else p.Key(Key.SELECT);
            }
            Assert.True(p.Shows("春のさわやか創刊号"));
            // The issue comes out when the clock reaches 17:00 on the first day.
            Assert.Equal(17, p.Data.GetTime() / 3600);
            Assert.True(p.Shows("こんにちは、全国のお菓子"));
            p.Key(Key.RIGHT);
            p.Wait(1);
            Assert.False(p.Shows("こんにちは、全国のお菓子"));
            p.Key(Key.RIGHT);
            p.Wait(1);
            // The page's text is drawn as several strings, so they are joined before searching for
            // the sentence.
            Assert.Contains("小紙はこれからのスイーツ工房に注目", string.Concat(p.Screen.Select(s => s.Text)));
            p.Key(Key.SELECT);
            p.Wait(1);
            Assert.True(OnShop(p));
        }

        [Fact]
        public void ALoginOnANewDayBringsItsUnlocksAndTheWeekdayBonus()
        {
            Player p = NewGame();
            // Starting a new game counts as the first login.
            Assert.Equal(1, p.Data.GetTotalLoginAmount());
            // The last login was another day, four logins ago; the shop is opened again.
            p.Data.SetTotalLoginAmount(4);
            // Save ints 171 and 174 are set so that they differ, which the login check takes as a
            // login on another day. Clearing checkLogin_ makes the next frame run that check, so 4
            // logins become 5 and 5 opens item composition.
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
            // Int 174 is set to 22 and int 171 to 21, so the login counts as a new day, the 22nd,
            // which brings TicketRate(3) tickets.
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
            // A second message that is not a ticket is queued as well. Both are taken, so the
            // queue ends empty while only the ticket message adds 3 tickets.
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
            // The countdown at index 13 is set to 3, so the letter falls due within the 20 frames
            // waited for it, and it adds a grant of 10000.
            GameForm.delay_time_list[13] = 3;
            p.WaitFor("パティシエ協会から", 20);
            Assert.Equal(money + 10000, p.Data.GetNowMoney());
        }

        [Fact]
        public void AFinishedMailOrderShowsItsResultOnce()
        {
            Player p = NewGame();
            // Setting the mail order counter to 100 finishes it at once. Once its result has been
            // shown, the counter goes to -1, so the result is not shown again.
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
            // The shop info shows a new game's 5 medals and its 30000 money, with a thousands
            // separator.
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
            // Starts a second event on top of the merchant's first visit; both talks are then
            // paged away together.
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
            // The avatar talk and list are answered within 40 frames, after which FLAG_CHARA_MAKE
            // is on.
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
            // The permits come as a count of 2 of the FLAG_LAST_CONCOUR_FLAG item, so friend
            // sweets can be shelved, though none is on a shelf yet.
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
            // Before the item menu is enabled, tab 3 offers only the entry saying items are not
            // available.
            Menu(p, 3, GameForm.MAIN_MENU_ITEM_NOT_AVAIL);
            p.WaitFor("準備中です");
            TapAway(p);

            Game(p).EnableUseItemMenu();
            p.WaitFor("調理アイテ");
            TapAway(p);
            Menu(p, 3, GameForm.MAIN_MENU_ITEM_TO_MATERIAL);
            // The first material's own name is what the list draws for it, so that name is waited
            // for and tapped.
            p.WaitFor(((data.Material)GameForm.materialAll_.ElementAt(0)).name_);
            p.TapText(((data.Material)GameForm.materialAll_.ElementAt(0)).name_);
            p.WaitFor("麦わら帽子 ×1");
            Assert.True(p.Shows("ベル ×1") && p.Shows("試食用ようじ ×1"));
            Assert.False(p.Shows("ﾌﾟﾚﾐｱﾁｹｯﾄ"));
            // Two SOFT2 presses back out of the item list and then the material window.
            p.Key(Key.SOFT2);
            p.Key(Key.SOFT2);
            Assert.True(OnShop(p));

            // Five total logins and a login check open item composition, whose list also shows the
            // peddling items held.
            p.Data.SetTotalLoginAmount(5);
            Game(p).CheckLoginAmount();
            TapAway(p);
            Menu(p, 3, GameForm.MAIN_MENU_MOVE_ITEM_COMP);
            p.WaitFor("ベル ×1", 5);
        }

        /// <summary>The signboard held, the avatar talk and list answered with SELECT (the first clerk's look).</summary>
        static void PickAvatar(Player p)
        {
            // Adding item 40 as held starts the avatar talk, which is answered within 40 frames.
            GameForm.AddHaveItem(40);
            p.WaitFor("姿を決める時");
            SystemTests.RunUntil(p, () => OnShop(p), 40);
        }

        [Fact]
        public void ThePickedAvatarIsStillThereAfterARestart()
        {
            Player p = NewGame();
            PickAvatar(p);
            Player q = SaveAndContinue(p);
            TapAway(q);
            // Head 1 is the look picked by answering with SELECT.
            Assert.Equal(1, GameForm.myself_head);
        }

        [Fact]
        public void TheRecommendedSweetListShowsTheCurrentPick()
        {
            Player p = NewGame();
            PickAvatar(p);
            void Add(string name)
            {
                data.Sweets sweets = new data.Sweets();
                sweets.name_ = name;
                GameForm.AddNewRecipe(sweets, false);
            }
            Add("プリン");
            // Two recipes of the same name, so the mark must follow the one picked, not the name.
            Add("プリン");
            Menu(p, 0, GameForm.MAIN_MENU_RECOMMEND);
            Assert.False(p.Shows("(ｵｽｽﾒ)"));
            // The first プリン is picked; a recipe made after it moves its id on.
            p.TapText("プリン");
            Add("いちごのショートケーキ");
            Menu(p, 0, GameForm.MAIN_MENU_RECOMMEND);
            // The entries are sorted by Y, so the check reads the list top to bottom whatever
            // order the strings were drawn in.
            var puddings = p.Screen.Where(d => d.Text.StartsWith("プリン")).OrderBy(d => d.Y).ToList();
            Assert.Equal(new[] { "プリン (ｵｽｽﾒ)", "プリン" }, puddings.Select(d => d.Text));
        }

        [Fact]
        public void TheFriendsEntrySaysThereAreNoFriends()
        {
            Player p = NewGame();
            p.Key(Key.SOFT2);
            p.TapText("フレンド");
            p.WaitFor("フレンドはまだいません。", 5);
        }

        /// <summary>A friend the server names (the stand-in names none: a test alone adds one), in slot 0.</summary>
        static void AddFriend(int id)
        {
            // The friend ids list is private, so it is read by reflection from the FriendData
            // singleton; if the field is not found, GetField returns null and this line throws.
            java.util.Vector ids = (java.util.Vector)typeof(system.friend.ui.FriendData)
                .GetField("friendIds_", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(system.friend.ui.FriendData.GetInstance());
            ids.AddElement(id);
            // Fills GameForm's first friend slot, which the friends window and the other shop
            // read.
            GameForm.friend1_friendId = id;
            GameForm.friend1_name = "ともだち";
            GameForm.friend1_shopName = "ともだち堂";
            GameForm.friendSweets_1.name_ = "ともだちのプリン";
        }

        [Fact]
        public void FriendsCustomersShopsAndRecipesGoThroughTheServersFriends()
        {
            Player p = NewGame();
            AddFriend(7);
            // The customer brought in at index 75 as a friend's customer takes the friend id 7.
            Game(p).ComeShop(75, true);
            Assert.Equal(7, ((game.Human)GameForm.humans_.ElementAt(75)).friendId_);

            p.Key(Key.SOFT2);
            p.TapText("フレンド");
            p.TapText("ともだち堂");
            p.WaitFor("他の店舗 ともだち堂", 5);
            p.Key(Key.SELECT);
            // The recipe copied from the friend's shop is the first recipe in the list; it is
            // marked as a friend sweet and keeps that shop's name.
            data.Sweets got = (data.Sweets)GameForm.allRecipe_.ElementAt(0);
            Assert.Equal("ともだちのプリン", got.name_);
            Assert.True(got.CheckFriendSweets());
            Assert.Equal("ともだち堂", got.friendShopName_);
            int had = GameForm.GetHaveRecipeAmount();

            // The server no longer names the friend: no recipe from their shop, and their customer
            // comes as a plain one once the friends are looked at again.
            p.TapText("ともだち堂");
            // Clearing the friend data means the next SELECT finds the friend gone: no recipe is
            // copied, so the count stays as it was.
            system.friend.ui.FriendData.GetInstance().InitializeData();
            p.Key(Key.SELECT);
            p.WaitFor("もうフレンドではありません。", 5);
            Assert.Equal(had, GameForm.GetHaveRecipeAmount());
            p.Tap(120, 100);
            p.Key(Key.SOFT2);
            p.Key(Key.SOFT2);
            p.TapText("フレンド");
            p.WaitFor("フレンドはまだいません。", 5);
            // Looking at the empty friend list turns customer 75 back into a plain one with friend
            // id 0.
            Assert.Equal(0, ((game.Human)GameForm.humans_.ElementAt(75)).friendId_);
        }

        [Fact]
        public void TheBuilderChargesItsListedPrice()
        {
            Player p = NewGame();
            Game(p).CheckActEvent(1, 8, 10);
            TapAway(p);
            main.AppData.EnableInterior(0, 1);
            Game(p).CheckEnableReform();
            TapAway(p);
            // 30000 - 29500 leaves 500, less than the builder's 1,000, so the first tap is refused
            // and the money is unchanged.
            p.Data.SubMoney(29500);
            Menu(p, 4, GameForm.MAIN_MENU_SHOP_PUMPKIN);
            p.Tap(120, 100);
            p.WaitFor("森野工務店 1,000");
            p.TapText("森野工務店");
            Assert.False(GameForm.nowReformMode_);
            Assert.Equal(500L, p.Data.GetNowMoney());
            // Now 500 + 1000 = 1500. The builder opens reform mode and takes 1000, which leaves
            // 500 again.
            p.Data.AddMoney(1000);
            p.TapText("森野工務店");
            Assert.True(GameForm.nowReformMode_);
            Assert.Equal(500L, p.Data.GetNowMoney());
        }

        /// <summary>Opens the lottery with medals enough for lots (the first one free).</summary>
        static void OpenLottery(Player p, int medals)
        {
            Game(p).EnableUseItemMenu();
            GameForm.flag_list[GameForm.FLAG_GATYA_AVAILABLE] = true;
            TapAway(p);
            // The medals are added on top of the 5 a new game holds.
            p.Data.AddMedal(medals);
            Menu(p, 4, GameForm.MAIN_MENU_SHOP_GATYA);
        }

        [Fact]
        public void LotsWinMedalsAndACreationPointLimitCreditedAsTheLotteryCloses()
        {
            Player p = NewGame();
            // 5 + 695 gives 700 medals. Eight lots, the first of them free, spend them all.
            OpenLottery(p, 695);
            for (int i = 0; i < 8; i++)
            {
                // The cost after the label changes from lot to lot, so only the label and its
                // space are matched.
                p.TapText(GameForm.MAIN_MENU_SHOP_GATYA + " ");
                p.WaitFor("もらいました");
                p.Tap(120, 100);
                p.Wait(2);
            }
            // Winnings are held as an estimate while the lottery is open; closing it with SOFT2
            // adds them to the medals, raises the limit from 10 to 11 and clears the estimate and
            // the mark.
            int won = p.Data.GetGetMedalEstimate();
            Assert.True(won > 0);
            Assert.True(p.Data.GetFlagGatyaGetSousakuPointUp());
            Assert.Equal(0, p.Data.GetMedal());
            Assert.Equal(10, GameForm.GetMakePointLimit());
            p.Key(Key.SOFT2);
            Assert.True(OnShop(p));
            Assert.Equal(won, p.Data.GetMedal());
            Assert.Equal(11, GameForm.GetMakePointLimit());
            Assert.Equal(0, p.Data.GetGetMedalEstimate());
            Assert.False(p.Data.GetFlagGatyaGetSousakuPointUp());
        }

        [Fact]
        public void ALotThatCannotBeDrawnSaysWhy()
        {
            Player p = NewGame();
            GameForm.flag_list[GameForm.FLAG_FIRST_RARE_GATYA_FREE] = true;
            // With the free lot used and no medals added, the draw is refused and the 5 medals are
            // kept.
            OpenLottery(p, 0);
            p.TapText(GameForm.MAIN_MENU_SHOP_GATYA + " ");
            p.WaitFor("満足ﾒﾀﾞﾙが足りません", 5);
            Assert.Equal(5, p.Data.GetMedal());
            p.Tap(120, 100);
            p.Wait(2);

            // Opens every interior that has a name, over kinds 0 to 7 and levels 0 to 8, and sets
            // the limit to 99, so no prize is left to win.
            for (int kind = 0; kind < 8; kind++)
            {
                for (int i = 0; i < 9; i++)
                {
                    if (main.AppData.GetInteriorName(kind, i).Length > 0) main.AppData.EnableInterior(kind, i);
                }
            }
            GameForm.SetMakePointLimit(99);
            p.Data.AddMedal(2900);
            p.TapText(GameForm.MAIN_MENU_SHOP_GATYA + " ");
            p.WaitFor("もう当たる景品が", 5);
            // 5 + 2900 = 2905: the refused draw takes no medals.
            Assert.Equal(2905, p.Data.GetMedal());
        }

        [Fact]
        public void OnACampaignDayTheLotteryShowsItsNewMark()
        {
            Player p = NewGame();
            System.DateTime now = System.DateTime.Now;
            // The clock is moved to the 15th of this month, a campaign day, then to the 10th.
            foreach (int day in new[] { 15, 10 })
            {
                // Days 15 and 10 exist in every month, so both dates are valid for the current
                // year and month. The new mark is expected only on the 15th.
                SystemTests.DayAt(p, new System.DateTime(now.Year, now.Month, day, 12, 0, 0));
                Assert.Equal(day == 15, p.Data.frmGame_.CheckDrawNewIcon(GameForm.MAIN_MENU_SHOP_GATYA));
            }
        }

        [Fact]
        public void TheFreeTicketListSaysItsOwnName()
        {
            Player p = NewGame();
            // The offer-wall switch is static, so the finally block turns it off again for the
            // tests that follow.
            cfg.MyConfig.TAPJOY_ENABLE = true;
            try
            {
                Menu(p, 4, GameForm.MAIN_MENU_TAP_JOY);
                p.TapText("ﾌﾟﾚﾐｱﾁｹｯﾄ");
                p.Key(Key.SOFT2);
                p.WaitFor(GameForm.MAIN_MENU_TAP_JOY + " ×");
                Assert.False(p.Shows("ｼｮｯﾌﾟ購入"));
            }
            finally
            {
                cfg.MyConfig.TAPJOY_ENABLE = false;
            }
        }

        static Player NewGame()
        {
            Player p0 = new Player();
            p0.WaitFor("はじめから");
            p0.TapText("はじめから");
            // Five rounds of two frames and a tap page the opening talks, and two more frames let
            // the shop come up.
            for (int i = 0; i < 5; i++) { p0.Wait(2); p0.Tap(120, 100); }
            p0.Wait(2);
            // The assert message names the top form, whether frmGame_ is null, and the screen, so
            // a failed start shows where it stopped.
            Assert.True(OnShop(p0), FormManager.GetInstance().GetTopForm() + " " + ((p0.Data.frmGame_ as object) == null) + string.Join("\n", p0.Screen));
            Player p = p0;
            // Three more frames let any talk that comes right after the start appear, and TapAway
            // pages it, so every test begins on the bare shop.
            p.Wait(3);
            TapAway(p);
            return p;
        }
    }
}
