/*
 * Non-stacking inventory item backed by an ArmourResource, exposing its defence, armour sprite and
 * stat bonuses. The constructor fills the tooltip with a defence line plus whatever lines the
 * resource's stats add, all in green. Every accessor casts res to ArmourResource, so building one
 * from any other Resource type throws an InvalidCastException in the constructor.
 */
using SurvivalGame.Items.Resources;
using ForsakenIsleAlpha.Items;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SurvivalGame.Entities;
using SurvivalGame.world;
using SurvivalGame.TileEngine;

namespace SurvivalGame.Items
{
    public class ArmourItem : Item
    {
        public ArmourItem(Resource res) : base(res)
        {
            // Each armour piece takes its own slot.
            this.stacks = false;
            this.tooltip.AddLine("defence " + GetDef());
            ((ArmourResource)res).stats.AddTooltipInfo(tooltip);
            this.tooltip.SetColor(Color.SpringGreen);
        }

        public override int GetSprite()
        {
            return this.res.sprite;
        }

        public override string GetName()
        {
            return res.name;
        }

        public bool HasStat(StatInfo type)
        {
            return ((ArmourResource)res).HasStat(type);
        }

        public int GetStatPower(StatInfo type)
        {
            return ((ArmourResource)res).stats.GetPower(type);
        }

        public override Resource GetRes()
        {
            return this.res;
        }

        public int GetDef()
        {
            return ((ArmourResource)res).def;
        }

        public int GetArmourSprite()
        {
            return ((ArmourResource)res).armourSprite;
        }

        public override string GetResType()
        {
            return "armour";
        }

        /// <summary>
        /// Drawn with origin (8,8), which shifts the sprite up and left of p by 8 source pixels;
        /// the base class then draws on top.
        /// </summary>
        public override void Draw(SpriteBatch b, Vector2 p, float d)
        {
            b.Draw(Art.i.items[this.GetSprite()], p, null, Color.White, 0, new Vector2(8, 8), Settings.scale, SpriteEffects.None, d);
            base.Draw(b, p, d);
        }

        /// <summary>
        /// The resource's boolean result is not used, so unlike ResourceItem, no Deplete call
        /// follows from it here.
        /// </summary>
        public override void InteractOn(Level l, Tile t, PlayerEntity p)
        {
            res.InteractOn(l, t, p);
            base.InteractOn(l, t, p);
        }
	}
}
