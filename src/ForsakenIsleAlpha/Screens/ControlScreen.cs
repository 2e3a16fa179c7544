/*
 * Shows the controls image with a Back button that returns to the screen this one was opened from.
 */
namespace ForsakenIsleAlpha.Screens;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame;
using SurvivalGame.Screens;
class ControlScreen : PopupScreen
{
	MenuButton back;
	public ControlScreen(Screen from) : base(from)
	{
		back = new MenuButton(Close, new Vector2(200, Settings.ScreenHeight - 100), "Back", 0);
    }
	public override void Update(float seconds)
	{
		back.Update(seconds);
		base.Update(seconds);
	}
	/// <summary>
	/// This does not call the popup base Draw, so the screen it was opened from is not drawn behind
	/// the image.
	/// </summary>
	public override void Draw(SpriteBatch b)
	{
		back.Draw(b);
		b.Draw(Art.i.controlScreen, Settings.GetScreen(), null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, 0.9f);
    }
}
