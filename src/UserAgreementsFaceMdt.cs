using UnityEngine;
using UI;

/// <summary>
/// Shows the user agreement (type 1) or the privacy policy (type 2) of the agreement config row
/// tempid, with the company name put into the text, until the close button is pressed.
/// </summary>
public class UserAgreementsFaceMdt : MediatorBase<UserAgreementsUIPanel>
{
    private int type;
    private int tempid;
    private string companyName;

    public override PanelVO uiData => PanelData.GetPanelVO(PanelID.UserAgreementsFace);

    public override void SetData(params object[] datas)
    {
        type = (int)datas[0];
        tempid = (int)datas[1];
        companyName = (string)datas[2];
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.close_sp.gameObject).onClick = OnClickClose;
    }

    public override void OnOpen()
    {
        JSCUserAgreementPrivacyPolicyCfg cfg;
        CfgMgr.Instance.GetUserAgreementPrivacyPolicyCfgDic().TryGetValue(tempid, out cfg);
        view.UserAgr_txt.text = type == 1 ? "用户协议" : "隐私政策";
        view.Info_txt.text = cfg == null ? "" : EString.EFormat(type == 1 ? cfg.ua : cfg.pp, companyName);
        view.Info_pn.GetComponent<UIScrollView>().ResetPosition();
    }

    public override void OnClose()
    {
    }

    private void OnClickClose(GameObject go)
    {
        ALDAREX.FaceCenter.CloseUserAgreementsFace();
    }
}
