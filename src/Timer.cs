/*
 * Counts time upward from zero while active, using Time.deltaTime, so Update must be called every
 * frame. When ElapsedTime reaches SetTime, the timer stops and clamps ElapsedTime to SetTime, so
 * Amount ends at 1 and IsElapsed stays true until Reset.
 */
using UnityEngine;


public class Timer
{
    public float SetTime { get; set; }
    public float ElapsedTime { get; set; }
    public float RemainTime { get { return SetTime - ElapsedTime; } set { ElapsedTime = SetTime - value; } }
    public bool IsElapsed { get { return SetTime <= ElapsedTime; } }
    public float Amount { get { return Mathf.Clamp01(ElapsedTime / SetTime); } }

    private bool active = false;

    public void Update()
    {
        if (!active)
        {
            // 非アクティブ.
            return;
        }

        ElapsedTime += Time.deltaTime;

        if (ElapsedTime < SetTime)
        {
            // 経過時間がまだ.
            return;
        }

        // 終了.
        active = false;
        // Clamps any overshoot from the last frame, so RemainTime never goes below zero.
        ElapsedTime = SetTime;
    }

    public void Start()
    {
        active = true;
    }


    public void Stop()
    {
        active = false;
    }

    public void Reset()
    {
        active = false;
        ElapsedTime = 0;
    }
}
