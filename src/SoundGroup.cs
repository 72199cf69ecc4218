using UnityEngine;

public delegate void OnGroupSoundVolumeChange(float volume);

/// <summary>
/// A volume shared by a group of sounds ("SFX", "Music": GameEnvironment.Sfx and Music). Setting
/// Volume tells every listener of VolumeChange. A plain UnityEngine.Object made with new, as it
/// lives as long as GameEnvironment (a scene asset would be destroyed with its world).
/// </summary>
public class SoundGroup : Object
{
    public event OnGroupSoundVolumeChange VolumeChange;

    float volume = 1f;

    public float Volume
    {
        get { return volume; }
        set
        {
            volume = value;
            if (VolumeChange != null)
                VolumeChange(volume);
        }
    }

    public SoundGroup(string groupName)
    {
        name = groupName;
    }

    /// <summary>
    /// The group of that name, or null.
    /// </summary>
    public static SoundGroup GetGroup(string name)
    {
        foreach (SoundGroup g in new SoundGroup[] { GameEnvironment.Sfx, GameEnvironment.Music })
        {
            if (g.name == name)
                return g;
        }
        return null;
    }
}
