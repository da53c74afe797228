/*
 * Caches a panel, a grid root and five numbered level containers, each with its own UIGrid child,
 * by finding fixed paths under mTransform in OnAwake. OnDestroy releases them again. The fields
 * are null before OnAwake runs and after OnDestroy, so callers should read them only between those
 * two calls.
 */
using UnityEngine;

public class PrayPreviewUIPanel : UI.PanelBase
{
	[HideInInspector] public UIPanel Panel_Pray_pn;
	[HideInInspector] public GameObject Grid_Pray_go;
	[HideInInspector] public GameObject level01_go;
	[HideInInspector] public UIGrid Level01_grd;
	[HideInInspector] public GameObject level02_go;
	[HideInInspector] public UIGrid Level02_grd;
	[HideInInspector] public GameObject level03_go;
	[HideInInspector] public UIGrid Level03_grd;
	[HideInInspector] public GameObject level04_go;
	[HideInInspector] public UIGrid Level04_grd;
	[HideInInspector] public GameObject level05_go;
	[HideInInspector] public UIGrid Level05_grd;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// Transform.Find takes slash-separated paths relative to mTransform. A missing child
		// returns null, so the chained GetComponent or gameObject access throws and no later field
		// in this method is set.
		Panel_Pray_pn = mTransform.Find("Panel_Pray_pn").GetComponent<UIPanel>();
		Grid_Pray_go = mTransform.Find("Panel_Pray_pn/Grid_Pray_go").gameObject;
		level01_go = mTransform.Find("Panel_Pray_pn/Grid_Pray_go/level01_go").gameObject;
		// Each LevelNN_grd is found only inside its matching levelNN_go, so the five pairs map one
		// to one: Level03_grd always comes from level03_go.
		Level01_grd = mTransform.Find("Panel_Pray_pn/Grid_Pray_go/level01_go/Level01_grd").GetComponent<UIGrid>();
		level02_go = mTransform.Find("Panel_Pray_pn/Grid_Pray_go/level02_go").gameObject;
		Level02_grd = mTransform.Find("Panel_Pray_pn/Grid_Pray_go/level02_go/Level02_grd").GetComponent<UIGrid>();
		level03_go = mTransform.Find("Panel_Pray_pn/Grid_Pray_go/level03_go").gameObject;
		Level03_grd = mTransform.Find("Panel_Pray_pn/Grid_Pray_go/level03_go/Level03_grd").GetComponent<UIGrid>();
		level04_go = mTransform.Find("Panel_Pray_pn/Grid_Pray_go/level04_go").gameObject;
		Level04_grd = mTransform.Find("Panel_Pray_pn/Grid_Pray_go/level04_go/Level04_grd").GetComponent<UIGrid>();
		level05_go = mTransform.Find("Panel_Pray_pn/Grid_Pray_go/level05_go").gameObject;
		Level05_grd = mTransform.Find("Panel_Pray_pn/Grid_Pray_go/level05_go/Level05_grd").GetComponent<UIGrid>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Panel_Pray_pn = null;
		Grid_Pray_go = null;
		level01_go = null;
		Level01_grd = null;
		level02_go = null;
		Level02_grd = null;
		level03_go = null;
		Level03_grd = null;
		level04_go = null;
		Level04_grd = null;
		level05_go = null;
		Level05_grd = null;
	}
}
