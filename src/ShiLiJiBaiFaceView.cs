/*
 * Extends the panel with an ordered list of its eight box item transforms, a position tween and
 * the box UIPanel, all gathered in OnAwake and released in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShiLiJiBaiFaceView : ShiLiJiBaiUIPanel
{
    public TweenPosition twPos;
    public UIPanel BaoXiangPanel;

    /// <summary>
    /// Index 0 holds BaoXiangItem1 up to index 7 for BaoXiangItem8; OnDestroy clears it, so a later
    /// OnAwake does not append onto the old entries.
    /// </summary>
    public List<UnityEngine.Transform> tb = new List<Transform>();

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        tb.Add(BaoXiangItem1_go.transform);
        tb.Add(BaoXiangItem2_go.transform);
        tb.Add(BaoXiangItem3_go.transform);
        tb.Add(BaoXiangItem4_go.transform);
        tb.Add(BaoXiangItem5_go.transform);
        tb.Add(BaoXiangItem6_go.transform);
        tb.Add(BaoXiangItem7_go.transform);
        tb.Add(BaoXiangItem8_go.transform);
        twPos = mTransform.Find("baoXiang/BaoXiangPanel/Obj_reward_box").GetComponent<TweenPosition>();
        BaoXiangPanel = mTransform.Find("baoXiang/BaoXiangPanel").GetComponent<UIPanel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        twPos = null;
        BaoXiangPanel = null;
        tb.Clear();
    }
}
