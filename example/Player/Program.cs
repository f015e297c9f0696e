// The engine's part of the game: it starts the program and feeds it input, one command a line.
using System;

namespace Player
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                string cmd = line.Trim();
                if (cmd == "quit")
                {
                    break;
                }
            }
            return 0;
        }
    }
}
