/*
 * Draws the player's four need meters in a row 200 pixels apart, starting at x 300 and 50 pixels
 * above the screen bottom. Each meter reads its fraction from the player on every Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SurvivalGame.GUI
{
    public class NeedsUI
    {
        private Player player;
        private NeedBar life;
        private NeedBar hunger;
        private NeedBar thirst;
        private NeedBar heat;
        /// <summary>
        /// This is evaluated once, when the object is built, so a later change to ScreenHeight does
        /// not move the bars.
        /// </summary>
        int y = Settings.ScreenHeight - 50;

        public NeedsUI (Player player)
        {
            this.player = player;
            // The first argument is the icon index in sprite16, and the second is the fill texture
            // index in needbars.
            life = new NeedBar(15, 1);
            hunger = new NeedBar(16, 0);
            thirst = new NeedBar(17, 2);
            heat = new NeedBar(18, 3);
        }

        public void Draw (SpriteBatch b) 
        {
            life.Draw(b, new Vector2(300, y), player.GetLifePercent());
            hunger.Draw(b, new Vector2(500, y), player.GetHungerPercent());
            thirst.Draw(b, new Vector2(700, y), player.GetThirstPercent());
            heat.Draw(b, new Vector2(900, y), player.GetHeatPercent());
        }
    }
}
