/*
 * Two Item slots: one static, shared by all, and one per instance.
 */
using SurvivalGame.Items;

namespace SurvivalGame
{
    public class CursorHandler
    {
        public static Item held;
        public Item holding;
    }
}
