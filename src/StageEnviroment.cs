/// <summary>
/// The running stage: which one it is, its clock (seconds) and what it has earned so far.
/// </summary>
public static class StageEnviroment
{
    public static StageInfoData Current;
    public static float Time;
    public static int DistanceBoostOnStage;
    public static int Coins;
    public static int Crystals;
    public static bool Win;
    public static bool Lose;

    public static void Reset()
    {
        Current = GameEnvironment.MenuActiveStage;
        Time = 0f;
        DistanceBoostOnStage = 0;
        Coins = 0;
        Crystals = 0;
        Win = false;
        Lose = false;
    }
}
