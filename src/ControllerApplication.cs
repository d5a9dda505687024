/// <summary>
/// Application-wide state.
/// </summary>
public class ControllerApplication {

    // While above 0 the level's countdown is held.
    public static float delay;
}
