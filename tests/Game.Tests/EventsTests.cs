/*
 * These tests drive the game through a Player harness and check what shows on screen and the
 * static state in form.GameForm and p.Data. The harness can tap coordinates or visible text, press
 * keys, and wait whole frames. Shared helpers set up each scenario: NewGame starts from the title,
 * Menu opens a bottom tab by its x position and runs an entry, RunTo moves the save clock to just
 * before an hour and runs frames, and AddRecipe puts recipes straight into the game. To skip real
 * waiting, tests often write fields directly: server time, login totals, dice stock, the lab timer
 * or the app clock. Every test starts from NewGame, directly or through StartLab.
 */
using System.Linq;
using kairo.unity.ui.input;
using Xunit;

namespace Game.Tests
{
    /// <summary>Clerks, requests, concours, award, hall of fame, recipe lab and peddling (jobs 18 to 24).</summary>
    public class EventsTests
    {
        /// <summary>
        /// Key bit values passed to p.Key next to the Key constants. In these tests STAR opens the
        /// truck's sales log and BACK leaves the current window.
        /// </summary>
        const int STAR = 1 << 10;
        const int BACK = 1 << 22;

        /// <summary>
        /// Waits for the title entry, taps it, then waits for the shop greeting and pages the
        /// opening talks, so each test begins in the running shop.
        /// </summary>
        static Player NewGame()
        {
            Player p = new Player();
            p.WaitFor("はじめから");
            p.TapText("はじめから");
            p.WaitFor("いらっしゃいませ!!");
            PageTalks(p);
            return p;
        }

        /// <summary>Taps through talk windows, and closes the news, until none shows.</summary>
        static void PageTalks(Player p)
        {
            // The three frames give a window opened by the last input time to appear before it is
            // checked.
            p.Wait(3);
            // The 40-round cap stops a window that never closes from hanging the test; the asserts
            // that follow then fail instead.
            for (int i = 0; i < 40 && (p.Shows("会話ウィンドウ") || p.Shows("ニュース")); i++)
            {
                // News is checked first, so when both show it is closed with SELECT, while talk
                // windows advance with a tap at (120, 150).
                if (p.Shows("ニュース"))
                {
                    p.Key(Key.SELECT);
                }
                else
                {
                    p.Tap(120, 150);
                }
                p.Wait(3);
            }
        }

        /// <summary>With no server time, the menu entry answers that the time can't be read.</summary>
        static void SaysNoServerTime(Player p, int x, string menu)
        {
            // The old value is kept so the finally block restores it even when the assert throws;
            // -1 sends the entry down its no-time path.
            long server = p.Data.serverUnixTime_;
            p.Data.serverUnixTime_ = -1;
            try
            {
                Menu(p, x, menu);
                Assert.True(Says(p, "現在時刻が取得できませんでした"));
            }
            finally
            {
                p.Data.serverUnixTime_ = server;
            }
        }

        /// <summary>True when text shows, even wrapped over lines.</summary>
        static bool Says(Player p, string text)
        {
            p.Wait(2);
            // Drawn pieces are joined with no separator, so a message broken across several drawn
            // lines still matches as one string.
            return string.Concat(p.Screen.Select(s => s.Text)).Contains(text);
        }

        /// <summary>
        /// Appearance, taste and flavor all get the same figure, and the price is 300. Tests use
        /// 5000 to win a concours, 1 to lose, and 100 for the lab and the truck. As a worked sum,
        /// figure 28 gives 3 × 28 = 84.
        /// </summary>
        static void AddRecipe(string name, int figure)
        {
            data.Sweets s = new data.Sweets();
            s.name_ = name;
            s.finalAppearance_ = figure;
            s.finalTaste_ = figure;
            s.finalFlavor_ = figure;
            s.sellPrice_ = 300;
            form.GameForm.AddNewRecipe(s, false);
        }

        /// <summary>Opens the bottom tab under x and runs its entry with this label.</summary>
        static void Menu(Player p, int tabX, string label)
        {
            // The tab bar sits at y 370. These tests use x 30 for concours and hall of fame, 90
            // for clerks and the lab, and 120 for peddling.
            p.Tap(tabX, 370);
            p.Wait(2);
            p.TapText(label);
            p.Wait(2);
        }

