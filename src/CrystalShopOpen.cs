/// <summary>
/// Where a shop page was opened from (MainGUI only opens it directly).
/// </summary>
public enum CrystalShopOpen
{
    Direct,
}
