/// <summary>
/// Level target kinds: distance, time, coin, their combinations, or none.
/// </summary>
public enum Target_Type
{
    Distance = 0,
    Time = 1,
    Coin = 2,
    Distance_Time = 3,
    Distance_Coin = 4,
    Time_Coin = 5,
    Distance_Time_Coin = 6,
    none = 7,
}
