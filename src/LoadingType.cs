/// <summary>
/// Cases for loading between menu, pause, fail, complete and gameplay screens.
/// </summary>
public enum LoadingType
{
    menu_gamePlay = 0,
    pause_menu = 1,
    fail_menu = 2,
    complete_menu = 3,
    complete_level = 4,
    menu = 5,
}
