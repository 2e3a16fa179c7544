using System;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SurvivalGame;
using SurvivalGame.Entities;
using SurvivalGame.SaveLoad;
using SurvivalGame.Screens;
using SurvivalGame.world;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true, MaxParallelThreads = 1)]

namespace SurvivalGame.Tests
{
    /// <summary>
    /// One real Game1 for the whole run, started under the display the tests run in, with its save
    /// folder in a temporary directory. Input is fed the way Input.Update fills it, then the active
    /// screen updates, as ScreenManager does each frame.
    /// </summary>
    public static class G
    {
        public const float Dt = 1 / 60f;
        public static Game1 Game;
        public static ScreenManager Screens;
        public static readonly string SaveDir = Environment.GetEnvironmentVariable("TEST_SAVE_DIR") ?? Path.Combine(Path.GetTempPath(), "survival-tests-" + Environment.ProcessId);
        public static string SaveFile => Path.Combine(SaveDir, "ForsakenIsle", "ForsakenIsleSave.dat");

        public static void Start()
        {
            if (Game != null) return;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", SaveDir);
            Game = new Game1();
            Game.RunOneFrame();
            Screens = (ScreenManager)Private(Game, "screenMan");
        }

        public static object Private(object o, string field)
        {
            return o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        public static void Frame(int x = 0, int y = 0, bool left = false, bool right = false, int scroll = 0, params Keys[] keys)
        {
            Input.mousePrev = Input.mouseCur;
            Input.keyPrev = Input.keyCur;
            Input.mouseCur = new MouseState(x, y, scroll, left ? ButtonState.Pressed : ButtonState.Released, ButtonState.Released,
                right ? ButtonState.Pressed : ButtonState.Released, ButtonState.Released, ButtonState.Released);
            Input.keyCur = new KeyboardState(keys);
            Input.mouseX = x;
            Input.mouseY = y;
            Input.mouseScroll = scroll;
            foreach (Input.key k in Input.keys) k.CheckPresses(Input.keyCur, Input.keyPrev);
            Screens.active.Update(Dt);
        }

        public static void Press(params Keys[] keys) { Frame(keys: keys); Frame(); }

        public static void Click(int x, int y, bool right = false) { Frame(x, y); Frame(x, y, !right, right); Frame(x, y); }

        /// <summary>A whole frame of the program: real input, update and draw.</summary>
        public static void Draw() => Game.RunOneFrame();

        public static void MainMenu() { Start(); Screens.SetScreen(new MainMenuScreen()); }

        /// <summary>New game pressed on the main menu, where its button sits for the save state.</summary>
        public static IslandGame NewGame()
        {
            MainMenu();
            Click(640, XmlHelper.SaveGameExists() ? 410 : 310);
            return Island;
        }

        public static IslandGame Island => ((GameplayScreen)Screens.active).game;
        public static Player Player(this IslandGame g) => (Player)Private(g, "player");
        public static PlayerEntity P(this IslandGame g) => g.Player().playerEntity;
        public static Level On(this IslandGame g) => (Level)Private(g, "on");
        public static Level[] Levels(this IslandGame g) => (Level[])Private(g, "levels");

        /// <summary>Puts the mouse over a tile as the player sees it, with the camera on the player.</summary>
        public static (int, int) Aim(this IslandGame g, int tx, int ty)
        {
            Vector2 c = TileEngine.Tile.GetTileCenter(tx, ty) - Camera.p;
            Input.mouseX = c.X;
            Input.mouseY = c.Y;
            return ((int)c.X, (int)c.Y);
        }
    }
}
