/*
 * Binds a close sprite and four text labels to public fields in OnAwake and clears them again in
 * OnDestroy after the base teardown.
 */
using UnityEngine;

public class EquipGemMasterUIPanel : UI.PanelBase
{
    [HideInInspector]
    public UISprite Close_sp;

    [HideInInspector]
    public UILabel Info_txt;

    [HideInInspector]
    public UILabel InfoAtt_txt;

    [HideInInspector]
    public UILabel CurInfoLv_txt;

    [HideInInspector]
    public UILabel CurInfoAtt_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Each name is a single path segment, so these five nodes must sit directly under the
        // panel's transform, or Find returns null and the chained GetComponent throws.
        Close_sp = mTransform.Find("Close_sp").GetComponent<UISprite>();
        Info_txt = mTransform.Find("Info_txt").GetComponent<UILabel>();
        InfoAtt_txt = mTransform.Find("InfoAtt_txt").GetComponent<UILabel>();
        CurInfoLv_txt = mTransform.Find("CurInfoLv_txt").GetComponent<UILabel>();
        CurInfoAtt_txt = mTransform.Find("CurInfoAtt_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Close_sp = null;
        Info_txt = null;
        InfoAtt_txt = null;
        CurInfoLv_txt = null;
        CurInfoAtt_txt = null;

    }

}
