/*
 * Plays short UI and combat sound effects through one shared AudioSource, which Start finds by
 * scene object name and stores in a static field so other code can call the static play methods
 * without a reference. Each play method checks GameDataManager.GetSoundStatus, and only when it
 * returns 0 does it load a clip from a Resources "Sound" path, set a per-sound volume and play it.
 * Because the clip is swapped on the same source each time, a new sound replaces whichever one was
 * playing. Start must have run before any play method is called.
 */
using UnityEngine;

public class GameSoundManager : MonoBehaviour
{

    public AudioClip[] audios_music;
    /// <summary>
    /// Static so every play method shares it; it is null until Start runs, so calls made earlier
    /// throw.
    /// </summary>
    public static AudioSource audioSource;

    // Use this for initialization
    void Start()
    {
        // Looks up the object named "GameSoundManager", not this component's own object, so the
        // scene needs an object with that name that carries an AudioSource.
        audioSource = GameObject.Find("GameSoundManager").GetComponent<AudioSource>();
    }

    public static void playBtn()
    {

        // Status 0 enables sound; any other value makes the call do nothing.
        if (GameDataManager.GetSoundStatus() == 0)
        {
            // The clip is loaded on every call rather than cached.
            AudioClip music = (AudioClip)Resources.Load("Sound/sound_pressBtn", typeof(AudioClip));

            audioSource.clip = music;

            audioSource.volume = 0.4f;

            audioSource.Play();
        }
    }

    public static void playTab()
    {

        if (GameDataManager.GetSoundStatus() == 0)
        {
            AudioClip music = (AudioClip)Resources.Load("Sound/sound_pressTab", typeof(AudioClip));

            audioSource.clip = music;

            audioSource.volume = 1f;

            audioSource.Play();
        }
    }

    public static void playClick()
    {
        if (GameDataManager.GetSoundStatus() == 0)
        {
            AudioClip music = (AudioClip)Resources.Load("Sound/sound_click", typeof(AudioClip));

            audioSource.clip = music;

            audioSource.volume = 1f;

            audioSource.Play();
        }
    }

    public static void playReward1()
    {
        if (GameDataManager.GetSoundStatus() == 0)
        {
            AudioClip music = (AudioClip)Resources.Load("Sound/sound_reward_1", typeof(AudioClip));

            audioSource.clip = music;

            audioSource.volume = 0.5f;

            audioSource.Play();
        }
    }

    public static void playReward2()
    {
        if (GameDataManager.GetSoundStatus() == 0)
        {
            AudioClip music = (AudioClip)Resources.Load("Sound/sound_reward_2", typeof(AudioClip));

            audioSource.clip = music;

            audioSource.volume = 0.5f;

            audioSource.Play();
        }
    }

    public static void playHit_me()
    {
        if (GameDataManager.GetSoundStatus() == 0)
        {
            AudioClip music = (AudioClip)Resources.Load("Sound/sound_hit_1", typeof(AudioClip));

            audioSource.clip = music;

            audioSource.volume = 1f;

            audioSource.Play();
        }
    }

    public static void playHit_enemy()
    {
        if (GameDataManager.GetSoundStatus() == 0)
        {
            AudioClip music = (AudioClip)Resources.Load("Sound/sound_hit_1", typeof(AudioClip));

            audioSource.clip = music;

            audioSource.volume = 1f;

            audioSource.Play();
        }
    }

    public static void playHit_skill(string skillName)
    {
        if (GameDataManager.GetSoundStatus() == 0)
        {
            // This default applies to any name not matched below, so an unknown skill plays
            // "Sound/sound_hit_2".
            int index = 2;
            if (skillName == "骷髅术")
            {
                index = 3;
            }
            else if (skillName == "十字斩")
            {
                index = 5;
            }
            else if (skillName == "烈焰术")
            {
                index = 2;
            }
            else if (skillName == "星辰一击")
            {
                index = 4;
            }
            else if (skillName == "眩晕一击")
            {
                index = 5;
            }
            else if (skillName == "闪电术")
            {
                index = 3;
            }
            else if (skillName == "嗜血一击")
            {
                index = 2;
            }
            else if (skillName == "狼牙斩")
            {
                index = 4;
            }
            else if (skillName == "破冰术")
            {
                index = 3;
            }
            else if (skillName == "高级烈焰术")
            {
                index = 2;
            }
            else if (skillName == "高级眩晕一击")
            {
                index = 5;
            }
            else if (skillName == "淬毒术")
            {
                index = 4;
            }
            // Builds the path from the index, so index 4 gives "Sound/sound_hit_4".
            AudioClip music = (AudioClip)Resources.Load("Sound/sound_hit_" + index, typeof(AudioClip));

            audioSource.clip = music;

            audioSource.volume = 0.6f;

            audioSource.Play();
        }
        
    }

    public static void playSound(string soundName)
    {
        if (GameDataManager.GetSoundStatus() == 0)
        {
            // soundName is a path under Resources/Sound; a name with no matching clip makes
            // Resources.Load return null, so the source gets no clip and nothing plays.
            AudioClip music = (AudioClip)Resources.Load("Sound/" + soundName, typeof(AudioClip));

            audioSource.clip = music;

            audioSource.volume = 1f;

            audioSource.Play();
        }
    }

}
