/// <summary>
/// Numbers the three power-up kinds: magnet, rocket and force.
/// </summary>
public enum Power_Type
{
    Megnet = 0,
    Rocket = 1,
    Force = 2,
}
