using System;
using UnityEngine;

/// <summary>
/// One step of a fade: moves each sprite's alpha by step (0.05 a FixedUpdate gives a fade of
/// 20 steps), kept between 0 and 1. True while some sprite has not reached the end of the fade yet.
/// </summary>
public static class Fading
{
    public static bool Step(float step, params SpriteRenderer[] sprites)
    {
        bool fading = false;
        foreach (SpriteRenderer sprite in sprites)
        {
            Color color = sprite.color;
            color.a = Math.Clamp(color.a + step, 0f, 1f);
            sprite.color = color;
            if (color.a != (step > 0 ? 1 : 0))
                fading = true;
        }
        return fading;
    }
}
