/*
 * Screen that runs an IslandGame by updating and drawing it. Pause swaps in a PauseScreen, which
 * keeps this screen to draw underneath and to return to.
 */
using SurvivalGame.GUI;
using SurvivalGame.Entities.Particles;
using ForsakenIsleAlpha.Screens;
using Microsoft.Xna.Framework.Graphics;

namespace SurvivalGame.Screens;

public class GameplayScreen : Screen
{
    public IslandGame game;
    public GameplayScreen(IslandGame g)
    {
        game = g;
        // Gives the game a reference back to this screen.
        g.SetScreenRef(this);
    }
    public override void Init(ScreenManager man)
    {
        base.Init(man);
    }
    public override void Update(float seconds)
    {
        game.Update(seconds);
        base.Update(seconds);
    }
    public override void Draw(SpriteBatch b)
    {
        game.Draw(b);
        base.Draw(b);
    }
    public void Pause()
    {
        // While the pause screen is active only it is updated, so the game stands still but is
        // still drawn.
        screenMan.SetScreen(new PauseScreen(this, game));
    }
    public void Save()
    {
        game.Save();
    }
}
