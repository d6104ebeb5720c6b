/*
 * Plays background music on this object's AudioSource, picking the clip by MusicType from the two
 * inspector clips. One instance is kept in Instance. Play switches clips only when the requested
 * type differs from the current one. Stop and Play(None) silence the source and record None, so a
 * later Play of any track starts it again.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// MusicManager
/// </summary>
public class MusicManager : MonoBehaviour
{
    /// <summary>
    /// MenuAudioClip
    /// </summary>
    public AudioClip MenuAudioClip;

    /// <summary>
    /// GameAudioClip
    /// </summary>
    public AudioClip GameAudioClip;

    /// <summary>
    /// AudioClips
    /// </summary>
    private Dictionary<MusicType, AudioClip> audioClips;

    /// <summary>
    /// CurrentMusicType
    /// </summary>
    private MusicType currentMusicType;

    /// <summary>
    /// Instance
    /// </summary>
    public static MusicManager Instance { get; private set; }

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
        audioClips = new Dictionary<MusicType, AudioClip>()
        {
            { MusicType.Menu, MenuAudioClip },
            { MusicType.Game, GameAudioClip },
        };
    }

    /// <summary>
    /// Play
    /// </summary>
    /// <param name="musicType">MusicType</param>
    public void Play(MusicType musicType)
    {
        // A repeated call with the current type returns here, so calling Play every frame does not
        // restart the clip.
        if (currentMusicType == musicType)
        {
            return;
        }

        currentMusicType = musicType;

        if (musicType == MusicType.None)
        {
            this.audio.Stop();
            return;
        }

        // Only Menu and Game are in the map, so any other type that is not None throws
        // KeyNotFoundException.
        this.audio.clip = audioClips[musicType];
        this.audio.Play();
    }

    /// <summary>
    /// Stop
    /// </summary>
    public void Stop()
    {
        if (currentMusicType == MusicType.None)
        {
            return;
        }

        currentMusicType = MusicType.None;

        this.audio.Stop();
    }
}
