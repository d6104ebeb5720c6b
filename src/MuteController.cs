/*
 * Mutes this object's AudioSource whenever the system sound state is anything other than 1. The
 * setting is applied once at Start and again on every audio-state change event.
 */
using UnityEngine;

/// <summary>
/// MuteController
/// </summary>
public class MuteController : MonoBehaviour
{
    /// <summary>
    /// Start
    /// </summary>
    void Start()
    {
        SystemDataManager.ChangedAudioState += OnChangedAudioState;
        OnChangedAudioState();
    }

    /// <summary>
    /// OnDestroy
    /// </summary>
    void OnDestroy()
    {
        SystemDataManager.ChangedAudioState -= OnChangedAudioState;
    }

    /// <summary>
    /// OnChangedAudioState
    /// </summary>
    void OnChangedAudioState()
    {
        this.audio.mute = SystemDataManager.SoundState != 1;
    }
}
