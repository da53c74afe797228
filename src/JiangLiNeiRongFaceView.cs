/*
 * Wraps the three reward icon nodes of its base panel as goods icons in OnAwake, and in OnDestroy
 * clears each one before dropping the references.
 */
using UnityEngine;
using UI;

public class JiangLiNeiRongFaceView : JiangLiNeiRongUIPanel
{
    public InstanceIconItem InsIcon_1;
    public InstanceIconItem InsIcon_2;
    public InstanceIconItem InsIcon_3;
    public UISprite[] XE_baoXiangList;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        InsIcon_1 = new InstanceIconItem(InsIcon_1_inicon, IconType.Icon_goods);
        InsIcon_2 = new InstanceIconItem(InsIcon_2_inicon, IconType.Icon_goods);
        InsIcon_3 = new InstanceIconItem(InsIcon_3_inicon, IconType.Icon_goods);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        InsIcon_1.Clear();
        InsIcon_2.Clear();
        InsIcon_3.Clear();
        InsIcon_1 = null;
        InsIcon_2 = null;
        InsIcon_3 = null;

        XE_baoXiangList = null;
    }
}
