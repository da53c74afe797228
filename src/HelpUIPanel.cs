/*
 * Binds a title label, a close button and a panel holding a description label to fields, resolved
 * by path in OnAwake and cleared in OnDestroy. Label_des_txt is looked up inside neiRong_pn, so it
 * must stay a child of that panel.
 */
using UnityEngine;

public class HelpUIPanel : UI.PanelBase
{
    [HideInInspector]
    public UILabel Label_tile_txt;

    [HideInInspector]
    public GameObject Button_close_go;

    [HideInInspector]
    public UIPanel neiRong_pn;

    [HideInInspector]
    public UILabel Label_des_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Label_tile_txt = mTransform.Find("Label_tile_txt").GetComponent<UILabel>();
        Button_close_go = mTransform.Find("Button_close_go").gameObject;
        neiRong_pn = mTransform.Find("neiRong_pn").GetComponent<UIPanel>();
        Label_des_txt = mTransform.Find("neiRong_pn/Label_des_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Label_tile_txt = null;
        Button_close_go = null;
        neiRong_pn = null;
        Label_des_txt = null;
    }

}
