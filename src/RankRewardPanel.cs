/*
 * Binds six named descendants of the panel's view to typed public fields when the panel wakes and
 * clears them when it is destroyed, so other code reaches these widgets through the fields rather
 * than by searching the hierarchy.
 */
using UnityEngine;
using UI;

public class RankRewardPanel : PanelBase
{
    [HideInInspector] public GameObject RankReward_go;
    [HideInInspector] public GameObject ui_zuigaopaimingjiangli_texiao_go;
    [HideInInspector] public GameObject ui_paimingjiangli_texiao_go;
    [HideInInspector] public UIWidget Icon_sw_inicon;
    [HideInInspector] public UISprite BackBtn_sp;
    [HideInInspector] public UIWidget Icon_golb_inicon;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Each path is relative to mTransform; if a node is renamed or moved, Find returns null
        // and the chained .gameObject or GetComponent call throws.
        RankReward_go = mTransform.Find("RankReward_go").gameObject;
        ui_zuigaopaimingjiangli_texiao_go = mTransform.Find("RankReward_go/win/UIEffect/ui_zuigaopaimingjiangli_texiao_go").gameObject;
        ui_paimingjiangli_texiao_go = mTransform.Find("RankReward_go/win/UIEffect/ui_paimingjiangli_texiao_go").gameObject;
        Icon_sw_inicon = mTransform.Find("RankReward_go/Icon_sw_inicon").GetComponent<UIWidget>();
        BackBtn_sp = mTransform.Find("RankReward_go/BackBtn_sp").GetComponent<UISprite>();
        Icon_golb_inicon = mTransform.Find("RankReward_go/Icon_golb_inicon").GetComponent<UIWidget>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        RankReward_go = null;
        ui_zuigaopaimingjiangli_texiao_go = null;
        ui_paimingjiangli_texiao_go = null;
        Icon_sw_inicon = null;
        BackBtn_sp = null;
        Icon_golb_inicon = null;
    }
}
