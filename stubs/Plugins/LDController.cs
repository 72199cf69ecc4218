// Stand-in for the game's leaderboard server client: AddPrize raises the prize event the server would send.
public static class LDController
{
    public delegate void AddPrizeLDToPlayer(int coins, int crystals);

    public static event AddPrizeLDToPlayer onAddPrizeLDToPlayer;

    public static void AddPrize(int coins, int crystals)
    {
        if (onAddPrizeLDToPlayer != null)
            onAddPrizeLDToPlayer(coins, crystals);
    }
}
