/// <summary>
/// Selects an object's sound; none means the object plays none.
/// </summary>
public enum SoundType
{
    menSound = 0,
    womenSound = 1,
    deathSound = 2,
    ironTouchSound = 3,
    carBreakSound = 4,
    powerUp = 5,
    coin = 6,
    none = 7,
}
