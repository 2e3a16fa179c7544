/*
 * Stores tier, durability, held sprite and tool type for a tool item, adding no behaviour of its
 * own beyond the base registration.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame.Entities;
using SurvivalGame.TileEngine;
using SurvivalGame.world;

namespace SurvivalGame.Items.Resources
{
    public class ToolResource : Resource
    {
        public int tier;
        public int dura;
        public int holdSprite;
        public ToolType toolType;

        /// <summary>
        /// For example, the flint axe passes tier 1, dura 100 and holdSprite 1.
        /// </summary>
        public ToolResource(String name,int sprite, int tier, int dura, int holdSprite, ToolType toolType) : base(name,sprite)
        {
            this.toolType = toolType;
            this.holdSprite = holdSprite;
            this.dura = dura;
            this.tier = tier;
        }
    }
}
