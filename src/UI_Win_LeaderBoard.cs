using UnityEngine;

/// <summary>
/// Leaderboard window. BoardText and WinText are its captions (MainGUI.InitInit sets them);
/// onAddPrizeLDToPlayer is the handler for LDController's prize event.
/// </summary>
public class UI_Win_LeaderBoard : MonoBehaviour
{
    static public string BoardText;
    static public string WinText;

    /// <summary>
    /// Credits a leaderboard prize to the player (saved with the rest of the progress by MainGUI).
    /// </summary>
    static public void onAddPrizeLDToPlayer(int coins, int crystals)
    {
        GameEnvironment.Coins += coins;
        GameEnvironment.Crystals += crystals;
    }
}