        /// <summary>Sets the clock a minute before hour in month and runs frames until the hour.</summary>
        static void RunTo(Player p, int month, int hour)
        {
            // save_.ints[2] holds the month as these tests use it: 9 for the October award entry
            // and 11 for its December result.
            p.Data.save_.ints[2] = month;
            // Sixty seconds short of the hour. For hour 14 this is 14 × 3600 − 60 = 50340, and the
            // loop below runs until GetTime reaches 50400.
            p.Data.save_.ints[main.AppData.SAVEI_TIME] = hour * 3600 - 60;
            // Talks stop the clock: the ones before the hour are paged.
            for (int i = 0; i < 600 && p.Data.GetTime() < hour * 3600; i++)
            {
                if (p.Shows("会話ウィンドウ"))
                {
                    p.Tap(120, 150);
                }
                // One frame per round, with at most 600 rounds.
                p.Wait(1);
            }
        }

        /// <summary>Enters recipe ａ for concours c, runs to 14:00 when it is held and ends the tasting.</summary>
        static void Contest(Player p, int c)
        {
            // Picks the concours by its name, then recipe ａ, which the caller must already have
            // added.
            Menu(p, 30, form.GameForm.MAIN_MENU_CONCOUR);
            p.TapText(data.Concours.GetName(c));
            p.TapText("ａ");
            PageTalks(p);
            // The month is passed back unchanged, so only the clock moves, up to the 14:00 holding
            // time.
            RunTo(p, p.Data.save_.ints[2], 14);
            PageTalks(p);
            // This SELECT after the holding message starts the contest; the concours test checks
            // its start message right after this key.
            p.Key(Key.SELECT);
            p.Wait(2);
            LiveContest(p);
        }

        /// <summary>Pages the live contest: its start, then the two rivals and the entry with their points.</summary>
        static void LiveContest(Player p)
        {
            // Two frames follow each key. The win or loss message is checked after the fourth key.
            for (int i = 0; i < 4; i++)
            {
                p.Key(Key.SELECT);
                p.Wait(2);
            }
        }

        // ---- 18 clerks

        [Fact]
        public void ClerkWindowHiresACandidate()
        {
            Player p = NewGame();
            Menu(p, 90, form.GameForm.MAIN_MENU_CLERK_DATA);
            // Candidates are the rows ending in " (候補)". The first such row is tapped, which hires
            // that clerk.
            string row = p.Screen.First(s => s.Text.EndsWith("(候補)")).Text;
            p.TapText(row);
            p.Wait(2);
            // Hiring stores a positive id in clerkManage_. The clerk's row then shows under the
            // bare name, and the candidate row is gone.
            Assert.Contains(form.GameForm.clerkManage_, id => id > 0);
            Assert.True(p.Shows(row.Replace(" (候補)", "")));
            Assert.DoesNotContain(p.Screen, s => s.Text == row);
        }

        [Fact]
        public void HiredClerkShowsItsInfo()
        {
            Player p = NewGame();
            Menu(p, 90, form.GameForm.MAIN_MENU_CLERK_DATA);
            string row = p.Screen.First(s => s.Text.EndsWith("(候補)")).Text;
            string name = row.Replace(" (候補)", "");
            p.TapText(row);
            p.Wait(2);
            // Tapping the hired clerk's bare name opens its info window, which shows a "Lv " line.
            p.TapText(name);
            p.Wait(2);
            Assert.True(p.Shows("Lv "));
            Assert.Contains(p.Screen, s => s.Text == name);
        }

        [Fact]
        public void UnlockedClerkJoinsTheCandidates()
        {
            Player p = NewGame();
            Menu(p, 90, form.GameForm.MAIN_MENU_CLERK_DATA);
            int before = p.Screen.Count(s => s.Text.EndsWith("(候補)"));
            // BACK closes the clerk window before the unlock, so the second Menu call rebuilds the
            // list and its candidate count.
            p.Key(BACK);
            // Entries in availableClerkList_ are negative while a clerk is locked and positive
            // once SetClerkAvailable has run. Clerk 4 starts locked in a new game.
            Assert.True(form.GameForm.availableClerkList_[4] < 0);
            form.GameForm.SetClerkAvailable(4);
            Assert.True(form.GameForm.availableClerkList_[4] > 0);
            p.Wait(2);
            Menu(p, 90, form.GameForm.MAIN_MENU_CLERK_DATA);
            Assert.Equal(before + 1, p.Screen.Count(s => s.Text.EndsWith("(候補)")));
        }

