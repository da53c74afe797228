/*
 * Shows a scrolling banner of queued system messages. Each pass removes the first message from the
 * chat data's systemShowList and slides it right to left. The tween's finish callback runs the
 * next pass, and the panel closes itself once the queue is empty.
 */
using UI;
using UnityEngine;

public class PaoMaDengFaceMdt:MediatorBase<PaoMaDengFaceView>{

	
	
	public override PanelVO uiData
	{
		
		
		get
		{
			return PanelData.GetPanelVO(PanelID.PaoMaDengFace);

		}
	}

	public override int needPanelNum
	{
		get
		{
			
			return 2;
		}
	}

	
	public override void OnInit(){
		
	}

	public void setPanel(){
		// Puts the text back at the right edge before the next message starts.
		view.neiRong_txt.transform.localPosition = new Vector3 (424, 0, 0);
		if (ALDAREX.GameDataMgr.liaoTianData.systemShowList.Count > 0) {
			view.neiRong_txt.text = ALDAREX.GameDataMgr.liaoTianData.systemShowList [0].content;
			ALDAREX.GameDataMgr.liaoTianData.systemShowList.RemoveAt(0);
			TweenPosition twpos = view.neiRong_txt.gameObject.GetComponent<TweenPosition> ();
			twpos.from = new Vector3 (424, 0, 0);
			// The end point subtracts the text width so the text leaves fully; a 200-wide message
			// ends at x = -624.
			twpos.to = new Vector3 (-424f-view.neiRong_txt.localSize.x, 0,0);
			twpos.ResetToBeginning ();
			twpos.PlayForward ();
			// Chains passes together, so one call to setPanel drains the whole queue.
			twpos.SetOnFinished (setPanel);
		} else {			
			ALDAREX.FaceCenter.ClosePaoMaDeng();
		}
	}
	public override void OnDestroy(){
		
	}

	public override void OnClose ()
	{
		ALDAREX.GameDataMgr.mingGeData.dangQianXuanZhongGe = 0;
	}

	public override void OnOpen(){
		UIPanel panel = view.mTransform.GetComponent<UIPanel> ();
        // The display panel sits one depth above this panel so the text draws on top.
        view.xianShi_pn.depth = panel.depth + 1;
		setPanel ();


	}
	

}
