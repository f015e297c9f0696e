using System.Linq;
using form;
using kairo.unity.ui;
using kairo.unity.ui.input;
using Xunit;

namespace Game.Tests
{
    /// <summary>What the events jobs left unfinished: the award's rank and prize (21), the exam and
    /// live contest (20), the failed peddling trip (24), recipe-rank grants (32), clear points (35).</summary>
    public class EventsMoreTests
    {
        static bool Says(Player p, string text)
        {
            p.Wait(2);
            return string.Concat(p.Screen.Select(s => s.Text)).Contains(text);
        }

        /// <summary>Taps talks away until none shows.</summary>
        static void PageTalks(Player p)
        {
            p.Wait(3);
            for (int i = 0; i < 40 && p.Shows("会話ウィンドウ"); i++)
            {
                p.Tap(120, 150);
                p.Wait(3);
            }
        }

        /// <summary>Sets the clock a minute before hour in month and runs until the hour, answering the
        /// windows on the way with SELECT.</summary>
        static void RunTo(Player p, int month, int hour)
        {
            p.Data.save_.ints[2] = month;
            p.Data.save_.ints[main.AppData.SAVEI_TIME] = hour * 3600 - 60;
            for (int i = 0; i < 600 && p.Data.GetTime() < hour * 3600; i++)
            {
                if (FormManager.GetInstance().GetTopForm() != p.Data.frmGame_)
                {
                    p.Key(Key.SELECT);
                }
                p.Wait(1);
            }
        }

        /// <summary>October's invitation: enters the row, then December's ranking comes.</summary>
        static void EnterAndRank(Player p, string row, System.Action before = null)
        {
            RunTo(p, 9, 12);
            PageTalks(p);
            p.TapText(row);
            before?.Invoke();
            RunTo(p, 11, 18);
            // Other windows of the hour are answered until the ranking shows.
            for (int i = 0; i < 20 && !(FormManager.GetInstance().GetTopForm() is SubForm f && f.type_ == SubForm.TYPE_SHOP_RANKING); i++)
            {
                p.Key(Key.SELECT);
                p.Wait(2);
            }
        }

        // ---- 20 concours

        /// <summary>Enters recipe ａ for the newest concours (the menu's last row), runs to 14:00 when it
        /// is held and ends the sampling: the live contest is up.</summary>
        static void HoldLastConcours(Player p)
        {
            p.Tap(30, 370);
            p.Wait(2);
            p.TapText(GameForm.MAIN_MENU_CONCOUR);
            p.Wait(2);
            p.Key(Key.UP);
            p.Wait(1);
            p.Key(Key.SELECT);
            p.Wait(2);
            p.TapText("ａ");
            PageTalks(p);
            RunTo(p, p.Data.save_.ints[2], 14);
            PageTalks(p);
            p.Key(Key.SELECT);
            p.Wait(2);
        }

        /// <summary>A new game whose recipe ａ beats every rival, with every concours up to last won
        /// three times but last itself, won twice.</summary>
        static Player AllConcoursButOne(int last)
        {
            Player p = SystemTests.NewGame();
            data.Sweets s = new data.Sweets();
            s.name_ = "ａ";
            s.finalAppearance_ = s.finalTaste_ = s.finalFlavor_ = 1000000;
            s.sellPrice_ = 300;
            GameForm.AddNewRecipe(s, false);
            for (int i = 0; i <= last; i++)
            {
                p.Data.frmGame_.AddAvailConcour(i);
                GameForm.availConcours_[i] = i == last ? 3 : 4;
            }
            p.Wait(2);
            return p;
        }