        [Fact]
        public void RivalsBeatenAtTheTopLevelOfferTheirClerks()
        {
            Player p = NewGame();
            // A 5000 recipe wins concours 1 three times. Right after the third win, clerks 18 and
            // 19 are still locked; they unlock only once 120 frames pass and the news is paged.
            AddRecipe("ａ", 5000);
            p.Data.frmGame_.AddAvailConcour(1);
            p.Wait(2);
            for (int win = 0; win < 3; win++)
            {
                Contest(p, 1);
                PageTalks(p);
            }
            Assert.True(form.GameForm.availableClerkList_[18] < 0);
            p.Wait(120);
            PageTalks(p);
            Assert.True(Says(p, "ﾗｲﾊﾞﾙ店の店員２人"));
            Assert.True(form.GameForm.availableClerkList_[18] > 0);
            Assert.True(form.GameForm.availableClerkList_[19] > 0);
            // They come as themselves.
            SystemTests.RunUntil(p, () => kairo.unity.ui.FormManager.GetInstance().GetTopForm() == p.Data.frmGame_, 20);
            // The wait above lets the game form return to the top, so this tap reaches its tab bar
            // rather than another form.
            Menu(p, 90, form.GameForm.MAIN_MENU_CLERK_DATA);
            Assert.True(p.Shows("ライバル店員A (候補)"));
            Assert.True(p.Shows("ライバル店員B (候補)"));
        }

        // ---- 19 requests

        [Fact]
        public void SatisfiedCustomerHandsOverAConcours()
        {
            Player p = NewGame();
            // Customer 29's first request gives concours 7.
            game.Human h = (game.Human)form.GameForm.humans_.ElementAt(29);
            // The assert confirms that index 29 in humans_ holds the customer with id 29.
            Assert.Equal(29, h.id_);
            // One visit, money_lv_ raised to the first request's level, and eatTime_ at 0 let the
            // request complete within three frames, which sets requestDoneA_.
            h.comeAmountLimit_ = 1;
            h.money_lv_ = h.requestLvA_;
            h.eatTime_ = 0;
            p.Wait(3);
            Assert.True(h.requestDoneA_);
            PageTalks(p);
            Assert.True(Says(p, "挑戦可能になりました"));
            Assert.Equal(1, form.GameForm.availConcours_[7]);
        }

        [Fact]
        public void CustomerRequestRewardsMedalsOncePerRequest()
        {
            Player p = NewGame();
            // Customer 41's first request gives 4 medals.
            game.Human h = (game.Human)form.GameForm.humans_.ElementAt(41);
            int medals = p.Data.GetMedal();
            h.comeAmountLimit_ = 1;
            h.money_lv_ = h.requestLvA_;
            h.eatTime_ = 0;
            p.Wait(3);
            PageTalks(p);
            // The medals are credited only when the message is closed with SELECT. No talk window
            // follows, so the request pays out once.
            Assert.True(Says(p, "満足ﾒﾀﾞﾙを4枚もらいました"));
            p.Key(Key.SELECT);
            p.Wait(3);
            Assert.Equal(medals + 4, p.Data.GetMedal());
            Assert.False(p.Shows("会話ウィンドウ"));
        }

        // ---- 20 concours

        [Fact]
        public void NewConcoursOpensTheMenuAndAStrongSweetWins()
        {
            Player p = NewGame();
            AddRecipe("ａ", 5000);
            p.Data.frmGame_.AddAvailConcour(1);
            p.Wait(2);
            Menu(p, 30, form.GameForm.MAIN_MENU_CONCOUR);
            p.TapText(data.Concours.GetName(1));
            p.TapText("ａ");
            Assert.True(Says(p, "エントリーしました"));
            // Entering sets CONCOUR_REGIST; the flag is cleared again once the contest has been
            // judged.
            Assert.True(form.GameForm.flag_list[form.GameForm.CONCOUR_REGIST]);
            PageTalks(p);
            RunTo(p, p.Data.save_.ints[2], 14);
            Assert.True(Says(p, "開催時刻になりました"));
            PageTalks(p);
            // availConcours_ uses 0 for not yet offered, 1 for open, and 2 after a win. The checks
            // here move 1 → 2.
            Assert.Equal(1, form.GameForm.availConcours_[1]);
            p.Key(Key.SELECT);
            Assert.True(Says(p, "が始まりました"));
            LiveContest(p);
            Assert.True(Says(p, "優勝しました"));
            Assert.Equal(2, form.GameForm.availConcours_[1]);
            Assert.False(form.GameForm.flag_list[form.GameForm.CONCOUR_REGIST]);
        }

