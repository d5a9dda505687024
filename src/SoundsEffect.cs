/*
 * Plays the game's sound effects and music from a fixed list of AudioSource components on one
 * GameObject, and each method drives exactly one slot of that list by index. Awake collects the
 * sources and makes slots 0 and 15 loop. It also reads the saved "Sound" preference into the
 * static enable flag and publishes the object through the static Instance, so other scripts call
 * it as SoundsEffect.Instance. Every effect method returns early while enable is false; the two
 * methods for slots 0 and 15 ignore the flag. stopAllSound halts everything except those two
 * looping slots.
 */
using UnityEngine;

public class SoundsEffect : MonoBehaviour {

    /// <summary>
    /// Assigned in Awake to whichever copy woke last; callers reach the sounds only through this
    /// reference.
    /// </summary>
    public static SoundsEffect Instance;
    /// <summary>
    /// True only when the stored "Sound" preference equals 1, so a missing key reads as 0 and turns
    /// effects off. Being public static, it is shared by every copy and can be changed from
    /// anywhere.
    /// </summary>
    public static bool enable;

    /// <summary>
    /// Slots follow the order of the AudioSource components on the GameObject. The methods below
    /// reach index 24, so at least 25 components are required.
    /// </summary>
    AudioSource[] listAudio;

    private void Awake()
    {
        listAudio = GetComponents<AudioSource>();
        listAudio[0].loop = true; //nhac nen
        listAudio[15].loop = true; //nhac menu
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            enable = true;
        }
        else
        {
            enable = false;
        }
        Instance = this;
    }

    void Start ()
    {
        if (Instance != null)
        {
            return;
        }
    }

    /// <summary>
    /// Methods that take a bool use isPlaying checks, so calling them every frame neither restarts
    /// the track nor stops a silent source. This one skips the enable check, so slot 0 plays no
    /// matter what the sound setting is.
    /// </summary>
    public void MakeNhacNenSound(bool play)
    {
        if (play)
        {
            if (!listAudio[0].isPlaying)
            {
                listAudio[0].Play();
            }
        }
        else
        {
            if (listAudio[0].isPlaying)
            {
                listAudio[0].Stop();
            }
        }
    }

    /// <summary>
    /// Without an isPlaying guard, as here and in MakeBoomSound, a second call while the clip still
    /// sounds restarts it from the beginning.
    /// </summary>
    public void MakeThaTrungVatSound()
    {
        if (!enable)
        {
            return;
        }
        listAudio[1].Play();
    }

    /// <summary>
    /// The enable check comes before the stop branch. A call with false while enable is false
    /// therefore returns without stopping a source that is already playing, and only stopAllSound,
    /// which ignores enable, silences it.
    /// </summary>
    public void MakeKeoNgoamSound(bool play)
    {
        if (!enable)
        {
            return;
        }
        if (play)
        {
            if (!listAudio[2].isPlaying)
            {
                listAudio[2].Play();
            }
        }
        else
        {
            if (listAudio[2].isPlaying)
            {
                listAudio[2].Stop();
            }
        }
    }

    public void MakeThaNgoamSound(bool play)
    {
        if (!enable)
        {
            return;
        }
        if (play)
        {
            if (!listAudio[3].isPlaying)
            {
                listAudio[3].Play();
            }
        }
        else
        {
            if (listAudio[3].isPlaying)
            {
                listAudio[3].Stop();
            }
        }

    }


    /// <summary>
    /// Guarded by isPlaying, so calls made during playback are ignored rather than restarting the
    /// clip.
    /// </summary>
    public void MakeAnTiemSound()
    {
        if (!enable)
        {
            return;
        }
        if (!listAudio[4].isPlaying)
        {
            listAudio[4].Play();
        }

    }


    /// <summary>
    /// TimeScript calls this every frame once ten seconds or fewer remain; the isPlaying guard
    /// stops that from restarting the clip each frame.
    /// </summary>
    public void MakeTimeUpSound(bool play)
    {
        if (!enable)
        {
            return;
        }
        if (play)
        {
            if (!listAudio[5].isPlaying)
            {
                listAudio[5].Play();
            }
        }
        else
        {
            if (listAudio[5].isPlaying)
            {
                listAudio[5].Stop();
            }
        }
    }

    public void MakeBoomSound()
    {
        if (!enable)
        {
            return;
        }
        listAudio[7].Play();
    }

    public void MakeOngGiaCuoiSound()
    {
        if (!enable)
        {
            return;
        }
        if (!listAudio[9].isPlaying)
        {
            listAudio[9].Play();
        }
    }
    public void MakeQuyXoayKeuSound()
    {
        if (!enable)
        {
            return;
        }
        if (!listAudio[10].isPlaying)
        {
            listAudio[10].Play();
        }
    }
    public void MakeQNCSound(bool ok)
    {
        if (!enable)
        {
            return;
        }
        if (ok)
        {
            if (!listAudio[11].isPlaying)
            {
                listAudio[11].Play();
            }
        }
        else
        {
            if (listAudio[11].isPlaying)
            {
                listAudio[11].Stop();
            }
        }
    }

    public void MakeGapTrungDaSound()
    {
        if (!enable)
        {
            return;
        }
        if (!listAudio[12].isPlaying)
        {
            listAudio[12].Play();
        }
    }

    public void MakeOngGiaChaySound(bool play)
    {
        if (!enable)
        {
            return;
        }
        if (play)
        {
            if (!listAudio[13].isPlaying)
            {
                listAudio[13].Play();
            }
        }
        else
        {
            if (listAudio[13].isPlaying)
            {
                listAudio[13].Stop();
            }
        }
    }

    public void MakeOngGiaGapTrungDaSound()
    {
        if (!enable)
        {
            return;
        }
        if (!listAudio[14].isPlaying)
        {
            listAudio[14].Play();
        }
    }


    /// <summary>
    /// Slot 15 is the second looping source set up in Awake. Like slot 0, it plays regardless of
    /// enable.
    /// </summary>
    public void MakeNhacMenuSound(bool play)
    {
        if (play)
        {
            if (!listAudio[15].isPlaying)
            {
                listAudio[15].Play();
            }
        }
        else
        {
            if (listAudio[15].isPlaying)
            {
                listAudio[15].Stop();
            }
        }
    }
    public void MakeQuyAnVangSound(bool play)
    {
        if (!enable)
        {
            return;
        }
        if (play)
        {
            if (!listAudio[16].isPlaying)
            {
                listAudio[16].Play();
            }
        }
        else
        {
            if (listAudio[16].isPlaying)
            {
                listAudio[16].Stop();
            }
        }
    }

    public void MakeWinSound(bool play)
    {
        if (!enable)
        {
            return;
        }
        if (play)
        {
            if (!listAudio[17].isPlaying)
            {
                listAudio[17].Play();
            }
        }
        else
        {
            if (listAudio[17].isPlaying)
            {
                listAudio[17].Stop();
            }
        }
    }
    public void MakeLoseSound(bool play)
    {
        if (!enable)
        {
            return;
        }
        if (play)
        {
            if (!listAudio[18].isPlaying)
            {
                listAudio[18].Play();
            }
        }
        else
        {
            if (listAudio[18].isPlaying)
            {
                listAudio[18].Stop();
            }
        }
    }
    public void MakeClickSound()
    {
        if (!enable)
        {
            return;
        }
        if (!listAudio[19].isPlaying)
        {
            listAudio[19].Play();
        }
    }
    public void MakeNangTienHienHinhSound()
    {
        if (!enable)
        {
            return;
        }
        if (!listAudio[20].isPlaying)
        {
            listAudio[20].Play();
        }
    }

    public void MakeThienThanBanQuyound(bool play)
    {
        if (!enable)
        {
            return;
        }
        if (play)
        {
            if (!listAudio[21].isPlaying)
            {
                listAudio[21].Play();
            }
        }
        else
        {
            if (listAudio[21].isPlaying)
            {
                listAudio[21].Stop();
            }
        }
    }
    public void MakeAnTromVangBiBanSound()
    {
        if (!enable)
        {
            return;
        }
        if (!listAudio[22].isPlaying)
        {
            listAudio[22].Play();
        }
    }

    public void MakeGapHuSound()
    {
        if (!enable)
        {
            return;
        }
        if (!listAudio[23].isPlaying)
        {
            listAudio[23].Play();
        }
    }

    public void MakeTargetSound()
    {
        if (!enable)
        {
            return;
        }
        if (!listAudio[24].isPlaying)
        {
            listAudio[24].Play();
        }
    }

    /// <summary>
    /// Goes over every slot but skips 0 and 15, so the two looping sources keep playing. It does
    /// not read enable, so it also stops effects that were started before sound was switched off.
    /// </summary>
    public void stopAllSound()
    {
        for (int i = 0; i < listAudio.Length; i++)
        {
            if (i == 15 || i == 0) continue;
            if (listAudio[i].isPlaying)
            {
                listAudio[i].Stop();
            }
        }
    }
}
