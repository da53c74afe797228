// Part of the stand-in for the NGUI widget kit: shows the sprites of an atlas whose names start with a prefix, one after another.
using System.Collections.Generic;
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
    [SerializeField] protected int mFPS = 30;
    [SerializeField] protected string mPrefix = "";
    [SerializeField] protected bool mLoop = true;

    bool mActive = true;
    float mDelta;
    int mIndex;

    public int framesPerSecond
    {
        get { return mFPS; }
        set { mFPS = value; }
    }

    public string namePrefix
    {
        get { return mPrefix; }
        set { mPrefix = value ?? ""; mIndex = 0; }
    }

    public void Play()
    {
        mActive = true;
    }

    public void Pause()
    {
        mActive = false;
    }

    void Update()
    {
        UISprite sprite = NGUITools.Own<UISprite>(gameObject);
        if (!mActive || sprite == null || sprite.atlas == null || mFPS <= 0) return;
        List<string> frames = new List<string>();
        foreach (UISpriteData data in sprite.atlas.spriteList)
            if (data.name.StartsWith(mPrefix)) frames.Add(data.name);
        if (frames.Count == 0) return;
        frames.Sort(string.CompareOrdinal);
        // Advances by scaled Time.deltaTime, while NGUI's UISpriteAnimation advances by unscaled
        // real time.
        mDelta += Time.deltaTime;
        float rate = 1f / mFPS;
        while (mDelta >= rate)
        {
            mDelta -= rate;
            if (mIndex + 1 >= frames.Count && !mLoop) { mActive = false; break; }
            mIndex = (mIndex + 1) % frames.Count;
        }
        sprite.spriteName = frames[Mathf.Min(mIndex, frames.Count - 1)];
    }
}
