/*
 * Caches four named children under mTransform in OnAwake and nulls them in OnDestroy: two as
 * UIButton, two as UILabel.
 */
using UnityEngine;

public class GmUIPanel : UI.PanelBase
{
    [HideInInspector]
    public UIButton ok_btn;

    [HideInInspector]
    public UILabel input_txt;

    [HideInInspector]
    public UILabel info_txt;

    [HideInInspector]
    public UIButton close_btn;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        this.ok_btn = mTransform.Find("ok_btn").GetComponent<UIButton>();
        // input_txt is bound as a UILabel, not as an input component, so this field exposes only
        // the label on that child.
        this.input_txt = mTransform.Find("input_txt").GetComponent<UILabel>();
        this.info_txt = mTransform.Find("info_txt").GetComponent<UILabel>();
        this.close_btn = mTransform.Find("close_btn").GetComponent<UIButton>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ok_btn = null;
        input_txt = null;
        info_txt = null;
        close_btn = null;
    }
}
