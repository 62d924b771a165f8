/// <summary>
/// Medal ranks in rising order; saves store them as the numbers 0 to 3.
/// </summary>
public enum Medals
{
    None,
    Bronze,
    Silver,
    Gold
}
