/*
 * Shows a shared two-button confirm dialog whose content the caller writes into
 * commonData.checkInDialogUnit before opening it, as DayCheckInItem does. OnOpen copies the two
 * tip texts and positions and labels OK and Cancel by buttonState. It also shows the first prop
 * item as an icon if there is one. OK runs the optional btnClick callback and then closes; Cancel
 * and Close only close. OnClose resets the unit so the next caller starts from that reset state.
 */
using UnityEngine;
using UI;

public class CheckInGiftDialogFaceMdt : MediatorBase<CheckInGiftDialogUIPanel>
{

    #region Unity原生接口
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.OpenCheckInGiDiaLogFace);
        }
    }
    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.commonData;
        icon01 = new InstanceIconItem(view.Icon_go, IconType.Icon_goods);
        UIEventListener.Get(view.OKBtn_sp.gameObject).onClick = OnClick_Ok;
        UIEventListener.Get(view.CancelBtn_sp.gameObject).onClick = OnClick_Close;
        UIEventListener.Get(view.CloseBtn_sp.gameObject).onClick = OnClick_Close;
    }
    public override void OnOpen()
    {
        view.Label_yuanbao_txt.text = data.checkInDialogUnit.downTipsStr;
        view.Label_centerTips_txt.text = data.checkInDialogUnit.centerTipsStr;
        // Default puts OK on the right slot with parms[1] and Cancel on the left with parms[0];
        // Reverse mirrors both. parms must hold at least two strings.
        switch (data.checkInDialogUnit.buttonState)
        {
            case buttonState.Default:
                {
                    view.OKBtn_sp.transform.localPosition = new Vector3(twoBtns[1], 0, 0);
                    view.OKLabel_txt.text = data.checkInDialogUnit.parms[1];
                    view.CancelBtn_sp.transform.localPosition = new Vector3(twoBtns[0], 0, 0);
                    view.CancelLabel_txt.text = data.checkInDialogUnit.parms[0];
                }
                break;
            case buttonState.Reverse:
                {
                    view.OKBtn_sp.transform.localPosition = new Vector3(twoBtns[0], 0, 0);
                    view.OKLabel_txt.text = data.checkInDialogUnit.parms[0];
                    view.CancelBtn_sp.transform.localPosition = new Vector3(twoBtns[1], 0, 0);
                    view.CancelLabel_txt.text = data.checkInDialogUnit.parms[1];
                }
                break;

        }
        // Only propItems[0] is displayed; further entries are ignored.
        if (data.checkInDialogUnit.propItems.Count > 0)
        {
            view.Icon_go.SetActive(true);
            icon01.SetIconType(() =>
            {
                icon01.GoodsIcon.Initialize(data.checkInDialogUnit.propItems[0].id);
                icon01.GoodsIcon.SetGoodNum(data.checkInDialogUnit.propItems[0].num);
                icon01.GoodsIcon.SetTipsFace(true);
            });
        }
        else
        {
            view.Icon_go.SetActive(false);
        }
    }
    #endregion
    private void OnClick_Ok(GameObject obj)
    {
        // btnClick is optional, so a dialog with no callback still closes on OK.
        if (data.checkInDialogUnit.btnClick != null)
        {
            data.checkInDialogUnit.btnClick();
        }
        ALDAREX.FaceCenter.CloseCheckInGiftDialogFace();
    }
    private void OnClick_Close(GameObject obj)
    {
        ALDAREX.FaceCenter.CloseCheckInGiftDialogFace();
    }
    public override void OnClose()
    {
        // Runs on every way of closing, including after OK. Callers add to propItems before
        // opening, so they depend on this reset.
        data.checkInDialogUnit.Reset();
    }
    public override void OnDestroy()
    {
        icon01.Clear();
        icon01 = null;
    }

    #region 参数定义

    /// <summary>
    /// X positions of the left slot and the right slot. Index 0 is the left slot and index 1 the
    /// right one, and buttonState decides which button takes which.
    /// </summary>
    float[] twoBtns = { -194f, 127f };
    CommonData data;
    public InstanceIconItem icon01;
    #endregion
}
