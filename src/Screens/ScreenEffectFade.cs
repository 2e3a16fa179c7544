/*
 * Black overlay that fades out over about 150 updates and then marks itself for removal.
 */
namespace SurvivalGame.Screens;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

internal class ScreenEffectFade : ScreenEffect
{
    private int life;
    private int maxLife;

    public ScreenEffectFade()
    {
        life = maxLife = 150;
    }

    public override void Update(float seconds)
    {
        // Counts frames rather than seconds: removed after about 151 updates, whatever the frame rate.
        if (life-- <= 0)
            remove = true;
        base.Update(seconds);
    }
    public override void Draw(SpriteBatch b)
    {
        b.Draw(Art.i.sqaure, Settings.GetScreen(), null, Color.Black * GetAlpha(), 0f, Vector2.Zero, SpriteEffects.None, DEPTH);
        base.Draw(b);
    }

    private float GetAlpha()
    {
        // Alpha starts above 1 at 170 / 150 and ends near 20 / 150, about 0.13, so the last frame
        // is still slightly dark. Halfway, life 75 gives 95 / 150, about 0.63.
        return (float)(life + 20) / maxLife;
    }
}
