using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SurvivalGame
{
    /// <summary>
    /// Tracks thirst, hunger and heat for one player, each held between 0 and max, and hurts or
    /// heals that player's entity on timers driven by Update.
    /// </summary>
    public class Statmanager
    {
        private Player p;
        public int thirst;
        public int hunger;
        public int heat;
        public int max = 100;

        private float thirstDecay;
        private float hungerDecay;
        private float heatDecay;

        private float thirstTimer;
        private float hungerTimer;
        private float hurtTimer;
        private float heatTimer;

        private float healthRegenTimer;
        private float healthRegenRate = 5;

        private float needHurtTime = 2;

        public Statmanager(Player p)
        {
            this.p = p;
            // All three needs start full; ResetAll restores the same state.
            heat = hunger = thirst = max;
            thirstDecay = 7;
            hungerDecay = 9;
            // Heat uses a much shorter interval than thirst and hunger, so it changes far faster:
            // with time in seconds, 0.6 means one point every 0.6s in the dark.
            heatDecay = .6f;

            thirstTimer = hungerTimer = 0;
        }
        public void ResetAll()
        {
            heat = hunger = thirst = max;
        }

        public void Update(float seconds)
        {
            thirstTimer += seconds;
            hungerTimer += seconds;
            // Each timer resets to 0 rather than subtracting the interval, so any overshoot within
            // a frame is dropped.
            if (thirstTimer >= thirstDecay)
            {
                thirstTimer = 0;
                TakeThirst(1);
            }
            if (hungerTimer >= hungerDecay)
            {
                hungerTimer = 0;
                TakeHunger(1);
            }
            //health regen
            if (p.playerEntity.life < p.playerEntity.GetMaxLife())
            {
                healthRegenTimer += seconds;
                if (healthRegenTimer >= healthRegenRate)
                {
                    p.playerEntity.Heal(1);
                    healthRegenTimer = 0;
                }
            }
            // Heat is updated before needs are checked, but heat is not one of the needs that
            // CheckNeeds hurts for.
            CheckHeat(seconds);
            CheckNeeds(seconds);
        }

        private void CheckHeat(float seconds)
        {
            // GetTileLight gives darkness, so temp is the tile's light: full darkness gives 0 and
            // drains heat, any light counts as warm.
            float temp = 1 - p.playerEntity.GetTileLight();
            // Dark tiles lose one point per heatDecay; lit tiles gain it back at twice that rate
            // (heatDecay/2, 0.3 with the defaults). Both branches share heatTimer, so moving
            // between them carries leftover time across.
            if (temp <= 0)
            {
                heatTimer += seconds;
                if (heatTimer >= heatDecay)
                {
                    heatTimer = 0;
                    TakeHeat(1);
                }
            }
            else
            {
                heatTimer += seconds;
                if (heatTimer >= heatDecay/2f)
                {
                    heatTimer = 0;
                    AddHeat(1);
                }
            }
        }

        public void Draw(SpriteBatch b)
        {

        }

        public void AddHeat(int amount)
        {
            // Clamps at max, so adding to a full stat is harmless and never overshoots.
            if (heat + amount < max)
                heat += amount;
            else
                heat = max;
        }

        public void AddHunger(int amount)
        {
            if (hunger + amount < max)
                hunger += amount;
            else
                hunger = max;

        }

        private void TakeHunger(int amount)
        {
            hunger -= amount;
            // Clamps at 0 so an empty need stays at 0 and never goes negative.
            if (hunger <= 0)
            {
                hunger = 0;
            }
        }

        private void TakeThirst(int amount)
        {
            thirst -= amount;
            if (thirst <= 0)
            {
                thirst = 0;
            }
        }

        private void TakeHeat(int amount)
        {
            heat -= amount;
            if (heat <= 0)
            {
                heat = 0;
            }
        }

        //hurts the player for needs other than health, if needs are empty
        private void CheckNeeds(float seconds)
        {
            // Damage ticks only while thirst or hunger is empty; hurtTimer keeps its progress when
            // both are refilled, so the next empty spell can hurt sooner than needHurtTime.
            if (thirst <= 0 || hunger <= 0)
            {
                hurtTimer += seconds;
                if (hurtTimer >= needHurtTime)
                {
                    hurtTimer = 0;
                    p.playerEntity.Hurt(1);
                }
            }
        }
    }
}
