/*
 * Non-stacking held tool with durability taken from its ToolResource. Each attack with it spends
 * one durability point through Deplete, and GetValue and SetValue read and write the current
 * durability. Draw overlays a green durability bar under the icon. GetTileDamage reports the
 * resource's tier, which the tooltip also shows as "power".
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SurvivalGame.Items.Resources;
using SurvivalGame.Entities;
using SurvivalGame.world;
using SurvivalGame.TileEngine;

namespace SurvivalGame.Items
{
    public class ToolItem : HoldItem
    {
        public ToolType type;

        public int dura;
        public int maxDura;

        public ToolItem(Resource res)
            : base(res)
        {
            // res must be a ToolResource, or the cast throws; durability starts full.
            this.maxDura = ((ToolResource)res).dura;
            this.dura = maxDura;
            this.type = ((ToolResource)res).toolType;
            this.stacks = false;
            this.res = res;
            this.tooltip.AddLine("power " + ((ToolResource)res).tier);
        }

        public override string GetResType()
        {
            return "Tool";
        }

        public override int WeaponSprite()
        {
            return ((ToolResource)res).holdSprite;
        }

        public override void DrawToolTip(SpriteBatch b, Vector2 p, float d)
        {
            base.DrawToolTip(b, p, d);
        }

        public override void Draw(SpriteBatch b, Vector2 p, float d)
        {
            b.Draw(Art.i.items[this.GetSprite()], p, null, Color.White, 0, new Vector2(8, 8), Settings.scale, SpriteEffects.None, d);
            // The bar is drawn after the icon, at slightly higher depths.
            DrawDura(b, p, d);
            base.Draw(b, p, d);
        }

        public override void Deplete()
        {
            // The last point is never spent: at dura 1 the tool is flagged as depleted and dura
            // stays 1.
            if (dura - 1 <= 0)
                this.depleted = true;
            else dura--;
            base.Deplete();
        }

        public override void InteractOn(Level l, Tile t, PlayerEntity p)
        {
            res.InteractOn(l, t, p);
            base.InteractOn(l, t, p);
        }

        public override int GetValue()
        {
            return dura;
        }

        /// <summary>
        /// Only dura changes. maxDura keeps the value it was built with, so GetPercent still
        /// measures against the resource's original maximum.
        /// </summary>
        public override void SetValue(int val)
        {
            this.dura = val;
        }

        /// <summary>
        /// Every attack costs one durability point before the base handling runs.
        /// </summary>
        public override void OnAttackWith()
        {
            Deplete();
            base.OnAttackWith();
        }

        /// <summary>
        /// Draws three stacked rectangles: a dark slate border 41x9 starting 20 px left of and 12
        /// px below p, a black 35x3 track, and a green fill whose width is that percent of 35.
        /// Example: dura 30 of 40 gives 75%, so (int)(35 * 0.75) = 26 pixels.
        /// </summary>
        private void DrawDura(SpriteBatch b, Vector2 p, float depth)
        {
            int width = 35;

            b.Draw(Art.i.sqaure, new Rectangle(((int)p.X) - width / 2 - 3, (int)p.Y + 15 - 3, width + 6, 9), null, Color.DarkSlateGray, 0, Vector2.Zero, SpriteEffects.None, depth + 0.00001f);
            b.Draw(Art.i.sqaure, new Rectangle(((int)p.X) - width / 2, (int)p.Y+15, width, 3), null, Color.Black, 0, Vector2.Zero, SpriteEffects.None, depth + 0.00002f);
            b.Draw(Art.i.sqaure, new Rectangle(((int)p.X) - width / 2, (int)p.Y + 15, (int)(width * (GetPercent() / 100)), 3), null, Color.SpringGreen, 0, Vector2.Zero, SpriteEffects.None, depth + 0.00003f);
        }

        /// <summary>
        /// Float division keeps the fraction; for example, 1 of 3 gives 33.33.
        /// </summary>
        public float GetPercent()
        {
            return ((float)this.dura / this.maxDura) * 100;
        }

        public override int GetTileDamage()
        {
            return ((ToolResource)res).tier;
        }
    }
}
