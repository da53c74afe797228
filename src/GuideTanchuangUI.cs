/*
 * Shows a guide popup whose text comes from the JSCGuideTipCfg chosen in SetData. On open, the
 * background scale tween plays after a 1 second delay. When it finishes, SetLabelFile writes the
 * config's file text through LabelWriteEffect with a 0.01 step. OnClose resets the tween and
 * empties the label, so the next open replays both.
 */
using UI;

public class GuideTanchuangUI : MediatorBase<GuideTanchuangUIPanel>
{
    private TweenScale _ts_background;
    private JSCGuideTipCfg _guide_tip_cfg;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.GuideTanchuangFace); }
    }

    public void SetData(int guideTipId)
    {
        _guide_tip_cfg = CfgMgr.Instance.GetGuideTipCfg(guideTipId);
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = OnClose;
        _ts_background = view.SpriteBG_go.GetComponent<TweenScale>();
        _ts_background.SetOnFinished(SetLabelFile);
        _ts_background.delay = 1f;
    }

    public override void OnOpen()
    {
        _ts_background.PlayForward();
    }

    public override void OnClose()
    {
        _ts_background.ResetToBeginning();
        view.Label_file_txt.text = "";
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        _ts_background = null;
    }

    /// <summary>
    /// This private overload handles the close button; it is separate from the OnClose() lifecycle
    /// override. The guide ends only if CanCloseGuide allows the tanchuang type.
    /// </summary>
    private void OnClose(UnityEngine.GameObject go)
    {
        ALDAREX.FaceCenter.CloseGuideTanchuangFace();
        //关闭指引
        if (ALDAREX.GuideMgr.CanCloseGuide(GuideFunctionType.tanchuang))
            ALDAREX.GuideMgr.CloseGuide();
    }

    private void SetLabelFile()
    {
        LabelWriteEffect lwe = view.Label_file_txt.transform.transform.GetComponent<LabelWriteEffect>();
        lwe.Play(_guide_tip_cfg.file,0.01f);
    }
}
