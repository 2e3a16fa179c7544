/*
 * Limits how many sound instances play at once. PlaySound starts an instance only while fewer than
 * ten are playing, and Update removes and disposes those that have stopped.
 */
namespace SurvivalGame.Sounds;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

class SoundManager
{
    public static SoundManager i = new SoundManager();

    public List<SoundEffectInstance> playing = new List<SoundEffectInstance>();

    private int maxSounds = 10;


    public SoundManager()
    {
        
    }

    public void Update(float seconds)
    {
        PlaySounds();
    }

    public void LoadSounds(ContentManager c)
    {
        foreach (Sound s in Sound.sounds)
        {
            s.LoadSound(c);
        }
    }

    public void PlaySound(SoundEffectInstance e)
    {
        // An instance over the limit is disposed without being played.
        if (playing.Count < maxSounds)
        {
            e.Play();
            playing.Add(e);
        }
        else e.Dispose();
    }

    public void PlaySounds()
    {
        for (int i = 0; i < playing.Count; i++)
        {
            if (playing[i].State == SoundState.Stopped)
            {
                playing[i].Dispose();
                // The i-- keeps the loop on the element that moved into the removed slot.
                playing.RemoveAt(i--);
            }
        }
    }
}
