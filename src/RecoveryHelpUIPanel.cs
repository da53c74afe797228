/*
 * Binds a title label, an info label and a back button found directly under the root of the
 * panel's view in OnAwake, and clears all three in OnDestroy.
 */
using UnityEngine;
using UI;

public class RecoveryHelpUIPanel : PanelBase
{
    [HideInInspector] public UILabel Title_txt;
    [HideInInspector] public UILabel info_txt;
    [HideInInspector] public UIButton Button_Back_btn;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Title_txt = mTransform.Find("Title_txt").GetComponent<UILabel>();
        info_txt = mTransform.Find("info_txt").GetComponent<UILabel>();
        Button_Back_btn = mTransform.Find("Button_Back_btn").GetComponent<UIButton>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Title_txt = null;
        info_txt = null;
        Button_Back_btn = null;
    }
}
