/*
 * Pause menu over the gameplay screen. It keeps that screen as the one to return to and draws it
 * dimmed underneath. It offers resume, save, save and go to the main menu, and the controls
 * screen.
 */
namespace ForsakenIsleAlpha.Screens;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame;
using SurvivalGame.Screens;
using SurvivalGame.Sounds;

internal class PauseScreen : PopupScreen
{
	private MenuButton resume;
	private MenuButton save;
	private MenuButton savequit;
	private MenuButton controls;

	private IslandGame game;

	public PauseScreen(Screen from, IslandGame game) : base(from)
	{
		this.game = game;
		resume = new MenuButton(Close, new Vector2(Settings.ScreenWidth/2, 250), "Resume", 0);
		save = new MenuButton(game.Save, new Vector2(Settings.ScreenWidth/2, 350), "Save", 0);
		savequit = new MenuButton(SetMainAndSave, new Vector2(Settings.ScreenWidth/2, 450), "main menu", 0);
		controls = new MenuButton(SetControlScreen, new Vector2(Settings.ScreenWidth/2, 550), "controls", 0);
    }
	public override void Update(float seconds)
	{

		// Escape resumes, the same as the Resume button.
		if (Input.esc.clicked)
		{
			Close();
		}
		resume.Update(seconds);
		save.Update(seconds);
		savequit.Update(seconds);
		controls.Update(seconds);
		base.Update(seconds);
	}
	public override void Draw(SpriteBatch b)
	{
		resume.Draw(b);
		save.Draw(b);
		savequit.Draw(b);
		controls.Draw(b);

		// Half-transparent black over the whole screen dims the gameplay that base.Draw draws.
		b.Draw(Art.i.sqaure, Settings.GetScreen(), null, Color.Black * 0.5f, 0f, Vector2.Zero, SpriteEffects.None, 0.89f);

		base.Draw(b);
	}
	public void SetMainMenu()
	{
        screenMan.SetScreen(new MainMenuScreen());
	}
	public void SetMainAndSave()
	{
		game.Save();
        SetMainMenu();
	}
	public void SetControlScreen()
	{
		// Passing this as the origin makes the control screen's Back return here instead of to
		// gameplay.
		screenMan.SetScreen(new ControlScreen(this));
	}
}
