/*
 * Base for every screen, with empty Update and Draw. ScreenManager calls Init before making a
 * screen active, and Init stores the manager that screens use to switch.
 */
namespace SurvivalGame.Screens;
using Microsoft.Xna.Framework.Graphics;

public class Screen
{
    public ScreenManager screenMan;

    public Screen()
    {

    }

    public virtual void Init(ScreenManager screenMan)
    {
        this.screenMan = screenMan;
    }
    public virtual void Update(float seconds)
    {
        
    }
    public virtual void Draw(SpriteBatch b)
    {
        
    }
}
