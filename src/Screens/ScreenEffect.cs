/*
 * Base for full-screen overlay effects, drawn at the shared depth 0.92. A subclass sets remove
 * when it has finished.
 */
namespace SurvivalGame.Screens;
using Microsoft.Xna.Framework.Graphics;

public class ScreenEffect
{
    protected static float DEPTH = 0.92f;
    
    public bool remove;

    public ScreenEffect()
    {
        
    }

    public virtual void Update(float seconds)
    {
        
    }
    public virtual void Draw(SpriteBatch b)
    {
        
    }
}
