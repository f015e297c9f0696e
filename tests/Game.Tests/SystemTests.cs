/*
 * Checks start-up, saving, the system menu and the game clock in two ways. Some tests run the
 * Player program as a separate process on a fresh temporary data folder, feed it a script of
 * commands and read what it prints. The others drive a Player in this process and inspect its
 * AppData and GameForm statics directly. NewGame, DayAt and RunUntil are the shared helpers for
 * the in-process tests. The save tests keep one folder across two Play runs, so the second run
 * loads what the first one wrote.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using form;
using kairo.unity.ui;
using kairo.unity.ui.input;
using Xunit;

namespace Game.Tests
{
    /// <summary>Start, save, system menu and the passing of time (jobs 1 to 5).</summary>
    public class SystemTests
    {
        /// <summary>
        /// Five tap-and-wait pairs at 120,100, one for each intro talk, matching the loop in
        /// NewGame.
        /// </summary>
        const string INTRO_TAPS = "tap 120 100\nwait 3\ntap 120 100\nwait 3\ntap 120 100\nwait 3\ntap 120 100\nwait 3\ntap 120 100\nwait 3\n";

        /// <summary>Runs example/Player as its own process on a data folder, as a player would.</summary>
        static string Play(string dataDir, string commands)
        {
            // Player.dll must sit beside the test assembly. Stdin and stdout are redirected so the
            // script can be fed in and the printed screens read back.
            ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
            };
            // The child reads and writes its saves in this folder, so two Play calls on the same
            // folder share one save.
            info.Environment["GAME_DATA_DIR"] = dataDir;
            using (Process process = Process.Start(info))
            {
                // The trailing quit ends the script, and closing stdin tells the child there is no
                // more input.
                process.StandardInput.Write(commands + "quit\n");
                process.StandardInput.Close();
                // Output is read to the end before WaitForExit, because waiting first could block
                // if the child fills the stdout pipe.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }

        static string NewDir()
        {
            // The GUID in the name gives each test its own empty folder, so no test starts with
            // another test's save.
            string dir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ASavedGameContinuesAfterARestart()
        {
            string dir = NewDir();
            // This is a new game at 110,246, then the intro, then SOFT2 and a tap at 40,49, which
            // are the steps that print the saved message in the cut-short store test.
            string first = Play(dir, "wait 60\nscreen\ntap 110 246\nwait 30\n" + INTRO_TAPS + "wait 100\nkey SOFT2\nwait 5\ntap 40 49\nwait 5\nscreen\n");
            Assert.Contains("はじめから", first);
            Assert.DoesNotContain("つづきから", first);
            // The last printed line with the prefix 89,8 is kept as the clock at save time.
            string clock = first.Split('\n').Last(l => l.StartsWith("89,8 "));

            // The second run on the same folder taps 110,276, which is the continue entry that the
            // dump shows at 90,270.
            string second = Play(dir, "wait 60\nscreen\ntap 110 276\nwait 1\nscreen\n");
            Assert.Contains("90,270 つづきから", second);
            // Only lines printed after the continue entry are kept, so the title dump cannot
            // satisfy the shop checks.
            string[] shop = second.Split('\n').SkipWhile(l => !l.Contains("つづきから")).ToArray();
            Assert.Contains("186,7 30,000Ｇ", shop);
            Assert.Equal(clock, shop.First(l => l.StartsWith("89,8 ")));
        }

        [Fact]
        public void ABrokenSaveShowsWhereTheLoadStopped()
        {
            string dir = NewDir();
            // A real save is made first so the store and its save record exist before they are
            // damaged.
            Play(dir, "wait 60\ntap 110 246\nwait 30\n" + INTRO_TAPS + "key SOFT2\nwait 5\ntap 40 49\nwait 5\n");
            kairo.unity.io.RecordStore store;
            // The store is opened in this test process, so it must point at the same folder the
            // child used.
            Environment.SetEnvironmentVariable("GAME_DATA_DIR", dir);
            store = kairo.unity.io.RecordStore.OpenRecordStore(main.AppData.RS_SYSTEM);
            // Three bytes replace the save record.
            store.WriteRecord(main.AppData.RSSYS_SAVE1, new byte[] { 1, 2, 3 });
            store.CloseRecordStore();

            // Continuing must print the load failure with error number 1, and Play still requires
            // exit code 0.
            string output = Play(dir, "wait 60\ntap 110 276\nwait 2\nscreen\n");
            Assert.Contains("セーブデータを読み込めませんでした", output);
            Assert.Contains("エラー番号 1", output);
        }

        /// <summary>A new game by taps, then the five intro talks tapped away.</summary>
        internal static Player NewGame()
        {
            Player p = new Player();
            p.WaitFor("はじめから");
            p.TapText("はじめから");
            for (int i = 0; i < 5; i++)
            {
                p.Wait(2);
                p.Tap(120, 100);
            }
            p.Wait(2);
            // After the intro the game form must be on top, or the callers would start on the
            // wrong screen.
            Assert.Same(p.Data.frmGame_, FormManager.GetInstance().GetTopForm());
            return p;
        }

        /// <summary>Takes the game's day (its weekday, campaign and date) from the clock moved to the given time, then puts the clock back.</summary>
        internal static void DayAt(Player p, DateTime time)
        {
            kairo.common.cfg.Config.DEBUG = GameForm.timeChangeEnable_ = true;
            try
            {
                // The offset is the gap in milliseconds from now to the wanted time; for a time
                // exactly one day ahead it is 86,400,000.
                GameForm.timeChangeValue_ = (long)(time - DateTime.Now).TotalMilliseconds;
                p.Data.SetTodayWeek();
            }
            finally
            {
                // This is restored in finally so that a throwing SetTodayWeek cannot leave the
                // clock moved for later tests.
                kairo.common.cfg.Config.DEBUG = GameForm.timeChangeEnable_ = false;
                GameForm.timeChangeValue_ = 0;
            }
        }

        /// <summary>Runs frames until done holds, answering each window on top with SELECT.</summary>
        internal static void RunUntil(Player p, Func<bool> done, int max)
        {
            // done is checked before every frame, so a condition that already holds costs no
            // frames.
            for (int i = 0; i < max && !done(); i++)
            {
                // Any form above the game form is answered with SELECT instead of a one-frame
                // wait.
                if (FormManager.GetInstance().GetTopForm() != p.Data.frmGame_)
                {
                    p.Key(Key.SELECT);
                }
                else
                {
                    p.Wait(1);
                }
            }
            // The condition is checked again after the loop so that using up max frames fails with
            // a message naming the limit.
            Assert.True(done(), "not reached in " + max + " frames");
        }

        [Fact]
        public void ANewGameStartsFromAFreshSave()
        {
            Player p = NewGame();
            main.AppData d = p.Data;
            Assert.Equal(30000L, d.GetNowMoney());
            Assert.Equal(5, d.GetMedal());
            Assert.Equal(10, d.secureMakePNow_.Get());
            Assert.Equal(10, d.secureMakePLimit_.Get());
            // Of the first seven shelves, exactly one is available at the start.
            Assert.Equal(1, Enumerable.Range(0, 7).Count(i => ((data.Shelf)GameForm.shelf_.ElementAt(i)).available_));
            Assert.True(GameForm.availList_[0] && !GameForm.availList_[2]);
            Assert.Equal(0, d.save_.ints[main.AppData.SAVEI_YEAR]);
            // Months count from zero, so 3 is April, the month the top bar shows in StartTests.
            Assert.Equal(3, d.save_.ints[main.AppData.SAVEI_MONTH]);
        }

        [Fact]
        public void SettingsKeepTheVolumeChosen()
        {
            Player p = NewGame();
            p.Key(Key.SOFT2);
            p.TapText("設定変更");
            p.WaitFor("効果音");
            p.Key(Key.DOWN);
            p.Key(Key.RIGHT);
            Assert.Equal(4, p.Data.sys_.ints[main.AppData.SYSSAVEI_BGM_LEVEL]);
            Assert.Contains(p.Screen, s => s.Text == "4" && s.Y == 93);
        }

        [Fact]
        public void TimeRunsDaysIntoMonthsAndChargesTheDailyCostsAtEight()
        {
            Player p = NewGame();
            main.AppData d = p.Data;
            long money = d.GetNowMoney();
            // 8 * 3600 = 28,800 is eight o'clock in seconds from midnight, when the daily costs
            // are charged and the message is printed.
            RunUntil(p, () => d.GetTime() >= 8 * 3600, 2000);
            p.WaitFor("が引かれました", 60);
            // Another 600 seconds lets the charge land before the money is compared.
            RunUntil(p, () => d.GetTime() >= 8 * 3600 + 600, 2000);
            // The expected charge is shelf upkeep plus the human running cost plus the production
            // contract for save slot 38.
            long cost = GameForm.CulcAllShelfUpkeepCost() + d.GetRunningCostHuman() + GameForm.GetProductionContract(d.save_.ints[38]);
            Assert.True(cost > 0);
            Assert.Equal(money - cost, d.GetNowMoney());
            // Week 1 and then month 4 show that days roll into weeks and weeks into a month, with
            // the week index back at 0.
            RunUntil(p, () => d.save_.ints[main.AppData.SAVEI_WEEK] == 1, 20000);
            RunUntil(p, () => d.save_.ints[main.AppData.SAVEI_MONTH] == 4, 80000);
            Assert.Equal(0, d.save_.ints[main.AppData.SAVEI_WEEK]);

            // The last day of December: the new year brings January's trend.
            d.save_.ints[main.AppData.SAVEI_MONTH] = 11;
            d.save_.ints[main.AppData.SAVEI_WEEK] = 3;
            // 86400 - 120 is two game minutes before midnight, so the year turns soon.
            d.save_.ints[main.AppData.SAVEI_TIME] = 86400 - 120;
            RunUntil(p, () => d.save_.ints[main.AppData.SAVEI_MONTH] == 0, 2000);
            Assert.Equal(4, GameForm.trendSweets_.okashiKind_);
            Assert.Equal(3, GameForm.trendSweets_.tex_);
        }

        [Fact]
        public void ABailoutComesOnceWhenMoneyRunsLow()
        {
            Player p = NewGame();
            main.AppData d = p.Data;
            // Subtracting money minus 5000 leaves exactly 5000; for example, 30,000 - 25,000.
            d.SubMoney((int)d.GetNowMoney() - 5000);
            // The bailout lifts money above 50,000 and sets flag 5.
            RunUntil(p, () => d.GetNowMoney() > 50000, 2000);
            Assert.True(GameForm.flag_list[5]);
            // Money drops to 5000 a second time, and with flag 5 set, 1000 frames pass with no
            // second bailout.
            d.SubMoney((int)d.GetNowMoney() - 5000);
            p.Wait(1000);
            Assert.True(d.GetNowMoney() <= 5000);
        }

        [Fact]
        public void TheShopSavesAtEightAndWhenTheAppIsPaused()
        {
            Player p = NewGame();
            Assert.Null(kairo.unity.io.RecordStore.ReadRecord(main.AppData.RS_SYSTEM, main.AppData.RSSYS_SAVE1));
            RunUntil(p, () => p.Data.GetTime() >= 8 * 3600 + 600, 2000);
            Assert.NotNull(kairo.unity.io.RecordStore.ReadRecord(main.AppData.RS_SYSTEM, main.AppData.RSSYS_SAVE1));

            // Deleting the store file shows that the pause writes a new save rather than leaving
            // the old one in place.
            File.Delete(Path.Combine(p.DataDir, "store0.dat"));
            p.Game.OnApplicationPause(true);
            Assert.NotNull(kairo.unity.io.RecordStore.ReadRecord(main.AppData.RS_SYSTEM, main.AppData.RSSYS_SAVE1));
        }

        [Fact]
        public void ACutShortStoreShowsTheLoadErrorAndANewGameSavesAgain()
        {
            string dir = NewDir();
            Play(dir, "wait 60\ntap 110 246\nwait 30\n" + INTRO_TAPS + "key SOFT2\nwait 5\ntap 40 49\nwait 5\n");
            string file = Path.Combine(dir, "store0.dat");
            // Only the first 100 bytes of the store are kept.
            File.WriteAllBytes(file, File.ReadAllBytes(file).Take(100).ToArray());

            // One run tries to continue from the cut store, then starts a new game and saves it,
            // so all three messages come from one output.
            string output = Play(dir, "wait 60\ntap 110 276\nwait 2\nscreen\ntap 110 246\nwait 30\n" + INTRO_TAPS + "key SOFT2\nwait 5\ntap 40 49\nwait 5\nscreen\n");
            Assert.Contains("セーブデータを読み込めませんでした", output);
            Assert.Contains("エラー番号 1", output);
            Assert.Contains("セーブしました", output);
        }

        [Fact]
        public void APauseThenQuitContinuesFromThePausedHour()
        {
            string dir = NewDir();
            string first = Play(dir, "wait 60\ntap 110 246\nwait 30\n" + INTRO_TAPS + "wait 1500\nscreen\npause\n");
            // The clock line may start at 66,8 or at 82,8, so both prefixes are accepted, and the
            // last one printed is the reading before the pause.
            string clock = first.Split('\n').Last(l => l.StartsWith("66,8 ") || l.StartsWith("82,8 "));

            string second = Play(dir, "wait 60\nscreen\ntap 110 276\nwait 1\nscreen\n");
            Assert.Contains("90,270 つづきから", second);
            Assert.Equal(clock, second.Split('\n').Last(l => l.StartsWith("66,8 ") || l.StartsWith("82,8 ")));
        }

        [Fact]
        public void TheHighScoresShowTheClearPointsAndAMoneyBestThatNeverDrops()
        {
            Player p = NewGame();
            p.Data.SetHighScore(1234);
            p.Data.SetMoneyHighScore(0);
            // Money goes from 30,000 to 31,000, down to 26,000, then to 26,100, and the best stays
            // at 31,000.
            p.Data.AddMoney(1000);
            p.Data.SubMoney(5000);
            p.Data.AddMoney(100);
            p.Key(Key.SOFT2);
            p.TapText("ハイスコア");
            Assert.True(p.Shows("ｸﾘｱﾎﾟｲﾝﾄ 1,234"));
            Assert.True(p.Shows("所持金 31,000Ｇ"));
        }
    }
}
