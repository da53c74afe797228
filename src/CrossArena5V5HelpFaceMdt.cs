/*
 * Runs the help panel with daily and weekly reward rows. OnInit builds one item per child of each
 * container and fills item i from dayCfgList[i] or weekCfgList[i], so each config list must have
 * at least as many entries as its container has children. The rows are filled only once, at init.
 * OnOpen raises the info panel above the view, the close button closes the face, and OnDestroy
 * releases both item lists.
 */
using UI;
using System.Collections.Generic;

public class CrossArena5V5HelpFaceMdt : MediatorBase<CrossArena5V5HelpFaceView >
{
	public override PanelVO uiData
	{
        get { return PanelData.GetPanelVO(PanelID.CrossArena5V5HelpFace); }
    }
	public override int needPanelNum { get { return 2; } }
	
	private CrossArena5V5Data data;
	
	private List<CrossArena5V5RewardItem> dayItem;
	private List<CrossArena5V5RewardItem> weekItem;
	
	public override void OnClose()
	{
	}
	
	public override void OnOpen()
    {
		view.Info_pn.depth = view.depth + 1;
    }
	
	public override void OnInit()
	{
		data = ALDAREX.GameDataMgr.crossArena5V5Data;
		dayItem = new List<CrossArena5V5RewardItem>();
		weekItem = new List<CrossArena5V5RewardItem>();
		
		for(int i=0; i < view.DayReward_go.transform.childCount; i++)
		{
			CrossArena5V5RewardItem item = new CrossArena5V5RewardItem();
			item.OnAwake(view.DayReward_go.transform.GetChild(i).gameObject);
			item.UpdateItem(data.dayCfgList[i]);
			dayItem.Add(item);
		}
		
		for(int i=0; i < view.WeenReward_go.transform.childCount; i++)
		{
			CrossArena5V5RewardItem item = new CrossArena5V5RewardItem();
			item.OnAwake(view.WeenReward_go.transform.GetChild(i).gameObject);
			item.UpdateItem(data.weekCfgList[i]);
			weekItem.Add(item);
		}
		
		UIEventListener.Get(view.Button_close_go).onClick = OnCloseClick;
			
	}
	
	private void OnCloseClick(UnityEngine.GameObject go)
	{
		ALDAREX.FaceCenter.CloseCrossArena5V5HelpFace();
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		CrossArena5V5RewardItem.ClearItemBase(dayItem);
		CrossArena5V5RewardItem.ClearItemBase(weekItem);
	}
	
}