        [Fact]
        public void WeakSweetLosesTheConcours()
        {
            Player p = NewGame();
            // With figure 1 the entry loses, and the concours stays at 1, still open.
            AddRecipe("ａ", 1);
            p.Data.frmGame_.AddAvailConcour(1);
            p.Wait(2);
            Contest(p, 1);
            Assert.True(Says(p, "優勝できませんでした"));
            Assert.Equal(1, form.GameForm.availConcours_[1]);
        }

        [Fact]
        public void WinsInFiveConcoursBringAnInvitation()
        {
            Player p = NewGame();
            AddRecipe("ａ", 5000);
            // Five concours are each won twice, ten contests in all. After that, concours 12 is
            // still 0 until the next day.
            int[] five = { 2, 3, 4, 8, 9 };
            foreach (int c in five)
            {
                p.Data.frmGame_.AddAvailConcour(c);
            }
            p.Wait(2);
            foreach (int c in five)
            {
                for (int win = 0; win < 2; win++)
                {
                    Contest(p, c);
                    PageTalks(p);
                }
            }
            Assert.Equal(0, form.GameForm.availConcours_[12]);
            // The first and the seventh win's news are closed first.
            for (int i = 0; i < 2; i++)
            {
                p.Wait(120);
                PageTalks(p);
            }
            // The next day brings the invitation.
            p.Data.save_.ints[main.AppData.SAVEI_TIME] = 86400 - 30;
            // The clock is set to 86400 − 30 = 86370, half a minute before midnight. The loop runs
            // while GetTime exceeds 3600, so it stops once the clock wraps into the first hour of
            // the next day.
            for (int i = 0; i < 600 && p.Data.GetTime() > 3600; i++)
            {
                p.Wait(1);
            }
            Assert.True(Says(p, "功績が、認められ"));
            Assert.Equal(1, form.GameForm.availConcours_[12]);
        }

        // ---- 21 shop award

        [Fact]
        public void OctoberEntryGetsItsRankingInDecember()
        {
            Player p = NewGame();
            RunTo(p, 9, 12);
            PageTalks(p);
            // The award choice is offered at month 9, 12:00. save_.ints[0x66] then holds
            // ENTRY_AWARD_SATISFACTION_1 until the December 18:00 result is closed, which sets it
            // back to 0.
            p.TapText("地方満足ｱﾜｰﾄﾞ");
            Assert.Equal(main.AppData.ENTRY_AWARD_SATISFACTION_1, p.Data.save_.ints[0x66]);
            RunTo(p, 11, 18);
            Assert.True(Says(p, "アワードの結果"));
            PageTalks(p);
            Assert.True(p.Shows("位"));
            p.Key(Key.SELECT);
            Assert.Equal(0, p.Data.save_.ints[0x66]);
        }

        // ---- 22 hall of fame

        [Fact]
        public void HallOfFameListsTheOpenChallenges()
        {
            Player p = NewGame();
            // Ten total logins, then the login and appearance checks, come before the hall-of-fame
            // entry is used from the x 30 tab.
            p.Data.SetTotalLoginAmount(10);
            p.Data.frmGame_.CheckLoginAmount();
            PageTalks(p);
            p.Data.frmGame_.CheckAppearDendou();
            Menu(p, 30, form.GameForm.MAIN_MENU_DENDOU);
            Assert.True(p.Shows("創作ﾎﾟｲﾝﾄ"));
        }

        [Fact]
        public void HallOfFameNeedsTheServerTime()
        {
            Player p = NewGame();
            p.Data.SetTotalLoginAmount(10);
            p.Data.frmGame_.CheckLoginAmount();
            PageTalks(p);
            SaysNoServerTime(p, 30, form.GameForm.MAIN_MENU_DENDOU);
        }

