/*
 * Queues picked-up resources and plays a pop sound for each one. It turns the queue into resource
 * particles at the player's position, at most one every half second. Each particle takes the
 * oldest queued resource and carries a count of every queued copy of it, so duplicates merge into
 * one particle.
 */
using System.Collections.Generic;
using SurvivalGame.Entities;
using SurvivalGame.Items;
using SurvivalGame.Sounds;
using SurvivalGame.Entities.Particles;

namespace SurvivalGame.GUI
{
    public class PickupNotifier
    {

        private List<Resource> toAdd;
        private PlayerEntity p;
        /// <summary>
        /// Stops growing once it passes speed, so a quiet spell never builds up more than one ready
        /// particle.
        /// </summary>
        private float timer = 0;
        private float speed = 0.5f;

        public PickupNotifier(PlayerEntity p)
        {
            this.p = p;
            toAdd = new List<Resource>();
        }

        public void Add(Resource res)
        {
            toAdd.Add(res);
            Sound.pop.Play();
        }

        public void Update(float seconds)
        {
            if (timer <= speed) timer += seconds;

            if (toAdd.Count > 0)
            {
                if (timer >= speed)
                {
                    // C# evaluates arguments left to right, so toAdd[0] is captured before
                    // GetAmount removes it from the list.
                    p.l.Add(new ResourceParticle(p.pos, toAdd[0], GetAmount(toAdd[0])));
                    timer = 0;
                }
            }

        }
        /// <summary>
        /// For example, the queue wood, stone, wood yields wood with amount 2, and stone is left
        /// queued.
        /// </summary>
        private int GetAmount(Resource res)
        {
            int amount = 0;
            for (int i = 0; i < toAdd.Count; i++)
            {
                if (toAdd[i] == res)
                {
                    amount++;
                    // Stepping i back keeps the element that shifts into this slot from being
                    // skipped.
                    toAdd.RemoveAt(i--);
                }
            }
            return amount;
        }
    }
}
