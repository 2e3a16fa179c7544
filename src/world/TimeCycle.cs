/*
 * Tracks a looping clock and turns it into a light level from 0 to 1. The phases run dawn, day,
 * dusk, night, with start times summed from their lengths: dawn covers 0 to 60 s, day 60 to 360,
 * dusk 360 to 480 and night 480 to 600.
 */
using Microsoft.Xna.Framework;

namespace SurvivalGame.world
{
    /// <summary>
    /// Controls the global cycle (Lighting and whatnot)
    /// </summary>
    public class TimeCycle
    {
        private TimeState state;

        public float time;

        //times are measured in seconds
        private float dawn = 60, day = 300, dusk = 120, night = 120;
        private float fullcycle;

        private float DawnStart()
        {
            return 0;
        }
        private float DayStart()
        {
            return dawn;
        }
        private float DuskStart()
        {
            return DayStart() + day;
        }
        private float NightStart()
        {
            return DuskStart() + dusk;
        }
        public TimeCycle()
        {
            fullcycle = dawn + day + dusk + night;
        }
        public void Update(float seconds)
        {
            time += seconds;
            // Once time passes 600 it restarts at 0, and the overshoot is dropped.
            if (time > fullcycle)
                time = 0;
            // State is recomputed only here, so after a SetTime call GetLight uses the old phase
            // until the next Update.
            SetState();
        }

        private void SetState()
        {
            if (time < DayStart())
                state = TimeState.Dawn;
            else if (time < DuskStart())
                state = TimeState.Day;
            else if (time < NightStart())
                state = TimeState.Dusk;
            else
                state = TimeState.Night;
        }
        private float TweenLight(float start, float end, float current)
        {
            float distance = end - start;
            float cdistance = current - start;

            // Returns the fraction of the way through the phase: at time 30 during dawn it is 30 /
            // 60 = 0.5.
            return cdistance / distance;
        }
        public float GetLight()
        {
            // Dusk inverts the fraction, so time 420 gives 1 - 60 / 120 = 0.5, and light falls to
            // 0 as night begins.
            if (state == TimeState.Day)
                return 1;
            else if (state == TimeState.Night)
                return 0;
            else if (state == TimeState.Dawn)
                return TweenLight(DawnStart(), DayStart(), time);
            else if (state == TimeState.Dusk)
                return 1 - TweenLight(DuskStart(), NightStart(), time);


            return 0;
        }
        public void SetTime(float time)
        {
            this.time = time;
        }

        public void SetTimeDawn()
        {
            SetTime(DawnStart());
        }
        public void SetTimeDay()
        {
            SetTime(DayStart());
        }
        public void SetTimeDusk()
        {
            SetTime(DuskStart());
        }
        public void SetTimeNight()
        {
            SetTime(NightStart());
        }

    }
}
