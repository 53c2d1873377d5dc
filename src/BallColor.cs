/// <summary>
/// Bubble colors, numbered from 1, so blue is 1 and chicken is 7.
/// </summary>
public enum BallColor {
    blue = 1,
    green,
    red,
    violet,
    yellow,
    random,
    chicken
}
