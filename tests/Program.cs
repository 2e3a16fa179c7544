using System;
using System.Linq;
using SurvivalGame.Entities;

namespace SurvivalGame.Tests
{
    /// <summary>
    /// The test assembly run as a program: "continue" starts the game in a fresh process, loads the
    /// save in G.SaveDir the way Continue does, and prints the kinds of the surface's creatures.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length == 0 || args[0] != "continue") return;
            G.Start();
            IslandGame g = new IslandGame();
            g.LoadGame();
            Console.WriteLine(string.Join(",", g.Levels()[IslandGame.OVERWORLD].entities.OfType<Creature>().Select(c => c.info.spriteIndex)));
        }
    }
}
