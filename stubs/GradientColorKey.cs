// Stand-in for Unity's GradientColorKey: a colour of a Gradient and its time.
namespace UnityEngine;

public record struct GradientColorKey(Color color, float time);
