/*
 * Help popup whose text comes in through SetData and is written to its label in OnOpen, so SetData
 * must run before OnOpen. The close button closes the face.
 */
using UnityEngine;

public class XianShiBaoXiangHelpInfoFaceMdt : UI.MediatorBase<XianShiBaoXiangHelpInfoFaceView>
{
    string content = "";

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.XianShiBaoXiangHelpInfo); }
    }

    public override int needPanelNum
    {
        get { return 1; }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.CloseBtn_sp.gameObject).onClick = CloseClick;
    }

    void CloseClick(GameObject obj)
    {
        ALDAREX.FaceCenter.CloseXianShiBaoXiangHelpInfoFace();
    }

    public override void OnOpen()
    {
        // Keeps the scroll panel drawn one depth above the view.
        view.ScrollView_pn.depth = view.depth + 1;
        view.RankContent_txt.text = content;
    }

    public override void SetData(params object[] datas)
    {
        content = (string)datas[0];
    }

    public override void OnDestroy()
    {
    }

    public override void OnClose()
    {
    }
}
