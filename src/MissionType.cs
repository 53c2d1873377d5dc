/// <summary>
/// Mission kinds, numbered 0 to 2 in the order listed.
/// </summary>
public enum MissionType
{
    Stars = 0,
    CircleEntity,
    Entity
}
