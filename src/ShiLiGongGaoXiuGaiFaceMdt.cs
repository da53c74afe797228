/*
 * Runs one text-edit panel with two uses, chosen by type: 1 edits the union announcement and 2
 * edits the QQ group. OnOpen sets the title and pre-fills the input from stored union data, and
 * submit sends the request that matches type. The type field is read in OnOpen, so it has to be
 * set before the panel opens.
 */
using UnityEngine;
using UI;
using CEvent;

public class ShiLiGongGaoXiuGaiFaceMdt : MediatorBase<ShiLiGongGaoXiuGaiFaceView>
{
    /// <summary>
    /// 1公会公告
    /// 2qq群修改
    /// </summary>
    public int type = 1;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ShiLiGongGaoXiuGaiFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 1;
        }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Btn_guanBi_sp.gameObject).onClick = closeClick;
        UIEventListener.Get(view.Btn_xiuGai_sp.gameObject).onClick = xiuGaiClick;
    }

    void closeClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseShiLiGongGaoXiuGai();
    }

    /// <summary>
    /// Filled only by change when the input's onChange fires, and reset to empty on every open.
    /// </summary>
    string gongGao = "";

    void xiuGaiClick(GameObject go)
    {
        // An empty value means the input has not been edited since opening, or was cleared. Submit
        // is then refused with message 60013, even if the pre-filled text is not empty.
        if (gongGao == "")
        {
            ZMG.FloatTextMgr.FloatText(ZMG.FLOAT_TEXT_ID.KMGChongBang, 0, JSUtil.FormatUIString(60013));
            return;
        }
        // Any type other than 1 or 2 sends nothing.
        switch (type)
        {
            case 1:
                MsgShiLi.Instance.ReqXiuGaiGongGao(gongGao);
                break;
            case 2:
                MsgShiLi.Instance.ReqQqQunXiuGai(gongGao);
                break;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    
    public override void OnClose()
    {
    }
    
    public override void OnOpen()
    {
        gongGao = "";
        switch (type)
        {
            case 1:
                view.biaoTi_txt.text = JSUtil.FormatUIString(60168);
                view.ziShuXianZhi_txt.gameObject.SetActive(true);
                view.shuRuKuang_ip.label.text = ALDAREX.GameDataMgr.shiLiData.announcement;
                break;
            case 2:
                view.biaoTi_txt.text = JSUtil.FormatUIString(60244);
                view.ziShuXianZhi_txt.gameObject.SetActive(false);
                view.shuRuKuang_ip.label.text = ALDAREX.GameDataMgr.shiLiData.qqQun;
                break;
        }
        // From here on, each edit copies the label text into gongGao through change.
        EventDelegate.Add(view.shuRuKuang_ip.onChange, change);
    }

    void change()
    {
        gongGao = view.shuRuKuang_ip.label.text;
    }
}
