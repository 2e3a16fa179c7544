/*
 * Screen drawn on top of the screen it was opened from. Only the popup updates, and Close makes
 * the earlier screen active again.
 */
namespace SurvivalGame.Screens;
using Microsoft.Xna.Framework.Graphics;

class PopupScreen : Screen
{
    private Screen from;
    public PopupScreen(Screen from)
    {
        this.from = from;
    }

    public override void Init(ScreenManager man)
    {
        base.Init(man);
    }
    public override void Update(float seconds)
    {
        base.Update(seconds);
    }
    public override void Draw(SpriteBatch b)
    {
        from.Draw(b);
        base.Draw(b);
    }
    public void Close()
    {
        // SetScreen calls Init on the earlier screen again before it becomes active.
        screenMan.SetScreen(from);
    }
}
