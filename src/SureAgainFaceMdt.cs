/*
 * Runs a reusable confirm dialog. A caller passes the title, text, button labels, button side and
 * optional callbacks through ReSetData before the panel opens, and OnOpen displays them. Either
 * button runs its callback, if one was given, and then closes the panel. OnClose clears every
 * value, so each open needs a fresh ReSetData call.
 */
using CEvent;
using UnityEngine;
using UI;

public class SureAgainFaceMdt : MediatorBase<SureAgainFaceView>
{
    private string tile = "";
    private string content = "";
    private string sureBtnDes = "";
    private string dontBtnDes = "";

    private System.Action OkCall;
    private System.Action CancelCall;
    //确定按钮（话费钻石确定按钮）在左侧 true,false 确定按钮在右侧 默认false
    private bool isLeftSureBtn = false;

    /// <summary>
    /// Layout positions captured once in OnInit; SetView swaps them when isLeftSureBtn is true.
    /// </summary>
    private Vector3 dontBtnPos;
    private Vector3 sureBtnPos;
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.SureAgainFace); }
    }

    public override int needPanelNum
    {
        get { return 2; }
    }

    public override void OnInit()
    {
        dontBtnPos = view.dontBtn_go.transform.localPosition;
        sureBtnPos = view.sureBtn_go.transform.localPosition;
        UIEventListener.Get(view.dontBtn_go.gameObject).onClick = OnClick_Cancel;
        UIEventListener.Get(view.sureBtn_go.gameObject).onClick = OnClick_Sure;
    }

    public void ReSetData(string tile, string content, string sureBtnDes, string dontBtnDes, bool isLeftSureBtn , System.Action[] backCalls = null)
    {
        // Callbacks are cleared first so a call that passes fewer than two actions does not keep
        // callbacks left from an earlier caller.
        OkCall = null;
        CancelCall = null;
        this.tile = tile;
        this.content = content;
        this.sureBtnDes = sureBtnDes;
        this.dontBtnDes = dontBtnDes;
        this.isLeftSureBtn = isLeftSureBtn;
        // Index 0 is the confirm action and index 1 the cancel action; any later entries are
        // ignored.
        if (backCalls != null)
        {
            if (backCalls.Length >=1)
            {
                OkCall = backCalls[0];
            }

            if (backCalls.Length >=2)
            {
                CancelCall = backCalls[1];
            }
        }
    }

    public override void OnOpen()
    {
        SetView();
        JSUtil.ResetPanel(view.Content_pn, view.depth + 1);
    }

    public override void OnClose()
    {
        OkCall = null;
        CancelCall = null;
        this.tile = "";
        this.content = "";
        this.sureBtnDes = "";
        this.dontBtnDes = "";
        this.isLeftSureBtn = false;
    }

    public override void OnDestroy()
    {
    }

    public void SetView()
    {
        // With isLeftSureBtn true, the two buttons trade their original positions; with false,
        // each stays where the layout placed it.
        view.sureBtn_go.transform.localPosition = isLeftSureBtn ? dontBtnPos : sureBtnPos;
        view.dontBtn_go.transform.localPosition = isLeftSureBtn ? sureBtnPos : dontBtnPos;

        view.Tile_txt.text = tile;
        view.sureBtnDes_txt.text = sureBtnDes;
        view.Content_txt.text = content;
        view.dontBtnDes_txt.text = dontBtnDes;
    }

    public void OnClick_Sure(GameObject go)
    {
        if (OkCall!=null)
        {
            // The callback runs before the close request is made.
            OkCall();
        }
        OnCloseFace();
    }

     //关闭界面
	public void OnCloseFace()
    {
        ALDAREX.FaceCenter.CloseSureAgainFace();
    }

    public void OnClick_Cancel(GameObject go)
    {
        if (CancelCall!=null)
        {
            // The cancel callback likewise runs before the panel is closed.
            CancelCall();
        }
        OnCloseFace();
    }
}