        // ---- 24 peddling

        static void SendTruck(Player p)
        {
            // The same item is given before the peddling menu in TruckNeedsTheServerTime. Three
            // recipes are added because TruckNeedsThreeRecipes shows that one is refused.
            form.GameForm.AddHaveItem(form.GameForm.FLAG_ADD_SHOP_SUPER_BOOST_SKILL);
            AddRecipe("ａ", 100);
            AddRecipe("ｂ", 100);
            AddRecipe("ｃ", 100);
            p.Wait(2);
            Menu(p, 120, form.GameForm.MAIN_MENU_MOVE_ORDER);
            // Three sweets, the place, the length (30 minutes).
            for (int i = 0; i < 5; i++)
            {
                p.Key(Key.SELECT);
            }
        }

        [Fact]
        public void TruckSellsForItsTimeAndBringsTheTakingsHome()
        {
            Player p = NewGame();
            SendTruck(p);
            Assert.True(form.GameForm.CheckMoveSalesNow());
            // The app clock moves 10 minutes and then 21 more, 31 minutes in total, which is past
            // the 30-minute run, so the return message appears.
            p.Data.appliUnixTime_ += 10 * 60;
            p.Wait(5);
            p.Key(STAR);
            Assert.True(p.Shows("販売ログ"));
            Assert.True(p.Shows("公園"));
            p.Key(BACK);
            p.Data.appliUnixTime_ += 21 * 60;
            p.WaitFor("無事に成功したみたいです");
            PageTalks(p);
            long money = p.Data.GetNowMoney();
            // The takings are read before the SELECT that closes the return message; that close
            // adds them to the money.
            int takings = form.GameForm.GetMoveSalesUriageSum();
            p.Key(Key.SELECT);
            Assert.Equal(money + takings, p.Data.GetNowMoney());
            // When the truck ends, its run moves into movePastLog1_ and the current sales
            // occurrences are emptied.
            Assert.True(form.GameForm.movePastLog1_.Size() > 0);
            Assert.Equal(0, form.GameForm.allMoveSellOccurenece_.Size());
            p.Wait(200);
            Menu(p, 120, form.GameForm.MAIN_MENU_MOVE_PAST_LOG);
            Assert.True(p.Shows("1. 公園"));
        }

        [Fact]
        public void PlaceFullyMetSendsTwoAchievements()
        {
            Player p = NewGame();
            int tickets = p.Data.GetPlatinumMedal();
            // With every peddling customer discovered, the park's 80% achievement arrives at month
            // 4, 10:00 and gives 1 platinum medal. The 100% one at 11:00 brings the total to +4,
            // so it gives 3 more.
            form.GameForm.DiscoverAllMoveSellCustomer();
            RunTo(p, 4, 10);
            Assert.True(Says(p, "公園の達成率が80%を超えた"));
            PageTalks(p);
            p.Key(Key.SELECT);
            Assert.Equal(tickets + 1, p.Data.GetPlatinumMedal());
            RunTo(p, 4, 11);
            Assert.True(Says(p, "公園の達成率が100%になりました"));
            PageTalks(p);
            p.Key(Key.SELECT);
            Assert.Equal(tickets + 4, p.Data.GetPlatinumMedal());
        }

        [Fact]
        public void TruckNeedsThreeRecipes()
        {
            Player p = NewGame();
            form.GameForm.AddHaveItem(form.GameForm.FLAG_ADD_SHOP_SUPER_BOOST_SKILL);
            AddRecipe("ａ", 100);
            p.Wait(2);
            Menu(p, 120, form.GameForm.MAIN_MENU_MOVE_ORDER);
            Assert.True(Says(p, "行商にはお菓子のレシピが３つ以上必要です。"));
        }

        [Fact]
        public void LogNeedsTheServerTime()
        {
            Player p = NewGame();
            long server = p.Data.serverUnixTime_;
            // This follows the same restore-in-finally pattern as SaysNoServerTime, but goes
            // through the STAR key rather than a menu entry.
            p.Data.serverUnixTime_ = -1;
            try
            {
                p.Key(STAR);
                Assert.True(Says(p, "現在時刻の取得ができていません"));
            }
            finally
            {
                p.Data.serverUnixTime_ = server;
            }
        }

