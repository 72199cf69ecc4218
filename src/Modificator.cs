using System;

/// <summary>
/// The lab's mods, one value per GameEnvironment.ModList index (None is no mod). The code names
/// no mod, so the values are numbered.
/// </summary>
public enum ModsType
{
    None = -1,
    Mod1 = 0,
    Mod2 = 1,
    Mod3 = 2,
}

/// <summary>
/// A ship mod of the lab. EndTime is when the lab finishes working on it, on the
/// GameEnvironment.InGameTime clock (0 while idle). Grade holds the bonus of each grade;
/// CurrentGrade counts from 1.
/// </summary>
[Serializable]
public class Modificator
{
    public bool Enabled;
    public bool New;
    public float EndTime;
    public int SetPoints;
    public int Points;
    public int CurrentGrade = 1;
    // The grade figures are chosen: the code only reads them.
    public ModGrade[] Grade =
    {
        new ModGrade { Rate = 10f, Damage = 10f },
        new ModGrade { Rate = 20f, Damage = 20f },
        new ModGrade { Rate = 30f, Damage = 30f },
    };
}

/// <summary>
/// The bonus of one grade, in percent: Rate shortens a turret's Time, Damage raises its Damage.
/// </summary>
[Serializable]
public class ModGrade
{
    public float Rate;
    public float Damage;
}

/// <summary>
/// A mod slot of a ship (Mod is null when empty).
/// </summary>
[Serializable]
public class ModSlot
{
    public Modificator Mod;
}
