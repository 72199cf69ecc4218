using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Rank display of the main menu.
/// </summary>
public class UI_Pnl_Rank : MonoBehaviour
{
    public Text RankText;

    public void UpdateData()
    {
        if (RankText)
            RankText.text = GameEnvironment.TekRank.ToString();
    }
}
