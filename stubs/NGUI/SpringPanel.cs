// Part of the stand-in for the NGUI widget kit: moves a clipped panel smoothly to a target position.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
    public Vector3 target = Vector3.zero;

    const float strength = 13f;

    void Update()
    {
        Vector3 before = transform.localPosition;
        Vector3 after = Vector3.Lerp(before, target, 1f - (float)System.Math.Exp(-strength * Time.deltaTime));
        bool done = (after - target).sqrMagnitude < 0.01f;
        if (done) after = target;
        transform.localPosition = after;

        UIPanel panel = NGUITools.Own<UIPanel>(gameObject);
        Vector3 moved = after - before;
        if (panel != null) panel.clipOffset = panel.clipOffset - new Vector2(moved.x, moved.y);
        if (done) enabled = false;
    }
}
