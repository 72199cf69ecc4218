using UnityEngine;

/// <summary>
/// One dialog replica on screen (made by ShowDialog). IsShow is true while any dialog is up;
/// a tap closes the dialog by destroying its object.
/// </summary>
public class UI_ShowDialog : MonoBehaviour
{
    /// <summary>
    /// Read from the scene, so it can never be left set by a dialog that went away.
    /// </summary>
    static public bool IsShow
    {
        get { return FindObjectOfType<UI_ShowDialog>() != null; }
    }

    public DialogReplica Replica;

    // Presentation flags handed over by ShowDialog; this plain window shows no incoming animation
    // or start delay either way, so they are only kept.
    public bool NoIncoming;
    public bool NoStartTime;

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
            Destroy(gameObject);
    }
}
