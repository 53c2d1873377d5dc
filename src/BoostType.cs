/// <summary>
/// Kinds of boost, numbered 0 to 2 in the order listed.
/// </summary>
public enum BoostType
{
    FiveBallsBoost = 0,        
    ColorBallBoost,  
    FireBallBoost
}