        [Fact]
        public void LiveContestShowsThePointsThenTheVerdictOpensTheFinalConcours()
        {
            Player p = AllConcoursButOne(21);
            HoldLastConcours(p);
            Assert.True(Says(p, data.Concours.GetName(21) + "が始まりました"));
            p.Key(Key.SELECT);
            Assert.True(Says(p, data.Concours.GetRivalSweets(21, 3, 1).name_));
            Assert.True(Says(p, SubForm.com_rival_1_end + "点"));
            p.Key(Key.SELECT);
            Assert.True(Says(p, SubForm.com_rival_2_end + "点"));
            p.Key(Key.SELECT);
            Assert.True(Says(p, "3000000点"));
            Assert.Equal(3, GameForm.availConcours_[21]);
            p.Key(Key.SELECT);
            Assert.True(Says(p, "優勝しました"));
            Assert.Equal(4, GameForm.availConcours_[21]);
            PageTalks(p);
            // The next day the last concours of all opens.
            p.Data.save_.ints[main.AppData.SAVEI_TIME] = 86400 - 30;
            for (int i = 0; i < 600 && p.Data.GetTime() > 3600; i++)
            {
                p.Wait(1);
            }
            Assert.True(Comes(p, "モチポン博士", 10));
            Assert.Equal(1, GameForm.availConcours_[22]);
        }

        [Fact]
        public void FinalConcoursWonMakesTheChampionAndBringsTheLastRival()
        {
            Player p = AllConcoursButOne(22);
            HoldLastConcours(p);
            for (int i = 0; i < 4; i++)
            {
                p.Key(Key.SELECT);
                p.Wait(2);
            }
            Assert.True(Says(p, "優勝しました"));
            Assert.Equal(4, GameForm.availConcours_[22]);
            PageTalks(p);
            RunTo(p, p.Data.save_.ints[2], 15);
            Assert.True(GameForm.flag_list[GameForm.FLAG_LAST_CONCOUR_FLAG]);
            Assert.True(Comes(p, "キングデビルカイロ", 1200));
            Assert.Equal(1, GameForm.availConcours_[23]);
        }

        // ---- 21 shop award

        [Fact]
        public void SatisfiedRegularsWinTheAwardAndItsNextTier()
        {
            Player p = SystemTests.NewGame();
            int medal = p.Data.GetMedal();
            int tickets = p.Data.GetPlatinumMedal();
            // Each regular's satisfaction is high, after the entry.
            EnterAndRank(p, "地方満足ｱﾜｰﾄﾞ", () =>
            {
                for (int i = 0; i < GameForm.humans_.Size(); i++)
                {
                    game.Human h = (game.Human)GameForm.humans_.ElementAt(i);
                    h.money_lv_ = 20;
                    // Their requests are met already, so none comes between.
                    h.requestDoneA_ = h.requestDoneB_ = h.requestDoneC_ = h.requestDoneD_ = true;
                }
            });
            Assert.True(p.Shows("1位"));
            p.Key(Key.SELECT);
            bool told = false;
            for (int i = 0; i < 10 && !(told = Says(p, "30枚")); i++)
            {
                p.Tap(120, 150);
            }
            Assert.True(told);
            Assert.Equal(medal + 30, p.Data.GetMedal());
            Assert.Equal(tickets + 1, p.Data.GetPlatinumMedal());
            Assert.Equal(1, p.Data.allAwardResult_[p.Data.save_.ints[main.AppData.SAVEI_YEAR]]);
            PageTalks(p);
            RunTo(p, 9, 12);
            PageTalks(p);
            Assert.True(p.Shows("全国満足ｱﾜｰﾄﾞ"));
            Assert.True(p.Shows("地方店員ｱﾜｰﾄﾞ"));
        }

        [Fact]
        public void AwardRankFallsWithTheFigureAndLowRanksGetNothing()
        {
            Player p = SystemTests.NewGame();
            int medal = p.Data.GetMedal();
            EnterAndRank(p, "地方食材ｱﾜｰﾄﾞ");
            int found = GameForm.availList_.Count(a => a);
            Assert.Equal(1 + (20 - found) * 99 / 20, GameForm.rankingNow_);
            Assert.True(GameForm.rankingNow_ > 10);
            p.Key(Key.SELECT);
            p.Wait(3);
            Assert.Equal(medal, p.Data.GetMedal());
            Assert.Equal(0, p.Data.save_.ints[main.AppData.SAVEI_GET_P_AWARD_MAT_1]);
            Assert.Same(p.Data.frmGame_, FormManager.GetInstance().GetTopForm());
        }
            // ---- 32 recipe-rank grants

