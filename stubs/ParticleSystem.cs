// Stand-in for Unity's ParticleSystem: an effect that plays; nothing is drawn.
namespace UnityEngine;

public class ParticleSystem : Component
{
    public bool isPlaying { get; private set; }

    public void Play() => isPlaying = true;
}
