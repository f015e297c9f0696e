using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using kairo.unity.ui;
using kairo.unity.ui.input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// Plays the engine's part, as example/Player does: starts main.Main in a data folder of its
    /// own, runs frames, taps and presses keys, and reads the strings drawn in the last frame.
    /// </summary>
    public sealed class Player
    {
        public readonly main.Main Game = new main.Main();

        public Player(string dataDir = null)
        {
            DataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            Environment.SetEnvironmentVariable("GAME_DATA_DIR", DataDir);
            Game.Start();
            // One seed a run, so what the game draws by chance is the same every time.
            main.AppData.SetRandomSeed(1);
            Game.Update();
        }

        public string DataDir { get; }

        public main.AppData Data => main.AppData.GetInstance();

        public void Wait(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                Game.Update();
            }
        }

        public void Tap(int x, int y)
        {
            surface.GameView.Tap(x, y);
            Game.Update();
        }

        public void Key(int mask)
        {
            KeyInput.Press(mask);
            Game.Update();
            KeyInput.Release(mask);
            Game.Update();
        }

        public List<Graphics.DrawnString> Screen => Graphics.Current.Strings.ToList();

        public bool Shows(string text) => Screen.Any(s => s.Text.Contains(text));

        /// <summary>Taps the centre of the first string drawn that contains text.</summary>
        public void TapText(string text)
        {
            Graphics.DrawnString s = Screen.FirstOrDefault(d => d.Text.Contains(text));
            Assert.True(s != null, "not on screen: " + text + "\n" + string.Join("\n", Screen));
            Tap(s.X + Math.Max(1, s.Width / 2), s.Y + Math.Max(1, s.Height / 2));
        }

        /// <summary>Runs frames until text shows, at most max frames.</summary>
        public void WaitFor(string text, int max = 600)
        {
            for (int i = 0; i < max && !Shows(text); i++)
            {
                Game.Update();
            }
            Assert.True(Shows(text), "never shown: " + text + "\n" + string.Join("\n", Screen));
        }
    }
}
