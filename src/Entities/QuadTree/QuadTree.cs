/*
 * Wraps a root QuadNode covering the world rectangle. Inserted entities are pushed down into the
 * child nodes that fully contain them. Retrieve first collects candidates from the nodes that the
 * rectangle could touch, then keeps only those whose Bounds actually intersect it. Clear empties
 * the root and discards its children so the tree can be refilled.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SurvivalGame.Entities.QuadTree
{
	public class QuadTree {
	
		QuadNode root; //start of tree
		
		public QuadTree (Rectangle world) {
			root = new QuadNode(world, null, 0);
		}
	
		public void Insert (Entity e) {
			root.Insert(e);
		}
		public void InsertList(List<Entity> list)
		{
			foreach(Entity e in list) Insert(e);
		}
        public void Clear()
        {
            root.Clear();
        }

		///// Drawing debug bounds
		public void DrawDebug(SpriteBatch b)
		{
			root.DrawBounds(b);
		}

		/// <summary>
		/// Gets all entitites colliding with a collidable
		/// </summary>
		public List<Entity> Retrieve (Rectangle b) {
			List<Entity> list = new List<Entity>();
			List<Entity> toCheck = root.Retrieve(new List<Entity>(), b);
			foreach(Entity e in toCheck)
			{
				if (e.Bounds().Intersects(b))
					list.Add(e);
			}
				return list;
		}
	}
}
