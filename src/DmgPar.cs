/// <summary>
/// The parameters of a hit: its damage.
/// </summary>
public class DmgPar
{
    public float dmg;
}
