// The engine's part of the game: it starts main.Main, then reads one command a line from standard
// input and runs frames between them:
//   tap X Y     a tap at screen position (X, Y), then one frame
//   key NAME    a key press (SELECT, LEFT, UP, RIGHT, DOWN, SOFT1, SOFT2, STAR, POUND, 0-9), then
//               one frame; the key is released in the next one
//   wait N      N frames
//   screen      prints the strings drawn in the last frame, "x,y text" one a line, and the soft
//               labels
//   pause       the app is sent away and brought back (pause, then resume)
//   notify TEXT a pushed notice (such as ticket_2) reaches the device, then one frame
//   quit        the app is sent away (pause), then stops
using System;
using kairo.unity.ui;
using kairo.unity.ui.input;

namespace Player
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            main.Main game = new main.Main();
            game.Start();
            game.Update();
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                switch (words[0])
                {
                    case "quit":
                        game.OnApplicationPause(true);
                        return 0;
                    case "pause":
                        game.OnApplicationPause(true);
                        game.OnApplicationPause(false);
                        break;
                    case "tap":
                        if (words.Length < 3 || !int.TryParse(words[1], out int x) || !int.TryParse(words[2], out int y))
                        {
                            Console.Error.WriteLine("usage: tap X Y");
                            break;
                        }
                        surface.GameView.Tap(x, y);
                        game.Update();
                        break;
                    case "key":
                        int mask = words.Length < 2 ? 0 : KeyMask(words[1]);
                        if (mask == 0)
                        {
                            Console.Error.WriteLine("usage: key SELECT|LEFT|UP|RIGHT|DOWN|SOFT1|SOFT2|STAR|POUND|0-9");
                            break;
                        }
                        KeyInput.Press(mask);
                        game.Update();
                        KeyInput.Release(mask);
                        break;
                    case "wait":
                        if (words.Length < 2 || !int.TryParse(words[1], out int frames) || frames < 0)
                        {
                            Console.Error.WriteLine("usage: wait N");
                            break;
                        }
                        for (int i = 0; i < frames; i++)
                        {
                            game.Update();
                        }
                        break;
                    case "screen":
                        foreach (Graphics.DrawnString drawn in Graphics.Current.Strings)
                        {
                            Console.WriteLine(drawn.X + "," + drawn.Y + " " + drawn.Text);
                        }
                        Canvas canvas = Canvas.GetInstance();
                        Console.WriteLine("soft: " + canvas.GetSoftLabelL() + " | " + canvas.GetSoftLabelR());
                        break;
                    case "notify":
                        if (words.Length < 2)
                        {
                            Console.Error.WriteLine("usage: notify TEXT");
                            break;
                        }
                        kairo.unity.MyNotify.GetInstance().Receive(words[1]);
                        game.Update();
                        break;
                    default:
                        Console.Error.WriteLine("unknown command: " + words[0]);
                        break;
                }
            }
            return 0;
        }

        private static int KeyMask(string name)
        {
            switch (name.ToUpperInvariant())
            {
                case "SELECT": return Key.SELECT;
                case "LEFT": return Key.LEFT;
                case "UP": return Key.UP;
                case "RIGHT": return Key.RIGHT;
                case "DOWN": return Key.DOWN;
                case "SOFT1": return Key.SOFT1;
                case "SOFT2": return Key.SOFT2;
                case "STAR": return Key.STAR;
                case "POUND": return Key.POUND;
            }
            if (name.Length == 1 && name[0] >= '0' && name[0] <= '9')
            {
                return 1 << (name[0] - '0');
            }
            return 0;
        }
    }
}
