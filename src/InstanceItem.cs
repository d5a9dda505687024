/// <summary>
/// Items bought in the shop for the next level.
/// </summary>
public class InstanceItem {

    // The clock adds 15 seconds to the level's countdown.
    public static bool isClock;
}
