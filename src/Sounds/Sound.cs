/*
 * Named sound effects. Each static Sound adds itself to sounds when created, and
 * SoundManager.LoadSounds loads them all from content. Play makes a new instance on each call and
 * passes it to SoundManager, which may refuse it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace SurvivalGame.Sounds;

public class Sound
{
    /// <summary>
    /// Declared above the sounds below because static fields are initialized in order. Their
    /// constructors add to this list, so the list must exist first.
    /// </summary>
    public static List<Sound> sounds = new List<Sound>();

    public static Sound swing = new Sound("woosh");
    public static Sound tsh = new Sound("tsh");
    public static Sound apple = new Sound("appleCrunch");
    public static Sound footgrass = new Sound("footstep_grass");
    public static Sound footgrass1 = new Sound("footstep_grass1");
    public static Sound footstepwater = new Sound("footstep_water");
    public static Sound click = new Sound("click1");
    public static Sound pop = new Sound("pop1");
    public static Sound tap = new Sound("tap");
    public static Sound stab = new Sound("knife_stab");

    private SoundEffect s;

    private string filename;

    public Sound(string filename)
    {
        this.filename = filename;
        sounds.Add(this);
    }

    public void LoadSound(ContentManager c)
    {
        // Until this runs, s is unset, so LoadSounds must be called before Play.
        s = c.Load<SoundEffect>("Sounds/"+filename);
    }
    public void Play()
    {
        // A new instance per call lets the same sound overlap itself.
        SoundEffectInstance e = s.CreateInstance();
        e.Volume = 1f;
        SoundManager.i.PlaySound(e);
    }
    public void Play(float vol)
    {
        SoundEffectInstance e = s.CreateInstance();
        e.Volume = vol;
        SoundManager.i.PlaySound(e);
    }
}
