using UnityEngine;

/// <summary>
/// A coin or crystal pickup. Data only here: what it is worth and its speed.
/// </summary>
public class CoinBonus : MonoBehaviour
{
    public int CoinsCount;
    public int CrystalsCount;
    public float Speed;
}
