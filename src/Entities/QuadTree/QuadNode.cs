using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SurvivalGame;

namespace SurvivalGame.Entities.QuadTree
{

	public class QuadNode
	{

		/// <summary>
		/// Above five entities a node splits, unless it is already at depth 8, where it keeps every
		/// entity.
		/// </summary>
		private static int MAX_ENTITIES = 5; //max entities per node before split
		private static int MAX_SPLIT = 8; //max depth of splitting
		public QuadNode parent; //root is null
		public QuadNode[] children; //four nodes
		public List<Entity> entities; //entities on node
		public int level; //depth of node
		public Rectangle bounds;

		public QuadNode(Rectangle bounds, QuadNode parent, int level)
		{
			this.bounds = bounds;
			this.parent = parent;
			this.level = level;
			children = new QuadNode[4];
			entities = new List<Entity>();
		}
		public void Split() //creates 4 children nodes with half x half width/height
		{
			int x = bounds.X;
			int y = bounds.Y;
			// Odd widths lose a pixel in halving, so children may not cover the node's last row or
			// column.
			int sW = bounds.Width/2;
			int sH = bounds.Height/2;
			children[0] = new QuadNode(new Rectangle(x, y, sW, sH), this, level + 1); //up left
			children[1] = new QuadNode(new Rectangle(x + sW, y, sW, sH), this, level + 1); //upR
            children[2] = new QuadNode(new Rectangle(x, y + sH, sW, sH), this, level + 1); //downL
            children[3] = new QuadNode(new Rectangle(x + sW, y + sH, sW, sH), this, level + 1); //downR
		}
        public void Clear()
        {
            entities.Clear();
            // Children are always created in fours, so checking the first tells whether this node
            // has been split.
            if (children[0] != null) //only clear children
            {
                for (int i = 0; i < children.Length; i++)
                {
                    children[i].Clear();
					// Dropping children returns the node to unsplit, so the next inserts keep
					// entities here until it splits again.
					children[i] = null;
                }
            }
        }
        ///// Search entities that could collide with the given object
		public List<Entity> Retrieve (List<Entity> list, Rectangle toCheck) {
            // A query fitting one child also gathers this node's own straddling entities, since
            // they may overlap it.
            int ind = GetIndex(toCheck);
            if (ind == -1)
            { //fits mutliple nodes
				GetAllChildEntities(list, toCheck);
            }
            else
            {
				list.AddRange(entities);
                children[ind].Retrieve(list, toCheck); 
            }
        	return list;
		}
		public List<Entity> GetAllChildEntities(List<Entity> list, Rectangle r)
		{
			list.AddRange(entities);
			if (children[0] != null)
			{
				foreach(QuadNode q in children)
					if (q.bounds.Intersects(r)) q.GetAllChildEntities(list, r);
			}
			return list;
		}
        /// <summary>
        /// Insert an entity, if too many entites then split 
        /// </summary>
        /// <param name="e"></param>
        public void Insert(Entity e)
        {
			Rectangle eBound = e.Bounds();
			int ind = GetIndex (eBound);
            if (ind != -1)
            {
				children[ind].Insert(e);
            }
            else
            {
				entities.Add(e);
            	if (entities.Count > MAX_ENTITIES && level < MAX_SPLIT) //too many, split
            	{
					if (children[0] == null) Split(); //no nodes yet
                	// The index only advances when an entity stays, because RemoveAt shifts the
                	// next entity into the current slot.
                	for (int i = 0; i < entities.Count; ) //move contined entities to nodes
                	{
                	   int ind2 = GetIndex(entities[i].Bounds());
                	   if (ind2 != -1)
						{
							children[ind2].Insert(entities[i]);
                	   		entities.RemoveAt(i);
						}
						else i++;
                	}
           		}
			}
        }

		/// <summary>
		/// Get the node the entity will fit into. -1 if straddling two nodes or more
		/// </summary>
        public int GetIndex(Rectangle bound)
        {
			// An unsplit node returns -1, so entities stay in this node until it splits.
			if (children[0] == null) return -1;
			else
			{
				for (int i = 0; i < children.Length; i ++)
				{
					if (children[i].bounds.Contains(bound))
						return i;
				}
			}
			return -1;
        }

		///// drawing debug bounds
		public void DrawBounds(SpriteBatch b)
		{
			if (children[0] == null) //no children
				b.Draw(Art.i.sqaure, BoundsDraw(), null, Color.Red * 0.2f, 0, Vector2.Zero, SpriteEffects.None, 0.9f);
			else
			{
				foreach(QuadNode q in children)
					q.DrawBounds(b);
			}
		}
		public Rectangle BoundsDraw()
		{
			return Camera.RectToCam(new Rectangle(bounds.X + 2, bounds.Y + 2, bounds.Width - 4, bounds.Height - 4));
		}



	}
}
