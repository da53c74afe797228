/*
 * Shows a one-shot floating tip. OnOpen copies CommonData.floatTipsStr into the label, replays the
 * background's position tween from its start and schedules its own close once the tween finishes.
 * OnClose empties the shared string.
 */
using UI;
using UnityEngine;

public class CommonFloatTipsFaceMdt : MediatorBase<CommonFloatTipsFaceView>
{
    private CommonData data;
    private TweenPosition tp;
    private uint delayID;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.CommonFloatTipsFace);
        }
    }


	// 当面板关闭时调用。
	public override void OnClose()
	{
        data.floatTipsStr = "";
    }

	// 当面板打开时调用，在OnInit和OnUpdate之后。
	public override void OnOpen()
	{
        view.TipsInfo_txt.text = data.floatTipsStr;
        tp.ResetToBeginning();
		tp.PlayForward();
		// The close timer is the tween's delay plus its duration. For example, a delay of 0.5 and
		// a duration of 1 closes the tip 1.5 after it opens.
		delayID = BehaviourUtil.DelayCall(tp.delay + tp.duration, CloseFace);
	}

    // 当面板类创建时调用。一般界面组件查找可以放在这里。
    public override void OnInit()
	{
        data = ALDAREX.GameDataMgr.commonData;
        tp = view.TipsBg_go.GetComponent<TweenPosition>();

    }

	// 当面板类被销毁时调用。
	public override void OnDestroy()
	{
        base.OnDestroy();
        data = null;
        tp = null;

    }
    
    // 关闭界面
    private void CloseFace()
    {
        ALDAREX.FaceCenter.CloseCommonFloatTipsFace();
    }
}
