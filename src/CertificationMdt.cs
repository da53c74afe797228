/*
 * Runs a real-name verification dialog: the user enters a name and an ID number, and
 * OnClickCertification checks both locally before sending them with userId through JSSDKMgr. The
 * result comes back as a CERTIFICATION_SUCCESS or CERTIFICATION_FAILURE event, and the panel
 * listens for these only between OnOpen and OnClose. OnInit must run first so the inputs and
 * buttons are bound.
 */
using CEvent;
using SDKData;
using UI;
using UnityEngine;
using ZMG;

public class CertificationMdt : MediatorBase<CertificationUIPanel>
{
    private UIInput pwInput;

    private UIInput userInput;

    /// <summary>
    /// Sent unchanged with the request, so set it with SetData before the OK button is pressed.
    /// </summary>
    public string userId;

    private CertificationData data;

    public override PanelVO uiData => PanelData.GetPanelVO(PanelID.OpneCertificationFace);

    public void SetData(string userId)
    {
        this.userId = userId;
    }

    public override void OnInit()
    {
        userInput = view.userName_txt.GetComponent<UIInput>();
        pwInput = view.password_txt.GetComponent<UIInput>();
        UIEventListener.Get(view.OKBtn_sp.gameObject).onClick = OnClickCertification;
        UIEventListener.Get(view.CloseBtn_sp.gameObject).onClick = OnClickClose;
    }

    public override void OnOpen()
    {
        view.userName_txt.text = "请填写真实姓名*";
        view.password_txt.text =  "请填写真实有效的证件号码*";
        view.Panel_centerTips_pn.gameObject.GetComponent<UIScrollView>().ResetPosition();
        ZEventCenter.AddEventListener("CERTIFICATION_SUCCESS", EventSuccess);
        ZEventCenter.AddEventListener("CERTIFICATION_FAILURE", EventFailure);
    }

    private void EventSuccess(ZEvent e)
    {
        // The event argument is read as a JSON string. If the parse yields null, it is logged and
        // ignored, and the panel stays open.
        data = JSON.parse<CertificationData>(e.arg.ToString());
        if (data == null)
        {
            EDebug.LogError("CMD：6019 返回消息错误！！！");
            return;
        }
        if (data.code != 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.LOT_ITEM, 0, "实名认证失败,请重新输入信息");
            return;
        }
        // A code of 0 only means the call went through. authSuccess must also be 1 for the login
        // data to be marked as authenticated.
        if (data.data.authSuccess == 1)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.LOT_ITEM, 0, "实名认证成功");
            ALDAREX.GameDataMgr.loginData.isAuth = 1u;
            ALDAREX.GameDataMgr.loginData.isTourists = 0u;
            ALDAREX.GameDataMgr.loginData.isTime = 0u;
            ALDAREX.FaceCenter.CloseCertificationFace();
        }
        else
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.LOT_ITEM, 0, "实名认证失败");
        }
    }

    private void EventFailure(ZEvent e)
    {
        FloatTextMgr.FloatText(FLOAT_TEXT_ID.LOT_ITEM, 0, "实名认证失败，连接HTTP异常");
        // A transport error closes the panel, unlike a rejected check above, which keeps it open
        // for another try.
        ALDAREX.FaceCenter.CloseCertificationFace();
    }

    private bool CheckInfoIdCard(bool isIdCard = false)
    {
        if (isIdCard)
        {
            isIdCard = view.password_txt.text.Length >= 15 && view.password_txt.text.Length <= 18;
            // Accepts 15 digits, 18 digits, or 17 digits followed by a digit or X/x. For example,
            // 12345678901234567X passes and a 16-digit value fails.
            isIdCard = isIdCard && Util.RegexIsMatch("^(\\d{15}$|^\\d{18}$|^\\d{17}(\\d|X|x))$", pwInput.value);
            if (!isIdCard)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.LOT_ITEM, 0, "身份证格式错误");
                return false;
            }
        }
        else
        {
            isIdCard = Util.RegexIsMatch("0-9xX", pwInput.value);
            for (int i = 0; i < view.userName_txt.text.Length; i++)
            {
                if (!Util.RegexIsMatch("[\\u4e00-\\u9fbb]", userInput.value))
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.LOT_ITEM, 0, "姓名格式错误");
                    return false;
                }
            }
        }
        return true;
    }

    private void OnClickCertification(GameObject go)
    {
        if (userInput.value.Length <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.LOT_ITEM, 0, "请输入姓名");
        }
        else if (pwInput.value.Length <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.LOT_ITEM, 0, "请输入身份证号");
        }
        else if (CheckInfoIdCard(isIdCard: true) && CheckInfoIdCard())
        {
            ALDAREX.JSSDKMgr.ReqCerCertification(userId, userInput.value, pwInput.value);
        }
    }

    private void OnClickClose(GameObject go)
    {
        ALDAREX.FaceCenter.CloseCertificationFace();
    }

    public override void OnClose()
    {
        // Clearing both inputs keeps the next open from carrying over the previous entries.
        pwInput.value = null;
        userInput.value = null;
        // These removals must match the registrations in OnOpen, or each reopen would add another
        // handler.
        ZEventCenter.RemoveEventListener("CERTIFICATION_SUCCESS", EventSuccess);
        ZEventCenter.RemoveEventListener("CERTIFICATION_FAILURE", EventFailure);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}
