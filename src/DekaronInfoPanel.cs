/*
 * Resolves a scroll panel with its grid node, a close sprite and a title label under uibg, and a
 * finish sprite with its label in OnAwake. OnDestroy clears all six.
 */
using UnityEngine;
using UI;

public class DekaronInfoPanel : PanelBase
{

    [HideInInspector]
    public UIPanel GridScrollView_pn;
    [HideInInspector]
    public GameObject Grid_go;
    [HideInInspector]
    public UISprite Close_sp;
    [HideInInspector]
    public UILabel Title_txt;
    [HideInInspector]
    public UISprite FinishBtn_sp;
    [HideInInspector]
    public UILabel FinishInfo_txt;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        GridScrollView_pn = mTransform.Find("GridScrollView_pn").GetComponent<UIPanel>();
        // Kept as a GameObject rather than a component, so callers receive the grid node itself.
        Grid_go = mTransform.Find("GridScrollView_pn/Grid_go").gameObject;
        // Close_sp and Title_txt are reached through uibg, which has no field of its own. Moving
        // either node out of uibg breaks its lookup.
        Close_sp = mTransform.Find("uibg/Close_sp").GetComponent<UISprite>();
        Title_txt = mTransform.Find("uibg/Title_txt").GetComponent<UILabel>();
        FinishBtn_sp = mTransform.Find("FinishBtn_sp").GetComponent<UISprite>();
        FinishInfo_txt = mTransform.Find("FinishBtn_sp/FinishInfo_txt").GetComponent<UILabel>();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        GridScrollView_pn = null;
        Grid_go = null;
        Close_sp = null;
        Title_txt = null;
        FinishBtn_sp = null;
        FinishInfo_txt = null;
    }
}
