using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mail box button of the main menu with its unread counter. The game has no mail source of its
/// own, so Unread is what was put there (zero after Init).
/// </summary>
public class UI_MailBox : MonoBehaviour
{
    static public UI_MailBox Instance = null;

    static public int Unread = 0;

    public Text Counter;
    public GameObject Badge;

    /// <summary>
    /// Called once, at menu start: opens the mail box with nothing unread.
    /// </summary>
    static public void Init()
    {
        Unread = 0;
    }

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (ReferenceEquals(Instance, this))
            Instance = null;
    }

    /// <summary>
    /// Refreshes the counter (the badge shows only with unread mail).
    /// </summary>
    public void UpdateDate()
    {
        if (Counter)
            Counter.text = Unread.ToString();
        if (Badge)
            Badge.SetActive(Unread > 0);
    }
}
