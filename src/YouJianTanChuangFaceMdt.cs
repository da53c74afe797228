/*
 * Plays the mail pop-up tip. OnOpen shows the tip and restarts its position and scale tweens. When
 * the position tween finishes, it hides the tip and closes the panel.
 */
using UI;
using UnityEngine;

public class YouJianTanChuangFaceMdt : MediatorBase<YouJianTanChuangFaceView> {
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.YouJianTanChuangFace); }
    }

    public override void OnInit()
    {
    }

    public override void OnDestroy()
    {
    }

    public override void OnClose() {
    }

    public override void OnOpen() {
        view.tiShiTips_sp.gameObject.SetActive(true);
        TweenPosition tp = view.tiShiTips_sp.GetComponent<TweenPosition>();
        tp.ResetToBeginning();
        tp.PlayForward();

        //添加一个从小变大效果
        TweenScale ts = view.tiShiTips_sp.GetComponent<TweenScale>();
        ts.ResetToBeginning();
        ts.PlayForward();

        // The finish of the position tween, not the scale tween, triggers the close.
        tp.SetOnFinished(delegate () {
            view.tiShiTips_sp.gameObject.SetActive(false);

            ALDAREX.FaceCenter.CloseYouJianTanChuang();
        });
    }
}
