/// <summary>
/// The player's options; here only whether particles show, on by default.
/// </summary>
public class Settings
{
    public bool showParticles = true;
}
