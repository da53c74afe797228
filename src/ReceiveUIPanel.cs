/*
 * Looks up nine child objects of the view by fixed hierarchy paths during awake, stores them in
 * public fields for other code to drive, and nulls every field on destroy.
 */
using UnityEngine;
using UI;

public class ReceiveUIPanel : PanelBase
{
    [HideInInspector] public UISprite Receive_sp;
    [HideInInspector] public UILabel ReceiveNum_txt;
    [HideInInspector] public UILabel ReceiveName_txt;
    [HideInInspector] public UILabel ReceiveVIP_txt;
    [HideInInspector] public GameObject ManIcon_go;
    [HideInInspector] public UISprite Mask_sp;
    [HideInInspector] public UISprite Button_again_sp;
    [HideInInspector] public UILabel Again_txt;
    [HideInInspector] public GameObject UI_jiemianhongbao_go;
    public override void OnAwake(GameObject viewGO)
    {
        // The base call runs before the lookups, and every lookup below reads the inherited
        // mTransform.
        base.OnAwake(viewGO);
        Receive_sp = mTransform.Find("Receive_sp").GetComponent<UISprite>();
        // Five of the lookups go through Receive_sp, so those nodes must stay under Receive_sp in
        // the view hierarchy for their paths to resolve.
        ReceiveNum_txt = mTransform.Find("Receive_sp/ReceiveNum_txt").GetComponent<UILabel>();
        ReceiveName_txt = mTransform.Find("Receive_sp/ReceiveName_txt").GetComponent<UILabel>();
        ReceiveVIP_txt = mTransform.Find("Receive_sp/ReceiveVIP_txt").GetComponent<UILabel>();
        ManIcon_go = mTransform.Find("Receive_sp/ManIcon_go").gameObject;
        Mask_sp = mTransform.Find("Receive_sp/Mask_sp").GetComponent<UISprite>();
        Button_again_sp = mTransform.Find("Button_again_sp").GetComponent<UISprite>();
        Again_txt = mTransform.Find("Button_again_sp/Again_txt").GetComponent<UILabel>();
        UI_jiemianhongbao_go = mTransform.Find("UI_jiemianhongbao_go").gameObject;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Clearing the fields drops the references to the destroyed objects; any code that reads
        // them after this point gets null.
        Receive_sp = null;
        ReceiveNum_txt = null;
        ReceiveName_txt = null;
        ReceiveVIP_txt = null;
        ManIcon_go = null;
        Mask_sp = null;
        Button_again_sp = null;
        Again_txt = null;
        UI_jiemianhongbao_go = null;
    }
}
