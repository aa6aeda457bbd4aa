/// <summary>
/// The in-level pause and result state that the menu and the level scripts read.
/// </summary>
public class SimpleGUI
{
    public static bool IsPause, isGameOver, isLevelclear, isRevive, isStop, isSaved;
}
