/*
 * Plays a random clip from Sound on an AudioSource added to the scene's AudioListener object,
 * scaled by the volume of a named SoundGroup. Looping sounds, long sounds and sounds with
 * AdditivPitch each get their own source. Other sounds share one static source that every such
 * instance overwrites when it plays. Playback can start on enable after StartDelay, while the
 * object is inside the CameraSlider rect, or through Play. Sources pause while time scale is zero,
 * and on destroy they are usually kept for one clip length so the sound can finish.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;



public class PlaySound : MonoBehaviour {
    public AudioClip[] Sound;

    [UnityEngine.Range(0f, 2.0f)]
    public float Volume = 1.0f;
    public bool Loop = false;
    public bool LongSound = false;
    public float RandomPitch = 0.0f;
    public float AdditivPitch = 0.0f;
    public float AdditivTime = 3.0f;
    public bool PlayOnStart = true;
    public bool PlayOnScreen = false;
    public bool PlayOneTime = false;
    public bool NoPause = false;
    public bool BreakOnDestroy = false;
    public string GroupName = string.Empty;
    public float StartDelay;
    public float StartPlayTime;

    SoundGroup Group;



    /// <summary>
    /// Shared by every instance that has no source of its own. Count tracks how many instances use
    /// it, so the last one can remove it.
    /// </summary>
    static AudioSource AS;

    static int Count = 0;

    class SPitch
    {
        /// <summary>
        /// Counts plays made close together. Each read adds one to the count, resets it to 0 if
        /// more than timer seconds passed since the previous read, and restarts the clock.
        /// </summary>
        private float StartTime = Time.time;
        private float timer;
        private int _pitch;

        public SPitch(float tm)
        {
            timer = tm;
            _pitch = 0;
        }

        public int PitchCount
        {
            get
            {
                _pitch++;
                if (Time.time - StartTime > timer)
                {
                    _pitch = 0;
                }
                StartTime = Time.time;
                return _pitch;
            }
        }
    }

    /// <summary>
    /// Keyed by game object name, so same-named objects share one pitch counter.
    /// </summary>
    static Dictionary<string, SPitch> AdditivPitchCount;
    static GameObject Lisner;
    AudioSource pAS;
    bool isStarting = false;
    bool Pause = false;
    bool Counted = false;
    float BasePitch = 1.0f;

    public void Start()
    {
        if (GroupName == string.Empty)
        {
            GroupName = "SFX";
        }
        Group = SoundGroup.GetGroup(GroupName);

        if (Group != null)
        {
            Group.VolumeChange += new OnGroupSoundVolumeChange(SetVolume);
        }

        // Halving happens once per Start, so an inspector Volume of 2 plays as 1.
        Volume /= 2;
        isStarting = true;
        OnEnable();
    }


    void Update()
    {
        if (pAS && NoPause == false)
        {
            if (Time.timeScale == 0 && Pause == false)
            {
                pAS.Pause();
                Pause = true;
            }
            if (Time.timeScale != 0 && Pause)
            {
                pAS.UnPause();
                Pause = false;
            }
        }
    }

    public void SetVolume(float vol)
    {
        if (pAS)
        {
            pAS.volume = Volume * vol;
        }
        else
        {
            AS.volume = Volume * vol;
        }
    }

    public void OnDisable()
    {
        if (Loop)
        {
            Stop();
        }
    }

    void OnEnable()
    {
        // OnEnable does nothing until Start has run and set isStarting.
        if (isStarting == false)
        {
            return;
        }
        // The listener is cached statically and looked up again when it is gone or inactive.
        // Without one in the scene, only this component is destroyed.
        if (Lisner == null || !Lisner.activeSelf)
        {
            AudioListener _Lisner = FindObjectOfType<AudioListener>();
            if (_Lisner == null)
            {
                Destroy(this);
                return;
            }
            Lisner = _Lisner.gameObject;
            if (Lisner == null)
            {
                Lisner = Camera.main.gameObject.AddComponent<AudioListener>().gameObject;
            }
        }
        if (Sound == null || Sound.Length == 0)
        {
            Destroy(this);
            return;
        }
        if (AdditivPitch != 0)
        {
            if (AdditivPitchCount == null)
            {
                AdditivPitchCount = new Dictionary<string, SPitch>();
            }

            if (!AdditivPitchCount.ContainsKey(name))
                AdditivPitchCount.Add(name, new SPitch(AdditivTime));
        }


        if (Sound.Length > 0 && isStarting)
        {
            if (Loop == true || LongSound == true || AdditivPitch != 0)
            {
                // The own source is reused across enables; only its clip, volume and pitch are
                // reset.
                if (pAS == false)
                {
                    pAS = Lisner.AddComponent<AudioSource>();
                }
                pAS.clip = Sound[Random.Range(0, Sound.Length)];
                pAS.loop = Loop;
                pAS.volume = Volume;
                if (Group)
                {
                    pAS.volume *= Group.Volume;
                }
                pAS.pitch = 1.0f + Random.Range(0.0f, RandomPitch);
                // Play adds the pitch step to this value, so the step does not build up across
                // plays.
                BasePitch = pAS.pitch;
                pAS.playOnAwake = PlayOnStart;
            }
            else
            {
                // Counted keeps an instance from adding to Count more than once when OnEnable runs
                // again.
                if (!Counted)
                {
                    Count++;
                    Counted = true;
                }
                if (AS == null)
                {
                    AS = Lisner.AddComponent<AudioSource>();
                }
                AS.clip = Sound[Random.Range(0, Sound.Length)];
                AS.volume = Volume;
                if (Group)
                {
                    AS.volume *= Group.Volume;
                }
                AS.pitch = 1.0f + Random.Range(0.0f, RandomPitch);
                AS.playOnAwake = PlayOnStart;
            }
        }
        if (PlayOnStart == true)
        {

            StartCoroutine(DelayedStart());
        }
        if (PlayOnScreen == true)
        {
            StartCoroutine(ScreenPlay());
        }
    }

    IEnumerator DelayedStart()
    {
        if(StartDelay > 0)
            yield return new WaitForSeconds(StartDelay);
        Play();
    }

    IEnumerator ScreenPlay()
    {
        bool wait = true;

        // Waits for CameraSlider to exist, plays once when the object enters its rect, then stops
        // it when the object leaves.
        while (CameraSlider.Instance == false)
        {
            yield return null;
        }

        while (wait)
        {
            if (CameraSlider.Instance.InRect(transform.position))
            {
                Play(false);
                wait = false;
            }
            yield return null;
        }
        wait = true;
        while (wait)
        {
            if (!CameraSlider.Instance.InRect(transform.position))
            {
                Stop();
                wait = false;
            }
            yield return null;
        }
    }

    public void Play()
    {
        Play(true);
    }

    public void Play(bool RestartPlay)
    {
        // Builds a source through OnEnable when neither exists; before Start this returns without
        // a source.
        if (!pAS && !AS)
        {
            OnEnable();
        }

        if(!Group)
        {
            Group = SoundGroup.GetGroup("SFX");
        }

        float PitchAddTT = 0;

        if (AdditivPitch != 0 && AdditivPitchCount != null)
        {
            // With AdditivPitch 0.1, quick plays read counts 1, 2, 3 and raise pitch by 0.1, 0.2
            // and 0.3. After a gap longer than AdditivTime, the count starts again at 0.
            PitchAddTT = AdditivPitchCount[name].PitchCount * AdditivPitch;
        }
        if (pAS != null)
        {
            // With RestartPlay false, a sound that is already playing is left as it is.
            if (RestartPlay || !pAS.isPlaying)
            {
                // The step is added to the pitch set on enable, so it does not pile up over plays.
                pAS.pitch = BasePitch + PitchAddTT;
                pAS.clip = Sound[Random.Range(0, Sound.Length)];
                pAS.loop = Loop;
                pAS.volume = Volume;
                pAS.time = StartPlayTime;
                if (Group)
                {
                    pAS.volume *= Group.Volume;
                }
                
                pAS.Play();
                // A sound started during a pause is paused at once, so Update resumes it when time
                // runs again.
                if (Time.timeScale == 0 && !Pause && !NoPause)
                {
                    pAS.Pause();
                    Pause = true;
                }
            }
            // Only the component is removed; its source plays on and is cleaned up in OnDestroy.
            if (PlayOneTime)
            {
                Destroy(this);
            }
        }
        else if (AS != null)
        {
            if(RestartPlay || !AS.isPlaying)
            {
                AS.pitch += PitchAddTT;
                AS.clip = Sound[Random.Range(0, Sound.Length)];
                AS.loop = Loop;
                AS.volume = Volume;
                AS.time = StartPlayTime;
                if (Group)
                    AS.volume *= Group.Volume;
                AS.Play();
            }
        }
    }

    IEnumerator FadeSound()
    {
        GameEnvironment.Sfx.Volume /= 2;
        GameEnvironment.Music.Volume /= 2;

        while(pAS.isPlaying)
        {
            yield return null;
        }
        GameEnvironment.Sfx.Volume *= 2;
        GameEnvironment.Music.Volume *= 2;
    }

    public void Stop()
    {
        if (pAS != null)
        {
            pAS.Stop();
        }
        else if (AS != null)
        {
            AS.Stop();
        }
    }

    void OnDestroy()
    {
        if (pAS)
        {
            // BreakOnDestroy cuts the sound off at once; otherwise the source lives for one clip
            // length.
            if(BreakOnDestroy)
            {
                Destroy(pAS);
            }
            else if (!pAS.clip)
            {
                Debug.Log(name);
                Destroy(pAS);
            }
            else
                Destroy(pAS, pAS.clip.length);
        }
        else if (Counted)
        {
            // The shared source is removed only when the last instance counted on it is destroyed.
            Count--;
            if (Count == 0 && AS)
            {
                Destroy(AS, AS.clip.length);
                AS = null;
            }
        }

        if (Group != null)
        {
            // A new delegate with the same target and method compares equal, so this removes the
            // handler added in Start.
            Group.VolumeChange -= new OnGroupSoundVolumeChange(SetVolume);
        }
    }
}
