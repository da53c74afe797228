/*
 * Popup for acting on one member. The caller sets uid and positionId before opening, and OnOpen
 * passes them to setPanel, which stores the target id and chooses between the bianZhi and shengZhi
 * buttons. Each action sends a MsgShiLi request with chengYuanId, then closes this popup and the
 * ShiLiGuanLiCaoZuo face. The kick and transfer actions ask for confirmation in a dialog first.
 */
using System;
using UI;
using UnityEngine;

public class ShiLiQuanXianSheZhiFaceMdt : MediatorBase<ShiLiQuanXianSheZhiFaceView>
{
    /// <summary>
    /// Public inputs written by the opener. OnOpen reads them, so they must be set before the panel
    /// opens.
    /// </summary>
    public uint uid;
    public uint positionId;
    private string chengYuanName = "";
    private uint chengYuanId;
    private uint position = 1;
    private uint lv = 1;

    /// <summary>
    /// Sends the bianZhi request for the stored member, then closes both faces.
    /// </summary>
    private void bianZhiClick(GameObject go)
    {
        MsgShiLi.Instance.ReqBianWeiHuiYuan(this.chengYuanId);
        ALDAREX.FaceCenter.CloseShiLiQuanXianSheZhi();
        ALDAREX.FaceCenter.CloseShiLiGuanLiCaoZuo();
    }

    private void closeClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseShiLiQuanXianSheZhi();
    }

    public override void OnDestroy()
    {
    }

    public override void OnInit()
    {
        UIEventListener.Get(base.view.Btn_guanBi_sp.gameObject).onClick = new Action<GameObject>(this.closeClick);
        UIEventListener.Get(base.view.Btn_bianZhi_sp.gameObject).onClick = new Action<GameObject>(this.bianZhiClick);
        UIEventListener.Get(base.view.Btn_zhuanRang_sp.gameObject).onClick = new Action<GameObject>(this.zhuanRangClick);
        UIEventListener.Get(base.view.Btn_shengZhi_sp.gameObject).onClick = new Action<GameObject>(this.shengZhiClick);
        UIEventListener.Get(base.view.Btn_tiChuGongHui_sp.gameObject).onClick = new Action<GameObject>(this.tiChuGongHuiClick);
    }

    public override void OnClose()
    {
    }

    public override void OnOpen()
    {
        this.setPanel(this.uid, this.positionId);
    }

    /// <summary>
    /// Type 2 shows bianZhi and hides shengZhi, and type 3 does the reverse. Type 1 and any other
    /// value leave both buttons as they already are.
    /// </summary>
    public void setPanel(uint id, uint type)
    {
        this.chengYuanId = id;
        this.position = type;
        switch (this.position)
        {
            case 1:
                break;

            case 2:
                base.view.Btn_bianZhi_sp.gameObject.SetActive(true);
                base.view.Btn_shengZhi_sp.gameObject.SetActive(false);
                return;

            case 3:
                base.view.Btn_bianZhi_sp.gameObject.SetActive(false);
                base.view.Btn_shengZhi_sp.gameObject.SetActive(true);
                break;

            default:
                return;
        }
    }

    /// <summary>
    /// Sends the promote request for the stored member, then closes both faces.
    /// </summary>
    private void shengZhiClick(GameObject go)
    {
        MsgShiLi.Instance.ReqTiShengZhangLao(this.chengYuanId);
        ALDAREX.FaceCenter.CloseShiLiQuanXianSheZhi();
        ALDAREX.FaceCenter.CloseShiLiGuanLiCaoZuo();
    }

    private void tiChuGongHuiClick(GameObject go)
    {
        // The request and the closes run only in the confirm callback. Cancel just dismisses the
        // dialog.
        ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(60049, new object[0]), DialogType.Cancel_Sure, new Action[] { delegate {
            MsgShiLi.Instance.ReqtiChuGongHui(this.chengYuanId);
            ALDAREX.FaceCenter.CloseShiLiQuanXianSheZhi();
            ALDAREX.FaceCenter.CloseShiLiGuanLiCaoZuo();
        } }, null, false, true, 0, 0, false);
    }

    private void zhuanRangClick(GameObject go)
    {
        // Uses the same confirm pattern as the kick action, with text 60050 and
        // ReqZhuanRangHuiZhang.
        ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(60050, new object[0]), DialogType.Cancel_Sure, new Action[] { delegate {
            MsgShiLi.Instance.ReqZhuanRangHuiZhang(this.chengYuanId);
            ALDAREX.FaceCenter.CloseShiLiQuanXianSheZhi();
            ALDAREX.FaceCenter.CloseShiLiGuanLiCaoZuo();
        } }, null, false, true, 0, 0, false);
    }

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ShiLiQuanXianCaoZuoFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 1;
        }
    }
}
