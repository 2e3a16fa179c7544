/*
 * Main menu. On Init it checks for a save, then lays out new game, continue, controls and exit
 * buttons, showing continue only when a save exists. Each button swaps in another screen or exits,
 * and both new and loaded games are wrapped in a GameplayScreen.
 */
namespace SurvivalGame.Screens;
using ForsakenIsleAlpha.Screens;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.SaveLoad;

public class MainMenuScreen : Screen
{
    /// <summary>
    /// Static textures are loaded once, when the class is first used.
    /// </summary>
    public static Texture2D back = Art.Load("Screens\\MainBack");
    public static Texture2D logo = Art.i.logotitlealt;

    private MenuButton play;
    private MenuButton load;
    private MenuButton controls;
    private MenuButton exit;

    private bool hasSave = false;

    public MainMenuScreen()
    {
        
    }

    public override void Init(ScreenManager man)
    {
        hasSave = XmlHelper.SaveGameExists();
        // With a save, continue takes the top slot at 310 and the others move down 100: new game
        // 410, controls 510, exit 610. Without a save they sit at 310, 410 and 510.
        int diff = hasSave ? 100 : 0;
        play = new MenuButton(StartNewGame, new Vector2(Settings.ScreenWidth/2, 310 + diff), "new game", 0);
        load = new MenuButton(LoadGame, new Vector2(Settings.ScreenWidth/2, 310), "continue", 2);
        controls = new MenuButton(ControlScreen, new Vector2(Settings.ScreenWidth/2, 410 + diff), "controls", 2);
        exit = new MenuButton(ExitGame, new Vector2(Settings.ScreenWidth/2, 510 + diff), "Exit", 4);
        base.Init(man);
    }
    public override void Update(float seconds)
    {
        base.Update(seconds);
        play.Update(seconds);
        controls.Update(seconds);
        exit.Update(seconds);
        // The continue button is built either way but is updated and drawn only when a save
        // exists.
        if(hasSave) load.Update(seconds);
    }
    public override void Draw(SpriteBatch b)
    {
        play.Draw(b);
        exit.Draw(b);
        controls.Draw(b);
        if (hasSave) load.Draw(b);

        b.Draw(Art.i.menuScreen, Settings.GetScreen(), null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, 0.9f);
        b.Draw(logo, new Vector2(Settings.ScreenWidth/2, 130), null, Color.White, 0f, new Vector2(logo.Width/2,logo.Height/2), 2, SpriteEffects.None, 0.901f);
        Font.Write(b, new Vector2(20, Settings.ScreenHeight-60), hasSave ? "save file found!" : "no save found.", 3);
        Font.Write(b, new Vector2(20, 10), Settings._VERSION, 3);
        
        base.Draw(b);
    }

    private void LoadGame()
    {
        IslandGame loadedGame = new IslandGame();
        // LoadGame reads the saved state, where StartNewGame calls Init to build a new game.
        loadedGame.LoadGame();
		screenMan.SetScreen(new GameplayScreen(loadedGame));
	}
    private void StartNewGame()
	{
        IslandGame newGame = new IslandGame();
        newGame.Init();
		screenMan.SetScreen(new GameplayScreen(newGame));
	}
    private void ExitGame()
    {
        screenMan.ExitGame();
    }
    private void ControlScreen()
    {
        // The name is fully qualified because this method has the same name as the class. The menu
        // becomes the screen that Back returns to.
        screenMan.SetScreen(new ForsakenIsleAlpha.Screens.ControlScreen(this));
    }
}
