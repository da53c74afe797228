/*
 * Binds a map screen's widgets by fixed child paths under mTransform in OnAwake, and sets every
 * field back to null in OnDestroy. The hierarchy has two UIPanels. MainCity_pn holds Scale_go,
 * which parents the city, mountain, cloud, buff, map sprite and hero objects. UpGo_pn holds the
 * lower-right buttons, a mail read-point marker, a boss icon grid, three city labels and a buff
 * grid. dragScroll_go sits at the root, outside both panels.
 */
using UnityEngine;
using System.Net.Sockets;
using System.Runtime.InteropServices.ComTypes;


/// <summary>
/// The public fields use HideInInspector, so they stay out of the Unity Inspector and are assigned
/// only by OnAwake.
/// </summary>
public class CrossCityWarUIPanel : UI.PanelBase
{
	[HideInInspector]
	public UIPanel MainCity_pn;
	[HideInInspector]
	public GameObject Scale_go;
	[HideInInspector]
	public GameObject City_go;
	[HideInInspector]
	public GameObject Mountain_go;
	[HideInInspector]
	public GameObject CloudEffect_go;
	[HideInInspector]
	public GameObject BigMapBuff_go;
	[HideInInspector]
	public UISprite BigMap_sp;
	[HideInInspector]
	public GameObject HeroModel_go;
	[HideInInspector]
	public GameObject dragScroll_go;
	[HideInInspector]
	public UIPanel UpGo_pn;
	[HideInInspector]
	public GameObject RightDown_go;
	[HideInInspector]
	public UISprite Rank_sp;
	[HideInInspector]
	public UISprite Exchange_sp;
	[HideInInspector]
	public UISprite Explain_sp;
	[HideInInspector]
	public UISprite Back_sp;
	[HideInInspector]
	public UISprite Mail_sp;
	[HideInInspector]
	public GameObject EmailReadPoint_go;
	[HideInInspector]
	public UILabel EmailReadPoint_txt;
	[HideInInspector]
	public GameObject BossModel_go;
	[HideInInspector]
	public UIGrid Grid_BossModelIcon_grd;
	[HideInInspector]
	public GameObject MycityInfo_go;
	[HideInInspector]
	public UILabel MyCity01_txt;
	[HideInInspector]
	public UILabel MyCity02_txt;
	[HideInInspector]
	public UILabel MyCity03_txt;
	[HideInInspector]
	public GameObject BuffList_go;
	[HideInInspector]
	public UIGrid BuffList_grd;

	/// <summary>
	/// A path that no longer matches the prefab makes Transform.Find return null. The chained
	/// GetComponent or gameObject access then throws and leaves every later field unassigned.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);

		MainCity_pn = mTransform.Find("MainCity_pn").GetComponent<UIPanel>();
		// The six map objects form one subtree under Scale_go, so scaling, moving or deactivating
		// Scale_go affects all of them together.
		Scale_go = mTransform.Find("MainCity_pn/Scale_go").gameObject;
		City_go = mTransform.Find("MainCity_pn/Scale_go/City_go").gameObject;
		Mountain_go = mTransform.Find("MainCity_pn/Scale_go/Mountain_go").gameObject;
		CloudEffect_go = mTransform.Find("MainCity_pn/Scale_go/CloudEffect_go").gameObject;
		BigMapBuff_go = mTransform.Find("MainCity_pn/Scale_go/BigMapBuff_go").gameObject;
		BigMap_sp = mTransform.Find("MainCity_pn/Scale_go/BigMap_sp").GetComponent<UISprite>();
		HeroModel_go = mTransform.Find("MainCity_pn/Scale_go/HeroModel_go").gameObject;
		dragScroll_go = mTransform.Find("dragScroll_go").gameObject;
		UpGo_pn = mTransform.Find("UpGo_pn").GetComponent<UIPanel>();
		RightDown_go = mTransform.Find("UpGo_pn/RightDown_go").gameObject;
		Rank_sp = mTransform.Find("UpGo_pn/RightDown_go/Rank_sp").GetComponent<UISprite>();
		Exchange_sp = mTransform.Find("UpGo_pn/RightDown_go/Exchange_sp").GetComponent<UISprite>();
		Explain_sp = mTransform.Find("UpGo_pn/RightDown_go/Explain_sp").GetComponent<UISprite>();
		Back_sp = mTransform.Find("UpGo_pn/RightDown_go/Back_sp").GetComponent<UISprite>();
		Mail_sp = mTransform.Find("UpGo_pn/RightDown_go/Mail_sp").GetComponent<UISprite>();
		// EmailReadPoint_go and its label are nested under Mail_sp, so they share the mail
		// button's active state.
		EmailReadPoint_go = mTransform.Find("UpGo_pn/RightDown_go/Mail_sp/EmailReadPoint_go").gameObject;
		EmailReadPoint_txt = mTransform.Find("UpGo_pn/RightDown_go/Mail_sp/EmailReadPoint_go/EmailReadPoint_txt").GetComponent<UILabel>();
		BossModel_go = mTransform.Find("UpGo_pn/RightDown_go/BossModel_go").gameObject;
		Grid_BossModelIcon_grd = mTransform.Find("UpGo_pn/RightDown_go/BossModel_go/Grid_BossModelIcon_grd").GetComponent<UIGrid>();
		MycityInfo_go = mTransform.Find("UpGo_pn/MycityInfo_go").gameObject;
		// The three city labels are children of MyCityInfoBG, a node that has no field of its own.
		MyCity01_txt = mTransform.Find("UpGo_pn/MycityInfo_go/MyCityInfoBG/MyCity01_txt").GetComponent<UILabel>();
		MyCity02_txt = mTransform.Find("UpGo_pn/MycityInfo_go/MyCityInfoBG/MyCity02_txt").GetComponent<UILabel>();
		MyCity03_txt = mTransform.Find("UpGo_pn/MycityInfo_go/MyCityInfoBG/MyCity03_txt").GetComponent<UILabel>();
		BuffList_go = mTransform.Find("UpGo_pn/BuffList_go").gameObject;
		BuffList_grd = mTransform.Find("UpGo_pn/BuffList_go/BuffList_grd").GetComponent<UIGrid>();
	}


	/// <summary>
	/// Runs the base teardown first, then clears the fields so the panel keeps no reference to the
	/// widgets.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		
		MainCity_pn = null;
		Scale_go = null;
		City_go = null;
		Mountain_go = null;
		CloudEffect_go = null;
		BigMapBuff_go = null;
		BigMap_sp = null;
		HeroModel_go = null;
		dragScroll_go = null;
		UpGo_pn = null;
		RightDown_go = null;
		Rank_sp = null;
		Exchange_sp = null;
		Explain_sp = null;
		Back_sp = null;
		Mail_sp = null;
		EmailReadPoint_go = null;
		EmailReadPoint_txt = null;
		BossModel_go = null;
		Grid_BossModelIcon_grd = null;
		MycityInfo_go = null;
		MyCity01_txt = null;
		MyCity02_txt = null;
		MyCity03_txt = null;
		BuffList_go = null;
		BuffList_grd = null;		
	}
}
