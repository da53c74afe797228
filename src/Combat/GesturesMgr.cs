// Stand-in for the fight's touch-gesture input (part of the engine that the first commit lacks): keeps the pinch-zoom switch and the last tap.
using UnityEngine;

public class GesturesMgr
{
    public static GesturesMgr instance = new GesturesMgr();

    public bool isPinch = true;
    public Vector3 lastTap;

    public void SetPinch(bool isPinch)
    {
        this.isPinch = isPinch;
    }

    /// <summary>
    /// A tap at a screen point, as a finger would give it.
    /// </summary>
    public void OnTap(Vector3 screenPos)
    {
        lastTap = screenPos;
    }
}
