using UnityEngine;

/// <summary>
/// Loot an object leaves when it dies: DropLoot spawns LootPrefab where the object is.
/// </summary>
public class Loot : MonoBehaviour
{
    public GameObject LootPrefab;

    public void DropLoot()
    {
        if (LootPrefab)
            Instantiate(LootPrefab, transform.position, Quaternion.identity);
    }
}