        /// <summary>Makes the first ingredients' cake from the menu, in production area place.</summary>
        static data.Sweets MakeShortcake(Player p, int place)
        {
            for (int i = 1; i <= place; i++)
            {
                GameForm.SetProductionAvail(i);
            }
            p.Data.save_.ints[38] = place;
            p.Tap(30, 380);
            p.Wait(2);
            p.TapText(GameForm.MAIN_MENU_OKASHI_MAKE);
            SystemTests.RunUntil(p, () => FormManager.GetInstance().GetTopForm() == p.Data.frmMaking_, 20);
            p.TapText("白い小皿");
            p.TapText("プレーン生地");
            p.TapText("なし");
            p.TapText("いちご");
            p.WaitFor("できあがり!!");
            p.Key(Key.SELECT);
            p.Key(Key.SELECT);
            p.Key(Key.SELECT);
            return (data.Sweets)GameForm.allRecipe_.ElementAt(0);
        }

        /// <summary>Runs frames, answering windows with SELECT, until text shows; false if it never does.</summary>
        static bool Comes(Player p, string text, int max)
        {
            for (int i = 0; i < max; i++)
            {
                if (Says(p, text))
                {
                    return true;
                }
                if (FormManager.GetInstance().GetTopForm() != p.Data.frmGame_)
                {
                    p.Key(Key.SELECT);
                }
            }
            return false;
        }

        [Fact]
        public void AFirstSweetOfRankCBringsTheAssociationsGrant()
        {
            Player p = SystemTests.NewGame();
            // The first cake, from a rich production area, reaches rank C but not A.
            data.Sweets made = MakeShortcake(p, 7);
            Assert.InRange(made.finalAppearance_ + made.finalTaste_ + made.finalFlavor_, 150, 399);
            long money = p.Data.GetNowMoney();
            Assert.True(Comes(p, "Ｃランク以上", 150));
            Assert.True(Comes(p, "奨励金", 20));
            p.Tap(120, 150);
            p.Wait(3);
            Assert.Equal(money + 10000, p.Data.GetNowMoney());
            Assert.True(GameForm.flag_list[GameForm.FLAG_MAKE_C]);
            Assert.False(GameForm.flag_list[GameForm.FLAG_MAKE_A]);
        }

        // ---- 24 peddling

        /// <summary>Sends the truck with three sweets and no items for 480 minutes to 高級住宅街, where
        /// its sales tire the salesman; the clock runs to the trip's end.</summary>
        static void SendTruckThatTires(Player p)
        {
            ItemTests.OrderTrip(p, 9, 4);
            p.Data.appliUnixTime_ += 480 * 60;
        }

        /// <summary>Runs the trip's clock a minute at a time until text shows.</summary>
        static bool TripSays(Player p, string text)
        {
            for (int k = 0; k < 100; k++)
            {
                if (Says(p, text))
                {
                    return true;
                }
                p.Data.appliUnixTime_ += 60;
                p.Wait(3);
            }
            return false;
        }

        [Fact]
        public void TiredSalesmanIsTowedHomeForATicket()
        {
            Player p = SystemTests.NewGame();
            p.Data.AddPlatinumMedal(1);
            int tickets = p.Data.GetPlatinumMedal();
            SendTruckThatTires(p);
            Assert.True(TripSays(p, "ﾚｯｶｰ車で回収しますか"));
            p.TapText("はい");
            Assert.True(Says(p, "レッカー車で回収します"));
            Assert.Equal(tickets - 1, p.Data.GetPlatinumMedal());
            PageTalks(p);
            // The truck comes home and the trip ends as done.
            Assert.True(TripSays(p, "無事に成功したみたいです"));
        }

