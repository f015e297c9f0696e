using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Game.Tests
{
    /// <summary>Start, save, system menu and the passing of time (jobs 1 to 5).</summary>
    public class SystemTests
    {
        const string INTRO_TAPS = "tap 120 100\nwait 3\ntap 120 100\nwait 3\ntap 120 100\nwait 3\ntap 120 100\nwait 3\ntap 120 100\nwait 3\n";

        /// <summary>Runs example/Player as its own process on a data folder, as a player would.</summary>
        static string Play(string dataDir, string commands)
        {
            ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
            };
            info.Environment["GAME_DATA_DIR"] = dataDir;
            using (Process process = Process.Start(info))
            {
                process.StandardInput.Write(commands + "quit\n");
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }

        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ASavedGameContinuesAfterARestart()
        {
            string dir = NewDir();
            string first = Play(dir, "wait 60\nscreen\ntap 110 246\nwait 30\n" + INTRO_TAPS + "wait 100\nkey SOFT2\nwait 5\ntap 40 49\nwait 5\nscreen\n");
            Assert.Contains("はじめから", first);
            Assert.DoesNotContain("つづきから", first);
            string clock = first.Split('\n').Last(l => l.StartsWith("89,8 "));

            string second = Play(dir, "wait 60\nscreen\ntap 110 276\nwait 1\nscreen\n");
            Assert.Contains("90,270 つづきから", second);
            string[] shop = second.Split('\n').SkipWhile(l => !l.Contains("つづきから")).ToArray();
            Assert.Contains("186,7 30,000Ｇ", shop);
            Assert.Equal(clock, shop.First(l => l.StartsWith("89,8 ")));
        }

        [Fact]
        public void ABrokenSaveShowsWhereTheLoadStopped()
        {
            string dir = NewDir();
            Play(dir, "wait 60\ntap 110 246\nwait 30\n" + INTRO_TAPS + "key SOFT2\nwait 5\ntap 40 49\nwait 5\n");
            kairo.unity.io.RecordStore store;
            Environment.SetEnvironmentVariable("GAME_DATA_DIR", dir);
            store = kairo.unity.io.RecordStore.OpenRecordStore(main.AppData.RS_SYSTEM);
            store.WriteRecord(main.AppData.RSSYS_SAVE1, new byte[] { 1, 2, 3 });
            store.CloseRecordStore();

            string output = Play(dir, "wait 60\ntap 110 276\nwait 2\nscreen\n");
            Assert.Contains("セーブデータを読み込めませんでした", output);
            Assert.Contains("エラー番号 1", output);
        }
    }
}
