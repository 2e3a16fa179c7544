/*
 * Names four phases of a day: Dawn, Day, Dusk and Night.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SurvivalGame.world
{
    enum TimeState
    {
        Dawn,
        Day,
        Dusk,
        Night
    }
}
