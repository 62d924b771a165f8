// Stand-in for Unity's Gradient: colours at times from 0 to 1, blended between.
namespace UnityEngine;

public class Gradient
{
    public GradientColorKey[] colorKeys;

    public Color Evaluate(float time)
    {
        for (int i = 1; i < colorKeys.Length; i++)
        {
            GradientColorKey from = colorKeys[i - 1], to = colorKeys[i];
            if (time <= to.time)
            {
                return Color.Lerp(from.color, to.color, (time - from.time) / (to.time - from.time));
            }
        }
        return colorKeys[^1].color;
    }
}
