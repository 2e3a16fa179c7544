/*
 * Clickable menu entry centred on p. When clicked while the mouse is over it, it plays a click and
 * runs its action. It draws a highlighted frame, a marker and its label.
 */
namespace SurvivalGame.Screens;
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

internal class MenuButton
{
	/// <summary>
	/// Split into 128 by 32 button frames and 32 by 32 icons. Button frame 1 is used when the mouse
	/// is over it, and icon 6 is the marker.
	/// </summary>
	public static Texture2D[] button = Art.LoadAndSplit("Screens\\MenuButton", 128, 32);
	public static Texture2D[] sprites = Art.LoadAndSplit("Screens\\MenuSprites", 32, 32);

	private Action action;
	private Vector2 p;
	private string name;
	private int sprite;
	private bool lastSelected;
	private int w = 100;
	private int h = 32;

	public MenuButton(Action action, Vector2 p, string name, int sprite)
	{
		this.action = action;
		this.p = p;
		this.name = name;
		this.sprite = sprite;
	}

	public void Update(float seconds)
	{
		if (Input.LMBclicked() & HighLighted())
		{
			Sounds.Sound.click.Play();
			action();
		}
		// Stored after the click check so that JustSelected is true only on the first frame the
		// mouse is over the button.
		lastSelected = HighLighted();
	}
	public bool JustSelected()
	{
		return HighLighted() & !lastSelected;
	}

	public void Draw(SpriteBatch b)
	{
		if(HighLighted()) b.Draw(sprites[6],p + new Vector2(-160,0), null, Color.White, 0f, new Vector2(16,16), 3, SpriteEffects.None, 0.92f);
		b.Draw(button[HighLighted() ? 1 : 0], GetBounds(), null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, 0.91f);
		Font.Write(b, p + new Vector2(-80,-25), name, 5, 0.92f);

	}

	private bool HighLighted()
	{
		return GetBounds().Contains(Input.MousePos());
	}

	private Rectangle GetBounds()
	{
		// Scale is cut to a whole number. At scale 3, a button at (640, 310) covers 490 to 790
		// across and 262 to 358 down.
		int sW = w * (int)Settings.scale;
		int sH = h * (int)Settings.scale;
		return new Rectangle((int)p.X - sW / 2, (int)p.Y - sH / 2, sW, sH);
	}
}