        // ---- 23 recipe lab

        /// <summary>Sends recipe ａ to the lab on the 1-point course.</summary>
        static Player StartLab()
        {
            Player p = NewGame();
            AddRecipe("ａ", 100);
            // Twenty total logins and the login check come before the lab entry is used from the x
            // 90 tab.
            p.Data.SetTotalLoginAmount(20);
            p.Data.frmGame_.CheckLoginAmount();
            PageTalks(p);
            Menu(p, 90, form.GameForm.MAIN_MENU_RECIPE_LABO);
            p.TapText("ａ");
            p.TapText("1P");
            return p;
        }

        [Fact]
        public void LabCourseCostsPointsAndRunsOneBoardAtATime()
        {
            Player p = StartLab();
            // sugorokuNow_ stays true while a board runs, and a second visit to the lab is
            // refused.
            Assert.True(form.GameForm.sugorokuNow_);
            // A new game holds 10 creation points; this course asks 6.
            Assert.Equal(4, form.GameForm.GetMakePointNow());
            p.Wait(2);
            Menu(p, 90, form.GameForm.MAIN_MENU_RECIPE_LABO);
            Assert.True(Says(p, "既にレシピの強化中です"));
        }

        [Fact]
        public void DiceBoardReachesItsQuotaAndUpgradesTheRecipe()
        {
            Player p = StartLab();
            // Each purchase throws a die; three squares a throw here.
            for (int i = 0; i < 80 && !p.Shows("残り"); i++)
            {
                // Three dice are added each round, then 40 frames pass. Talk windows are paged and
                // other sub-forms are closed with two SELECTs. This repeats until the result shows
                // or 80 rounds have passed.
                form.GameForm.AddSugorokuDiceStock(3);
                p.Wait(40);
                if (p.Shows("会話ウィンドウ"))
                {
                    PageTalks(p);
                }
                else if (!p.Shows("残り") && kairo.unity.ui.FormManager.GetInstance().GetTopForm() is form.SubForm)
                {
                    p.Key(Key.SELECT);
                    p.Key(Key.SELECT);
                }
            }
            // Reaching the quota sets sugorokuNormaClear_ and ends the board. Choosing the taste
            // upgrade raises taste from 100 to 110 and leaves flavor at 100.
            Assert.True(form.GameForm.sugorokuNormaClear_);
            Assert.False(form.GameForm.sugorokuNow_);
            p.TapText("おいしさ");
            p.TapText("残り");
            data.Sweets s = (data.Sweets)form.GameForm.allRecipe_.ElementAt(0);
            Assert.Equal(110, s.finalTaste_);
            Assert.Equal(100, s.finalFlavor_);
        }

        /// <summary>Runs the lab's month out: the robot runs out of energy and asks for points.</summary>
        static void EndLabMonth(Player p)
        {
            // The timer is set to 4 × 86400 − 60 = 345540 seconds; the test relies on the month's
            // end arriving within the next 30 frames.
            form.GameForm.sugorokuTimeEla_ = 4 * 86400 - 60;
            p.Wait(30);
            Assert.True(Says(p, "エネルギーが切れて"));
            PageTalks(p);
            Assert.True(Says(p, "来月もチャレンジしますか"));
        }

        [Fact]
        public void LabMonthEndsAndPointsBuyAnotherMonth()
        {
            Player p = StartLab();
            EndLabMonth(p);
            // Points are filled to the limit before answering, so the 6-point charge can be
            // checked as points − 6.
            form.GameForm.SetMakePointNow(form.GameForm.GetMakePointLimit());
            int points = form.GameForm.GetMakePointNow();
            p.TapText("はい");
            Assert.True(Says(p, "引き続き一カ月"));
            Assert.Equal(points - 6, form.GameForm.GetMakePointNow());
            // Dividing by 3600 checks that less than an hour has passed on the new month, not an
            // exact zero.
            Assert.Equal(0, form.GameForm.sugorokuTimeEla_ / 3600);
            Assert.True(form.GameForm.sugorokuNow_);
        }

