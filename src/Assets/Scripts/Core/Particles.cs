/*
 * A persistent singleton that owns three particle systems. PlayParticle moves the chosen system to
 * a position and plays it, and does nothing when particles are turned off in settings.
 */
using UnityEngine;

public class Particles : MonoBehaviour
{
    public static Particles instance;

    [Header("Particles")]
    [SerializeField] private ParticleSystem dasherParticles;
    [SerializeField] private ParticleSystem resetDashParticles;
    [SerializeField] private ParticleSystem deathParticles;

    public void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        // A later duplicate destroys its own GameObject, so the first instance stays in place.
        if (instance != this)
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }

    public void PlayParticle(ParticleType particleType, Vector2? position = null)
    {
        if (!SettingsManager.instance.GetSettings().showParticles)
            return;

        // No position means the world origin.
        position ??= Vector2.zero;
        // Types without a case play nothing.
        switch (particleType)
        {
            case ParticleType.Dasher:
                dasherParticles.transform.position = (Vector2)position;
                dasherParticles.Play();
                break;
            case ParticleType.ResetDash:
                resetDashParticles.transform.position = (Vector2)position;
                resetDashParticles.Play();
                break;
            case ParticleType.Death:
                deathParticles.transform.position = (Vector2)position;
                deathParticles.Play();
                break;
        }
    }
}