        [Fact]
        public void TiredSalesmanLeftBehindLosesTheTrip()
        {
            Player p = SystemTests.NewGame();
            SendTruckThatTires(p);
            Assert.True(TripSays(p, "ﾚｯｶｰ車で回収しますか"));
            p.TapText("いいえ");
            Assert.True(Says(p, "諦めて販売員を帰宅させます"));
            Assert.Equal(0, GameForm.allMoveSellOccurenece_.Size());
            Assert.False(GameForm.moveSalesFailed_);
            PageTalks(p);
            Assert.False(TripSays(p, "成功したみたいです"));
        }

        // ---- 35 clear points

        [Fact]
        public void FifteenYearsOnTheClearPointsShowOnceAndTheHighScoreStops()
        {
            Player p = SystemTests.NewGame();
            // The last day of March in year 15: nothing yet.
            p.Data.save_.ints[main.AppData.SAVEI_YEAR] = 15;
            p.Data.save_.ints[2] = 2;
            p.Data.save_.ints[3] = 3;
            p.Data.save_.ints[main.AppData.SAVEI_TIME] = 86400 - 120;
            p.Wait(3);
            Assert.Equal(0, p.Data.save_.ints[main.AppData.SAVEI_ENDING]);
            // April comes: the month's own windows are answered, then the clear points show.
            SystemTests.RunUntil(p, () => p.Data.save_.ints[main.AppData.SAVEI_ENDING] == 1, 600);
            Assert.Equal(3, p.Data.save_.ints[2]);
            Assert.True(Comes(p, "クリアポイント", 10));
            long points = System.Math.Max(0L, p.Data.GetNowMoney()) / 1000 + p.Data.GetMedal();
            Assert.True(p.Shows("ｸﾘｱﾎﾟｲﾝﾄ " + main.AppData.CommaSeparate(points)));
            p.Key(Key.SELECT);
            p.Wait(3);
            Assert.Same(p.Data.frmGame_, FormManager.GetInstance().GetTopForm());
            long high = p.Data.GetMoneyHighScore();
            p.Data.AddMoney(1000000);
            Assert.Equal(high, p.Data.GetMoneyHighScore());
        }

        [Fact]
        public void ClearPointsCountEachYearsAwardRankAndKeepOnlyABetterBest()
        {
            Player p = SystemTests.NewGame();
            p.Data.SetHighScore(0);
            p.Data.allAwardResult_[0] = 1;
            p.Data.allAwardResult_[1] = 91;
            p.Data.allAwardResult_[2] = 1000;
            long points = System.Math.Max(0L, p.Data.GetNowMoney()) / 1000 + p.Data.GetMedal() + 1000 + 100;
            p.Data.save_.ints[main.AppData.SAVEI_YEAR] = 15;
            SystemTests.RunUntil(p, () => p.Data.save_.ints[main.AppData.SAVEI_ENDING] == 1, 600);
            Assert.Equal(points, p.Data.GetHighScore());
            // A later clear below the best leaves it.
            p.Data.SetHighScore(points + 1);
            p.Data.save_.ints[main.AppData.SAVEI_ENDING] = 0;
            SystemTests.RunUntil(p, () => p.Data.save_.ints[main.AppData.SAVEI_ENDING] == 1, 600);
            Assert.Equal(points + 1, p.Data.GetHighScore());
        }

        [Fact]
        public void TheSeventhWinAndEveryConcoursWonMakeTheNews()
        {
            Player p = AllConcoursButOne(23);
            p.Data.save_.ints[main.AppData.SAVEI_WIN_CONTEST_AMOUNT] = 6;
            HoldLastConcours(p);
            for (int i = 0; i < 4; i++)
            {
                p.Key(Key.SELECT);
                p.Wait(2);
            }
            Assert.True(Says(p, "優勝しました"));
            Assert.True(Comes(p, "頭角を現す", 300));
            Assert.True(Comes(p, "偉業達成", 300));
        }
    }
}
