/*
 * Plays one-shot sound effects on this object's AudioSource, picking the clip by SoundType from
 * inspector clips that Awake maps once. One instance is kept in Instance so other code can call
 * Play. In Start it subscribes to the static HealthKeeper events, so damage and healing on either
 * colour's health play their sounds.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Datas.Datas;

/// <summary>
/// SoundManager
/// </summary>
public class SoundManager : MonoBehaviour
{
    /// <summary>
    /// FailAudioClip
    /// </summary>
    public AudioClip FailAudioClip;

    /// <summary>
    /// ClearAudioClip
    /// </summary>
    public AudioClip ClearAudioClip;

    /// <summary>
    /// OKAudioClip
    /// </summary>
    public AudioClip OKAudioClip;

    /// <summary>
    /// CancelAudioClip
    /// </summary>
    public AudioClip CancelAudioClip;

    /// <summary>
    /// DamageAudioClip
    /// </summary>
    public AudioClip DamageAudioClip;

    /// <summary>
    /// HealAudioClip
    /// </summary>
    public AudioClip HealAudioClip;

    /// <summary>
    /// DefeatBlueMonsterAudioClip
    /// </summary>
    public AudioClip DefeatBlueMonsterAudioClip;

    /// <summary>
    /// DefeatRedMonsterAudioClip
    /// </summary>
    public AudioClip DefeatRedMonsterAudioClip;

    /// <summary>
    /// ChangeColorAudioClip
    /// </summary>
    public AudioClip ChangeColorAudioClip;

    /// <summary>
    /// CountdownAudioClip
    /// </summary>
    public AudioClip CountdownAudioClip;

    /// <summary>
    /// AcquireTrophyAudioClip
    /// </summary>
    public AudioClip AcquireTrophyAudioClip;

    /// <summary>
    /// AudioClips
    /// </summary>
    private Dictionary<SoundType, AudioClip> audioClips;

    /// <summary>
    /// Instance
    /// </summary>
    public static SoundManager Instance { get; private set; }

    /// <summary>
    /// Awake
    /// </summary>
    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }

        // AudioClips
        CreateAudioClips();
    }

    /// <summary>
    /// CreateAudioClips
    /// </summary>
    void CreateAudioClips()
    {
        // Clips are read from the inspector fields when Awake runs, so reassigning a field later
        // does not change what Play uses. A SoundType missing from this map makes Play throw
        // KeyNotFoundException.
        audioClips = new Dictionary<SoundType, AudioClip>()
        {
            { SoundType.Fail, FailAudioClip },
            { SoundType.Clear, ClearAudioClip },
            { SoundType.OK, OKAudioClip },
            { SoundType.Cancel, CancelAudioClip },
            { SoundType.Damage, DamageAudioClip },
            { SoundType.Heal, HealAudioClip },
            { SoundType.DefeatBlueMonster, DefeatBlueMonsterAudioClip },
            { SoundType.DefeatRedMonster, DefeatRedMonsterAudioClip },
            { SoundType.ChangeColor, ChangeColorAudioClip },
            { SoundType.Countdown, CountdownAudioClip },
            { SoundType.AcquireTrophy, AcquireTrophyAudioClip },
        };
    }

    /// <summary>
    /// Start
    /// </summary>
    void Start()
    {
        // The HealthKeeper events are static and shared by both colours. Damage and Heal fire them
        // even when clamping leaves health unchanged, so these sounds play on every such call made
        // in the Game state.
        HealthKeeper.Damaged += () => Play(SoundType.Damage);
        HealthKeeper.Healed += () => Play(SoundType.Heal);
    }

    /// <summary>
    /// Play
    /// </summary>
    /// <param name="soundType">SoundType</param>
    public void Play(SoundType soundType)
    {
        // PlayOneShot layers each effect over whatever is already playing instead of replacing the
        // source's clip, so rapid hits do not cut each other off.
        this.audio.PlayOneShot(audioClips[soundType]);
    }
}
