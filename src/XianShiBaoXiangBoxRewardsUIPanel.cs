/*
 * Binds a reward popup's confirm button, its label, a grid with three reward slots and a title
 * label on wake, and clears all seven fields on destroy.
 */
using UnityEngine;
public class XianShiBaoXiangBoxRewardsUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector]
	public UISprite Button_ok_sp;
	[UnityEngine.HideInInspector]
	public UILabel Label_btn_txt;
	[UnityEngine.HideInInspector]
	public UIGrid Grid_grd;
	[UnityEngine.HideInInspector]
	public GameObject reward1_go;
	[UnityEngine.HideInInspector]
	public GameObject reward2_go;
	[UnityEngine.HideInInspector]
	public GameObject reward3_go;
	[UnityEngine.HideInInspector]
	public UILabel Label_tile_txt;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);

 		Button_ok_sp = mTransform.Find("Button_ok_sp").GetComponent<UISprite>();
 		Label_btn_txt = mTransform.Find("Button_ok_sp/Label_btn_txt").GetComponent<UILabel>();
 		// The three reward slots are looked up as children of the grid node. They must stay direct
 		// children of Grid_grd in the prefab, or these lookups throw.
 		Grid_grd = mTransform.Find("Grid_grd").GetComponent<UIGrid>();
 		reward1_go = mTransform.Find("Grid_grd/reward1_go").gameObject;
 		reward2_go = mTransform.Find("Grid_grd/reward2_go").gameObject;
 		reward3_go = mTransform.Find("Grid_grd/reward3_go").gameObject;
 		Label_tile_txt = mTransform.Find("Label_tile_txt").GetComponent<UILabel>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();

		Button_ok_sp =null;
		Label_btn_txt =null;
		Grid_grd =null;
		reward1_go =null;
		reward2_go =null;
		reward3_go =null;
		Label_tile_txt =null;
	}
}
