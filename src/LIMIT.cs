/// <summary>
/// Kinds of level limit; MOVES, valued 0, is the only one.
/// </summary>
public enum LIMIT{
    MOVES = 0
}
