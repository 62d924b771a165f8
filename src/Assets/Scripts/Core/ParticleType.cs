/// <summary>
/// The effects a PlayParticle call chooses among: Dasher, ResetDash, Death.
/// </summary>
public enum ParticleType
{
    Dasher,
    ResetDash,
    Death
}
