/*
 * Global static settings read across the game: screen size, drawing scale, version text, and
 * switches for lights and autosave.
 */
using Microsoft.Xna.Framework;

namespace SurvivalGame;

public class Settings
{
    public static readonly string _VERSION = "alpha v.8.3.0";

    public static int ScreenWidth = 1280;
    public static int ScreenHeight =720;

    public static Rectangle GetScreen()
    {
        // Full-screen rectangle used to stretch backgrounds and overlays.
        return new Rectangle(0,0,ScreenWidth, ScreenHeight);
    }

    public static bool _LIGHTS = true;
    public static bool _AUTOSAVE = true;
    public static float scale = 3f;
    public static float _AUTOSAVETIME = 600f;
    public static float _MOBLEVELSTRENGTH = 0.4f;
}
