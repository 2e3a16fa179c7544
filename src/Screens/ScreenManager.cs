/*
 * Keeps the one active screen, passing updates and draws to it. It opens on the main menu and
 * draws the mouse cursor over everything.
 */
namespace SurvivalGame.Screens;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.Sounds;

public class ScreenManager
{
    public Screen active;

    private Game1 game;

    public ScreenManager()
    {
        
    }

    public void Init(Game1 game)
    {
        this.game = game;
        SetScreen(new MainMenuScreen());
    }
    public void Update(GameTime gt)
    {
        // All Update calls get the time since the last update in seconds.
        float seconds = (float)gt.ElapsedGameTime.TotalSeconds;
        // Input is read before the screen updates so the screen sees this frame's clicks, and
        // finished sounds are cleared afterwards.
        Input.Update(seconds);

        if (active != null)
            active.Update(seconds);

        SoundManager.i.Update(seconds);
    }
    public void Draw(SpriteBatch b)
    {
        if (active != null)
            active.Draw(b);
        // Drawn last at depth 1 so the 48 by 48 cursor sits above the screen.
        b.Draw(Art.i.cursors[1], new Rectangle((int)Input.MouseX(), (int)Input.MouseY(), 48, 48), null, Color.White,0,Vector2.Zero, SpriteEffects.None, 1f);
    }

    public void SetScreen(Screen screen)
    {
        // Init runs before the screen becomes active, so the screen has the manager when it first
        // updates.
        screen.Init(this);
        active = screen;
    }
    public void ExitGame()
    {
        game.Exit();
    }
    public bool GameRunning()
    {
        if (active == null) return false;
        // False while a pause or control screen is shown over gameplay.
        return active is GameplayScreen;
    }
}
