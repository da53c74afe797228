/*
 * Shows sub-asset download progress. While the panel is open, ZUpdate copies
 * SubAssetMgr.ProgressString into the label every frame. The Sub_START_LOAD and Sub_STOP_LOAD
 * events show or hide the spinner, and a click on the mask opens the dialog for the current load
 * type. Closing also dispatches OPEN_PANEL with 1.
 */
using CEvent;
using UI;
using UnityEngine;
using ZMG;

/// <summary>
/// SubAsset加载对话框
/// </summary>
public class SubAssetMdt : MediatorBase<SubLoadAssetPanel> , IZUpdate {

	public override PanelVO uiData {
		get {
			return PanelData.GetPanelVO(PanelID.SubAssetLoad);
		}
	}

	public override void OnClose() {
		ZEventCenter.RemoveEventListener("Sub_START_LOAD",OnStartLoad);
		ZEventCenter.RemoveEventListener("Sub_STOP_LOAD",OnStopLoad);	
		ZEventCenter.DispatchEvent(new ZEvent("OPEN_PANEL",1));
		AllUpdate.RemoveUpdate(this);
	}
		
	public override void OnOpen() {
		AllUpdate.AddUpdate(this);
	}
	public override void OnInit() {
		ZEventCenter.AddEventListener("Sub_STOP_LOAD",OnStopLoad);
		ZEventCenter.AddEventListener("Sub_START_LOAD",OnStartLoad);	

		// The spinner starts hidden unless loading has already begun.
		if(!SubAssetMgr.isStart){
			view.whirl_go.SetActive(false);
		}
		UIEventListener.Get (view.mask_wid.gameObject).onClick += OnClickHander;
	}
	void OnStopLoad(ZEvent ev){
		view.whirl_go.SetActive(false);
	}
	void OnStartLoad(ZEvent ev){
		view.whirl_go.SetActive(true);
	}

	void OnClickHander(GameObject go){
		SubAssetJSMgr.SubLoadType type = ALDAREX.SubAssetJSMgr.GetLoadType();
		ALDAREX.SubAssetJSMgr.ShowDialog(type);
	}

	public void ZUpdate(){
		string progress = SubAssetMgr.ProgressString;
		view.whirl_txt.text = progress;
	}

}