        [Fact]
        public void LabGivenUpLosesTheRecipe()
        {
            Player p = StartLab();
            EndLabMonth(p);
            // Answering no and then confirming ends the board, and recipe ａ's recipeAvailable_
            // becomes false.
            p.TapText("いいえ");
            Assert.True(Says(p, "本当にあきらめますか"));
            p.TapText("はい");
            Assert.True(Says(p, "爆発します"));
            PageTalks(p);
            Assert.True(Says(p, "無念"));
            Assert.False(((data.Sweets)form.GameForm.allRecipe_.ElementAt(0)).recipeAvailable_);
        }

        [Fact]
        public void LabWithoutPointsOffersATicket()
        {
            Player p = StartLab();
            EndLabMonth(p);
            // Subtracting all current points leaves none, so answering yes leads to the shortage
            // message and then the ticket offer.
            form.GameForm.SubMakePoint(form.GameForm.GetMakePointNow());
            p.TapText("はい");
            Assert.True(Says(p, "創作ﾎﾟｲﾝﾄが足りません"));
            PageTalks(p);
            Assert.True(Says(p, "全回復しますか"));
        }

        [Fact]
        public void AFirstConcoursLostOrWonMakesItsReport()
        {
            // 町内お菓子祭り (at level 3; the July concours opens the menu): a first plain sweet
            // (84 in sum) loses, a good first-year sweet (150) wins.
            foreach (int figure in new[] { 28, 50 })
            {
                // Each figure runs in its own new game. Figure 28 gives 84 and leads to the entry
                // report; figure 50 gives 150 and leads to the winner's report.
                Player p = NewGame();
                AddRecipe("ａ", figure);
                p.Data.frmGame_.AddAvailConcour(1);
                p.Wait(2);
                Contest(p, 0);
                PageTalks(p);
                p.WaitFor(figure == 28 ? "コンクール出場" : "コンクール優勝", 300);
            }
        }

        [Fact]
        public void TruckNeedsTheServerTime()
        {
            Player p = NewGame();
            form.GameForm.AddHaveItem(form.GameForm.FLAG_ADD_SHOP_SUPER_BOOST_SKILL);
            SaysNoServerTime(p, 120, form.GameForm.MAIN_MENU_MOVE_ORDER);
        }

    

        // ---- 18 clerks: training

        /// <summary>In 店員教育 (tab 経営, which lists no 店員教育２) the first candidate's row hires it, then its row opens the clerk's window; the clerk hired.</summary>
        static game.Human HireAndOpenClerk(Player p)
        {
            // The tab is tapped by hand instead of through Menu, so the test can assert that the
            // training entry is absent before picking clerk data.
            p.Tap(90, 370);
            p.Wait(2);
            Assert.False(p.Shows(form.GameForm.MAIN_MENU_CLERK_TRANING));
            p.TapText(form.GameForm.MAIN_MENU_CLERK_DATA);
            string name = p.Screen.First(s => s.Text.EndsWith("(候補)")).Text.Replace(" (候補)", "");
            p.TapText(name);
            p.TapText(name);
            // The hired Human is looked up in clerk_ by name; First throws if no clerk has that
            // name.
            return Enumerable.Range(0, form.GameForm.clerk_.Size()).Select(i => (game.Human)form.GameForm.clerk_.ElementAt(i)).First(h => h.name_ == name);
        }

        [Fact]
        public void TrainingInAClerksWindowRaisesTheLevelForItsCost()
        {
            Player p = NewGame();
            game.Human clerk = HireAndOpenClerk(p);
            Assert.True(Says(p, "Lv 0  5,000"));
            p.Key(Key.SOFT1);
            // Level-0 training costs 5,000, and 25,000 remains afterwards, so the new game starts
            // with 30,000. The next level costs 7,000.
            Assert.Equal(25000, p.Data.GetNowMoney());
            Assert.Equal(1, clerk.money_lv_);
            Assert.Equal(1, p.Data.save_.ints[main.AppData.SAVEI_CLERK_EDUCATE_AMOUNT_SUM]);
            Assert.True(Says(p, "Lv 1  7,000"));

            // Without the money the training is refused.
            p.Data.SubMoney((int)p.Data.GetNowMoney() - 6000);
            p.Key(Key.SOFT1);
            Assert.Equal(1, clerk.money_lv_);
            Assert.Equal(6000, p.Data.GetNowMoney());
            Assert.Equal(1, p.Data.save_.ints[main.AppData.SAVEI_CLERK_EDUCATE_AMOUNT_SUM]);
            Assert.True(p.Data.ExistPopup("お金が足りません"));
        }

