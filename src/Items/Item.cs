/*
 * The base type for inventory items: it holds a Resource and a tooltip, and defines virtual hooks
 * that subclasses override for sprite, value, tile interaction and combat. It also provides icon
 * and frame drawing scaled by Settings.scale, plus a static factory that builds the right subclass
 * from a Resource.
 */
using SurvivalGame.Entities;
using SurvivalGame.world;
using SurvivalGame.TileEngine;
using SurvivalGame.SaveLoad;


namespace SurvivalGame.Items
{
    public class Item
    {
        public Resource res;
        /// <summary>
        /// Tint multiplier applied to frame tiles in DrawFrame.
        /// </summary>
        public static float TOOLTIPALPHA = 0.95f;
        public ForsakenIsleAlpha.Items.Tooltip tooltip;
        /// <summary>
        /// When set, Inventory.AddItem tries to merge this item into an existing stack of the same
        /// resource.
        /// </summary>
        public bool stacks;
        public bool depleted;

        public Item(Resource res)
        {
            this.res = res;
            // GetResType is virtual, so a subclass override runs here before that subclass's
            // constructor body.
            tooltip = new ForsakenIsleAlpha.Items.Tooltip(res.name, GetResType());
        }

        public int GetTooltipHeight()
        {
            return tooltip.GetFrameHeight();
        }

        public virtual int GetSprite() { return 0; }
        public virtual string GetName() { return ""; }
        public virtual string GetResType() { return ""; }

        public virtual void Draw(Microsoft.Xna.Framework.Graphics.SpriteBatch b, Microsoft.Xna.Framework.Vector2 p, float d)
        {
        }

        public virtual void DrawToolTip(Microsoft.Xna.Framework.Graphics.SpriteBatch b, Microsoft.Xna.Framework.Vector2 p, float d)
        {
            tooltip.Draw(b, p, d);
        }

        /// <summary>
        /// An origin of (8,8) offsets the sprite so that p lands on texel (8,8). The scale is
        /// truncated to an integer.
        /// </summary>
        public virtual void DrawIcon(Microsoft.Xna.Framework.Graphics.SpriteBatch b, Microsoft.Xna.Framework.Vector2 p, float d)
        {
            b.Draw(Art.i.items[GetSprite()], p, null, Microsoft.Xna.Framework.Color.White, 0.0f,
                new Microsoft.Xna.Framework.Vector2(8, 8), (int)Settings.scale, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, d);

        }

        public virtual Resource GetRes() { return null; }
        public virtual int GetValue() { return 0; }
        public virtual void SetValue(int val) { }
        public virtual bool IsPlaceable() { return false; }
        public virtual void InteractOn(Level l, Tile t, PlayerEntity p)
        {
            System.Diagnostics.Debug.WriteLine("USED ITEM ON TILE");
        }
        public virtual void Deplete() { }

        /// <summary>
        /// Example: a name of length 5 gives 5/2 + 7 = 9.
        /// </summary>
        protected virtual int GetToolTipW()
        {
            return GetName().Length / 2 + 7;
        }

        protected virtual int GetToolTipH()
        {
            return 3;
        }

        /// <summary>
        /// Tiles a w by h grid of 8-pixel cells and picks each frame piece by offsetting index 21.
        /// The top row subtracts 10, the bottom row adds 10, the left column subtracts 1 and the
        /// right column adds 1. For example, the top-left cell uses 10 and the bottom-right uses
        /// 32. With h of 1, the top and bottom offsets cancel.
        /// </summary>
        protected void DrawFrame(Microsoft.Xna.Framework.Graphics.SpriteBatch b, Microsoft.Xna.Framework.Vector2 p, int w, int h, float d)
        {
            int n = 21;
            Microsoft.Xna.Framework.Vector2 pos = p;
            for (int j = 0; j < w; j++)
            {
                for (int i = 0; i < h; i++)
                {
                    n = 21 + ((i == 0) ? -10 : 0) + ((i == h - 1) ? 10 : 0) + ((j == 0) ? -1 : 0) + ((j == w - 1) ? 1 : 0);
                    pos = new Microsoft.Xna.Framework.Vector2(p.X + j * 8 * (int)Settings.scale, p.Y + i * 8 * (int)Settings.scale);
                    b.Draw(Art.i.sprites8[n], pos, null, Microsoft.Xna.Framework.Color.White * TOOLTIPALPHA, 0.0f, Microsoft.Xna.Framework.Vector2.Zero, (int)Settings.scale, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, d);
                }
            }
        }

        public virtual void OnAttackWith() { }

        /// <summary>
        /// By default the item places no tile (Tile.AIR).
        /// </summary>
        public virtual int PlacesTile()
        {
            return Tile.AIR;
        }

        public virtual int GetTileDamage()
        {
            return 1;
        }

        public virtual float GetAtackSpeed()
        {
            return 0.25f; 
        }

        /// <summary>
        /// Checks weapon, armour and tool resources in that order. Any other resource becomes a
        /// ResourceItem, and in every case the value is applied through SetValue.
        /// </summary>
        public static Item GetItem(Resource res, int val)
        {
            if(res is Items.Resources.WeaponResource)
            {
                Item i = new WeaponItem(res);
                i.SetValue(val);
                return i;
            }
            else if (res is Items.Resources.ArmourResource)
            {
                Item i = new ArmourItem(res);
                i.SetValue(val);
                return i;
            }
            else if (res is Items.Resources.ToolResource)
            {
                Item i = new ToolItem(res);
                i.SetValue(val);
                return i;
            }
            Item ii = new ResourceItem(res);
            ii.SetValue(val);
            return ii;
        }

        
    }
}
