/*
 * Lets the player pick one of three egg types without committing it. On open it copies the current
 * index from shared open-egg data, moves an effect marker onto that grid child and sets each grid
 * child's sprite from its config entry. The three type buttons only change a local index and
 * redraw. OK writes the index back before closing, while close discards it.
 */
using UnityEngine;
using System.Collections.Generic;

public class OpenEggSeleteTypeMdtFace : UI.MediatorBase<OpenEggSeleteTypeUIPanel>
{
	 int curSeleteTypeIndex;

	public override PanelVO uiData 
	{
		get {
			
			return PanelData.GetPanelVO (PanelID.OpenEggSeleteTypeFace);
		}
	}
	
	public override void OnInit ()
	{
		UIEventListener.Get (view.Button_close_go).onClick = OnClickCloseBtn;	
		UIEventListener.Get (view.Button_ok_go).onClick = OnClickOkBtn;
		UIEventListener.Get (view.Button_peiyangdan_go).onClick = OnClickPeiyangdanBtn;
		UIEventListener.Get (view.Button_wuhun_go).onClick = OnClickWuhunBtn;
		UIEventListener.Get (view.Button_minghun_go).onClick = OnClickMinghunBtn;
	}

	public override void OnOpen ()
	{		
		curSeleteTypeIndex = ALDAREX.GameDataMgr.openEggData.CurEggTypeIndex;
		UpdatePanel ();
	}

	public override void OnClose ()
	{
	}
	
	public override void OnDestroy ()
	{		
		base.OnDestroy ();
	}

	public void UpdatePanel ()
	{
		
		// Grid child number curSeleteTypeIndex must exist, so index 2 needs at least three
		// children under the grid.
		Vector3 pos = view.Grid_list_grd.transform.GetChild (curSeleteTypeIndex).transform.position;
		view.Obj_effect_go.transform.position = pos;

		List<int> goldenEggIdList = ALDAREX.GameDataMgr.openEggData.GetEggCtrIdList ();

		if (goldenEggIdList.Count > 0) {
			// Entry i of the egg id list always paints grid child i, so list order decides which
			// sprite each button shows.
			for (int i = 0; i < goldenEggIdList.Count; i++) {
				JSCGoldenEggsManageCfg cfg = CfgMgr.Instance.GetGoldenEggsManageCfg (goldenEggIdList [i]);
				UISprite sprite = view.Grid_list_grd.transform.GetChild (i).GetComponent<UISprite> ();
				sprite.spriteName = cfg.uiTypeName;			
			}
		}
		
		
	}



	void OnClickPeiyangdanBtn (GameObject go)
	{
		curSeleteTypeIndex = 0;
		UpdatePanel ();
	}
	void OnClickWuhunBtn (GameObject go)
	{
		curSeleteTypeIndex = 1;
		UpdatePanel ();
	}
	void OnClickMinghunBtn (GameObject go)
	{
		curSeleteTypeIndex = 2;
		UpdatePanel ();
	}
	/// <summary>
	/// Closing here leaves CurEggTypeIndex unchanged, so any pick made since opening is dropped.
	/// </summary>
	void OnClickCloseBtn (GameObject go)
	{		
		ALDAREX.FaceCenter.CloseEggSeleteRewardsTypeFace();		
	}
	void OnClickOkBtn (GameObject go)
	{		
		ALDAREX.GameDataMgr.openEggData.CurEggTypeIndex = curSeleteTypeIndex;		
		ALDAREX.FaceCenter.CloseEggSeleteRewardsTypeFace();
	}
	
	
}
