/*
 * Keeps one persistent sound player and exposes static calls that each play a fixed clip through a
 * fixed slot. Awake registers the first instance in current, keeps it across scene loads and gives
 * it one AudioSource per clip. Each static method pairs clip i with source i, so a sound can
 * restart itself but never cuts off another slot. Every static call goes through current, so Awake
 * must have run first.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioManager current;
    public AudioClip[] audioClips;
    AudioSource[] audioSources = new AudioSource[20];
    void Awake()
    {
        // A later copy removes itself before touching current, so the first instance and its
        // sources stay in use.
        if (current != null)
        {
            Destroy(gameObject);
            return;
        }
        current = this;

        DontDestroyOnLoad(gameObject);

        // Sources are made per clip, so slot i exists only when clip i is assigned; SkillAudio
        // reaches slot 10, which needs at least 11 clips.
        for (int i = 0; i < audioClips.Length; i++)
        {
            audioSources[i] = gameObject.AddComponent<AudioSource>();
        }
    }

    public static void SkillAudio()
    {
        current.audioSources[10].clip = current.audioClips[10];
        current.audioSources[10].Play();
    }

    // Start is called before the first frame update
    void Start()
    {

    }
    public static void SetBGM(bool playit)
    {
        current.audioSources[0].clip = current.audioClips[0];
        current.audioSources[0].loop = true;
        if (playit)
            current.audioSources[0].Play();
        else
            current.audioSources[0].Stop();
    }
    public static void setbgmVolun(float volum)
    {
        // The 0.3 offset means a value of 0.5 gives volume 0.8.
        current.audioSources[0].volume = volum + 0.3f;
    }
    public static void Safeclash()
    {
        current.audioSources[1].clip = current.audioClips[1];
        current.audioSources[1].Play();
    }


    public static void Safeyin()
    {
        current.audioSources[2].clip = current.audioClips[2];
        current.audioSources[2].Play();
    }

    public static void SetAwardAudio()
    {
        current.audioSources[3].clip = current.audioClips[3];
        current.audioSources[3].Play();
    }

    public static void SetflyAudio()
    {
        current.audioSources[4].clip = current.audioClips[4];
        current.audioSources[4].Play();
    }
    public static void SetWallAudio()
    {
        current.audioSources[5].clip = current.audioClips[5];
        current.audioSources[5].Play();
    }
    public static void SetmoveAudio(bool play)
    {
        current.audioSources[6].clip = current.audioClips[6];
        // Checking isPlaying lets this be called every frame without restarting the clip; passing
        // false stops it at once.
        if (play && !current.audioSources[6].isPlaying)
            current.audioSources[6].Play();
        else if (!play)
            current.audioSources[6].Stop();
    }

    public static void SetharmAudio()
    {
        current.audioSources[7].clip = current.audioClips[7];
        current.audioSources[7].Play();
    }

    public static void SetEleAudio()
    {
        current.audioSources[8].clip = current.audioClips[8];
        current.audioSources[8].Play();
    }

    public static void SetflyAudioVolum(float volum)
    {
        current.audioSources[4].volume = volum;
    }





    // Update is called once per frame
    void Update()
    {
        
    }
}
