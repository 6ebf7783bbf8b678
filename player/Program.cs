using System;

namespace Player
{
    /// <summary>The start: builds the scenes, runs frames and takes typed commands, one a line.</summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var game = new Game(Array.IndexOf(args, "--mobile") >= 0);
            string line;
            while (!game.Ended && (line = Console.ReadLine()) != null)
                game.Run(line);
        }
    }
}
