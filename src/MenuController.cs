/// <summary>
/// State of the menu screens that the level scripts check.
/// </summary>
public class MenuController {

    // True while the coin screen is open.
    public static bool isCoin;
}