        [Fact]
        public void TheFiftiethTrainingBringsTheManualThatOpensTheHigherSteps()
        {
            Player p = NewGame();
            game.Human clerk = HireAndOpenClerk(p);
            // At level 6 with a count of 49, this training is the fiftieth. It takes step 5 and
            // adds 4, giving level 10.
            clerk.money_lv_ = 6;
            p.Data.save_.ints[main.AppData.SAVEI_CLERK_EDUCATE_AMOUNT_SUM] = 49;
            // Without the manual a clerk past level 5 takes step 5 (+4).
            p.Key(Key.SOFT1);
            Assert.Equal(10, clerk.money_lv_);
            p.Key(BACK);
            p.Key(BACK);
            // Runs to the start of the next hour from the current time, when the shop news
            // arrives.
            RunTo(p, p.Data.save_.ints[2], p.Data.GetTime() / 3600 + 1);
            Assert.True(Says(p, "新商品のお知らせ"));
            p.Tap(120, 150);
            Assert.True(Says(p, "上級教育マニュアルを入荷しました"));
            PageTalks(p);
            Assert.Equal(1, form.GameForm.shop_item_stock[3]);

            // Bought, it opens step 8 (+9).
            form.GameForm.AddHaveItem(3);
            Menu(p, 90, form.GameForm.MAIN_MENU_CLERK_DATA);
            p.TapText(clerk.name_);
            Assert.True(Says(p, "Lv 10  12,000"));
            p.Key(Key.SOFT1);
            Assert.Equal(19, clerk.money_lv_);
        }

        [Fact]
        public void AfterGivingUpTheLabTakesANewCourse()
        {
            Player p = StartLab();
            // A second recipe is added because giving up loses ａ, and ｂ is then sent on a new
            // course once points are refilled.
            AddRecipe("ｂ", 100);
            EndLabMonth(p);
            p.TapText("いいえ");
            p.Wait(2);
            p.TapText("はい");
            PageTalks(p);
            p.Key(Key.SELECT);
            Assert.False(form.GameForm.sugorokuNow_);
            form.GameForm.SetMakePointNow(form.GameForm.GetMakePointLimit());
            Menu(p, 90, form.GameForm.MAIN_MENU_RECIPE_LABO);
            p.TapText("ｂ");
            p.TapText("1P");
            Assert.True(form.GameForm.sugorokuNow_);
        }

        [Fact]
        public void TheTrucksLogTellsWhatHappened()
        {
            Player p = NewGame();
            SendTruck(p);
            p.Data.appliUnixTime_ += 10 * 60;
            p.Wait(5);
            p.Key(STAR);
            Assert.True(p.Shows("移動販売に出発しました"));
        }

        [Fact]
        public void TheDiceBoardsLabelsGoEachFrameAndWithTheBoard()
        {
            Player p = StartLab();
            // The scene's Graphics is taken once and checked after every round of dice.
            kairo.unity.ui.Graphics scene = form.GameForm.offGameScreen_.GetGraphics();
            for (int i = 0; i < 10; i++)
            {
                form.GameForm.AddSugorokuDiceStock(3);
                for (int f = 0; f < 40; f++)
                {
                    if (kairo.unity.ui.FormManager.GetInstance().GetTopForm() is form.SubForm)
                    {
                        p.Key(Key.SELECT);
                    }
                    p.Wait(1);
                }
                // The scene is drawn afresh each frame: what it holds does not pile up.
                Assert.True(scene.Strings.Count < 40, string.Join("\n", scene.Strings));
            }
            // The squares' labels: the start, the jackpot, ×n and ÷n.
            System.Predicate<kairo.unity.ui.Graphics.DrawnString> label = s => s.Text == "S" || s.Text == "JP" || s.Text.StartsWith("×") || s.Text.StartsWith("÷");
            Assert.Contains(p.Screen, label);
            EndLabMonth(p);
            p.TapText("いいえ");
            p.Wait(2);
            p.TapText("はい");
            PageTalks(p);
            p.Key(Key.SELECT);
            // After giving up, the board is gone and none of its labels are drawn.
            Assert.DoesNotContain(p.Screen, label);
        }
    }
}
