// Stand-in for the RKit screen-recording device service: keeps the show flag and a recording flag, records nothing,
// and tells the HUD that recording started as the native side does.
public static class RKit
{
    static bool isRKShow;

    public static bool isRecording { get; private set; }

    public static void setIsRKShow(bool show)
    {
        isRKShow = show;
    }

    public static bool getIsRKShowVal()
    {
        return isRKShow;
    }

    public static void changeVal()
    {
        isRKShow = !isRKShow;
    }

    public static void startRec()
    {
        isRecording = true;
        GameGUI.Instance.gameObject.SendMessage("OnRec");
    }
}
