/// <summary>
/// Target kinds: Top is 0 and Chicken is 1.
/// </summary>
public enum Target
{
    Top = 0,
    Chicken
}
