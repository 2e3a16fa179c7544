/*
 * Stackable item holding a count of one Resource, and that count is its value. Using it forwards
 * to the resource's InteractOn. A successful use of a resource marked depleteOnUse consumes one
 * unit through Deplete. It also reports whether it can be placed, and which tile it places, when
 * the resource is a PlaceableResource.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SurvivalGame.Items.Resources;
using SurvivalGame.Entities;
using SurvivalGame.world;
using SurvivalGame.TileEngine;


namespace SurvivalGame.Items
{
    public class ResourceItem : Item
    {
        /// <summary>
        /// Stack size; a newly built item starts at 1.
        /// </summary>
        public int count = 1;

        public ResourceItem(Resource res) : base(res)
        {
            this.stacks = true;
            this.res = res;
        }

        /// <summary>
        /// Returns the same instance so creation can be chained, e.g. new
        /// ResourceItem(res).SetAmount(5).
        /// </summary>
        public ResourceItem SetAmount(int amount)
        {
            this.count = amount;
            return this;
        }

        public override void SetValue(int val)
        {
            SetAmount(val);
            base.SetValue(val);
        }


        public override int GetSprite()
        {
            return this.res.sprite;
        }

        public override string GetName()
        {
            return res.name;
        }

        public void AddAmount(int i)
        {
            this.count += i;
        }

        public override int GetValue()
        {
            return count;
        }

        public override string GetResType()
        {
            return res.GetInfo();
        }

        public override Resource GetRes()
        {
            return res;
        }

        public override void DrawToolTip(SpriteBatch b, Vector2 p, float d)
        {
            base.DrawToolTip(b, p, d);
        }

        public override void Draw(SpriteBatch b, Vector2 p, float d)
        {
            b.Draw(Art.i.items[this.GetSprite()], p, null, Color.White, 0, new Vector2(8, 8), Settings.scale, SpriteEffects.None, d);
            // The count is written 16 pixels left of the icon, at a slightly different depth from
            // it.
            Font.Write(b, p + new Vector2(-16, 0), "" + GetValue(), 0, d + 0.0001f);
            base.Draw(b, p, d);
        }

        public override bool IsPlaceable()
        {
            if (res is PlaceableResource) return true;
            return base.IsPlaceable();
        }

        public override void InteractOn(Level l, Tile t, PlayerEntity p)
        {
            // The single & means res.InteractOn runs even when depleteOnUse is false. One unit is
            // taken only when the use succeeded and the resource depletes on use.
            if (res.InteractOn(l,t,p) & GetRes().depleteOnUse)
                Deplete();
            base.InteractOn(l,t,p);
        }

        public override void Deplete()
        {
            // The last unit is never decremented: at count 1 the item is only flagged as depleted
            // and count stays 1, while count 3 becomes 2.
            if (count - 1 <= 0)
                this.depleted = true;
            else count--;
            base.Deplete();
        }

        /// <summary>
        /// Returns the tile id a PlaceableResource places; other resources defer to the base class.
        /// </summary>
        public override int PlacesTile()
        {
            if (res is PlaceableResource)
                return ((PlaceableResource)res).toPlace;
            return base.PlacesTile();
        }
    }
}
