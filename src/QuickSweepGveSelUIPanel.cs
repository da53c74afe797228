/*
 * Binds a title label, a close object, an info panel and its wrap content in OnAwake and clears
 * them in OnDestroy.
 */
using UnityEngine;
using UI;

public class QuickSweepGveSelUIPanel : PanelBase
{
	[HideInInspector]
	public UILabel Tile_txt;
	[HideInInspector]
	public GameObject Close_go;
	[HideInInspector]
	public UIPanel Info_pn;
	[HideInInspector]
	public MUIWrapContent Info_warp;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		this.Tile_txt = base.mTransform.Find("Tile_txt").GetComponent<UILabel>();
		this.Close_go = base.mTransform.Find("BG/Close_go").gameObject;
		this.Info_pn = base.mTransform.Find("Info_pn").GetComponent<UIPanel>();
		// Info_warp is an MUIWrapContent found beneath Info_pn; GetComponent yields null if that
		// node has no such component.
		this.Info_warp = base.mTransform.Find("Info_pn/Info_warp").GetComponent<MUIWrapContent>();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		this.Tile_txt = null;
		this.Close_go = null;
		this.Info_pn = null;
		this.Info_warp = null;
	}
}
