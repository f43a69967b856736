/// <summary>
/// Codes each block kind 1 to 12, with none as 0.
/// </summary>
public enum BlockColor
{
    none = 0,
    pink = 1,
    yellow = 2,
    green = 3,
    blue = 4,
    concrete = 5,
    dynamite = 6,
    clock = 7,
    safe = 8,
    almaz = 9,
    bronza = 10,
    gold = 11,
    serebro = 12
}
