using System;

/// <summary>
/// A stage as the menu knows it: its Id, the rank it needs, and three sets of mini-missions, each
/// with the index of the one currently set. UI is the stage info window showing it.
/// </summary>
[Serializable]
public class StageInfoData
{
    public string Id;
    public int MinRank;

    public int CurrentMission1;
    public int CurrentMission2;
    public int CurrentMission3;

    public MiniMission[] Mission1 = new MiniMission[0];
    public MiniMission[] Mission2 = new MiniMission[0];
    public MiniMission[] Mission3 = new MiniMission[0];

    public UI_Wnd_StageInfo UI;
}

/// <summary>
/// A mini-mission; its key is Id plus a two-digit idx (e.g. "kill03").
/// </summary>
[Serializable]
public class MiniMission
{
    public string Id;
    public int idx;
}
