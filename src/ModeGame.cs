/// <summary>
/// Game modes: Vertical is 0, Rounded is 1 and Animals is 2.
/// </summary>
public enum ModeGame
{
    Vertical = 0,
    Rounded,
    Animals
}
