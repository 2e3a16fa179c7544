/*
 * Names three states, Normal, Clicked and Highlight, in the GUI namespace.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;

namespace SurvivalGame.GUI
{
    public enum state
    {
        Normal,
        Clicked,
        Highlight,
    }
}
