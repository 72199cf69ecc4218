using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's state outside a level: money, rank, play time, tutorials, mods, the chosen ship and
/// stage, sound groups and dialogs. Progress is read back from PlayerPrefs on first use and written
/// by Save.
/// </summary>
public static class GameEnvironment
{
    /// <summary>
    /// One entry per tutorial. "MainMenuSlideStage" is named by ForceTouchTutor; the others are the
    /// Ids the tutorial components (BtnClickTutor scenarios, DragModTutor, DragCoreTutor,
    /// ForceTouchTutor, MiniMTutor) are given in their scenes.
    /// </summary>
    public static List<TutorInfo> Tutorials = new List<TutorInfo>
    {
        new TutorInfo { Id = "MainMenuSlideStage" },
        new TutorInfo { Id = "LabForgeButton" },
        new TutorInfo { Id = "FinalStatButton" },
        new TutorInfo { Id = "MainMenuButton" },
        new TutorInfo { Id = "LabDragMod" },
        new TutorInfo { Id = "LabDragCore" },
        new TutorInfo { Id = "ForceTouch" },
        new TutorInfo { Id = "MiniMission" },
    };

    /// <summary>
    /// Play time (unscaled seconds); InGameTime is saved, GameTime counts this session.
    /// </summary>
    public static float GameTime;
    public static float InGameTime;

    public static bool DistanceBoost;
    public static bool StartRec;
    public static bool UnlockStages;

    public static int Coins;
    public static int Crystals;
    public static int TekRank;

    /// <summary>
    /// Indexed by ModsType: one Modificator per value after None.
    /// </summary>
    public static List<Modificator> ModList = new List<Modificator>();

    /// <summary>
    /// The chosen ship prefab (it carries a ShipContol).
    /// </summary>
    public static GameObject CurrentShip;

    public static StageInfoData MenuActiveStage;
    // The MinRank is a chosen figure: the code only reads it.
    public static StageInfoData Survival = new StageInfoData { Id = "Survival", MinRank = 3 };

    public static SoundGroup Sfx = new SoundGroup("SFX");
    public static SoundGroup Music = new SoundGroup("Music");

    /// <summary>
    /// The dialog replicas ShowDialog can show (the scene adds them with their prefabs).
    /// </summary>
    public static List<DialogReplica> Dialogs = new List<DialogReplica>();

    static GameEnvironment()
    {
        foreach (ModsType t in Enum.GetValues(typeof(ModsType)))
        {
            if (t != ModsType.None)
                ModList.Add(new Modificator());
        }

        Load();
    }

    public static bool DefaultForceTouch()
    {
        return Input.touchPressureSupported;
    }

    public static DialogReplica GetDialogReplica(string id)
    {
        foreach (DialogReplica r in Dialogs)
        {
            if (r.Id == id)
                return r;
        }
        return null;
    }

    public static bool HasNewMods()
    {
        foreach (Modificator m in ModList)
        {
            if (m.New)
                return true;
        }
        return false;
    }

    /// <summary>
    /// The global achievement kept here is the rank: the saved play time (InGameTime, the one
    /// lifetime total held here; Coins and Crystals get spent) earns one rank an hour, and the
    /// rank never drops.
    /// </summary>
    public static void CheckGlobalAchivement()
    {
        TekRank = Mathf.Max(TekRank, (int)(InGameTime / 3600f));
    }

    public static void Save()
    {
        PlayerPrefs.SetInt("Coins", Coins);
        PlayerPrefs.SetInt("Crystals", Crystals);
        PlayerPrefs.SetInt("TekRank", TekRank);
        PlayerPrefs.SetFloat("InGameTime", InGameTime);
        foreach (TutorInfo t in Tutorials)
        {
            PlayerPrefs.SetInt("Tutor_" + t.Id, t.Done);
        }
        PlayerPrefs.Save();
    }

    static void Load()
    {
        Coins = PlayerPrefs.GetInt("Coins", Coins);
        Crystals = PlayerPrefs.GetInt("Crystals", Crystals);
        TekRank = PlayerPrefs.GetInt("TekRank", TekRank);
        InGameTime = PlayerPrefs.GetFloat("InGameTime", InGameTime);
        foreach (TutorInfo t in Tutorials)
        {
            t.Done = PlayerPrefs.GetInt("Tutor_" + t.Id, t.Done);
        }
    }
}

/// <summary>
/// A tutorial: shown until Done reaches Count.
/// </summary>
[Serializable]
public class TutorInfo
{
    public string Id;
    public int Done;
    public int Count = 1;
}

/// <summary>
/// A dialog line: Show stays true until it has been shown; DontShow turns it off; Pref is the
/// dialog window prefab (with a UI_ShowDialog).
/// </summary>
[Serializable]
public class DialogReplica
{
    public string Id;
    public bool Show = true;
    public bool DontShow;
    public GameObject Pref;
}
