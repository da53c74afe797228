/*
 * Collects references to the widgets of a cross-boss ranking view so that other code can fill them
 * in. The view has a header showing the viewer's rank and score, two toggle objects, and two
 * scroll panels that each hold one row object. It also has two item objects at the root, one for
 * the union list and one for the person list. OnAwake looks up each widget by a fixed hierarchy
 * path below mTransform and stores it in a public field. OnDestroy clears those fields again, so
 * callers may read them only between the two calls.
 */
using UnityEngine;

public class CrossBossRankUIPanel : UI.PanelBase
{
	#region UI define
	/// <summary>
	/// HideInInspector keeps these public fields out of the Unity Inspector, and OnAwake overwrites
	/// each of them anyway, so any value set in the editor is replaced.
	/// </summary>
	[HideInInspector]
	public GameObject Close_go;
	[HideInInspector]
	public UILabel Tile_txt;
	[HideInInspector]
	public UILabel MyRankDes_txt;
	[HideInInspector]
	public UILabel MyRankNum_txt;
	[HideInInspector]
	public UILabel MySorceDes_txt;
	[HideInInspector]
	public UILabel MySorceNum_txt;
	[HideInInspector]
	public GameObject personTog_go;
	[HideInInspector]
	public UILabel personTogDes_txt;
	[HideInInspector]
	public GameObject unionTog_go;
	[HideInInspector]
	public UILabel unionTogDes_txt;
	[HideInInspector]
	public UIPanel SvCrossBossPersion_pn;
	[HideInInspector]
	public GameObject CrossBossPersion_go;
	[HideInInspector]
	public UIPanel SvCrossBossUnion_pn;
	[HideInInspector]
	public GameObject CrossBossUnion_go;
	[HideInInspector]
	public GameObject UnionTopItem_go;
	[HideInInspector]
	public UISprite Icon_sp;
	[HideInInspector]
	public UILabel powerDes_txt;
	[HideInInspector]
	public UILabel powerNum_txt;
	[HideInInspector]
	public UILabel roleLv_txt;
	[HideInInspector]
	public UILabel roleName_txt;
	[HideInInspector]
	public UISprite Rank_sp;
	[HideInInspector]
	public UILabel RankLable_txt;
	[HideInInspector]
	public UISprite myBg_sp;
	[HideInInspector]
	public GameObject belongSp_go;
	[HideInInspector]
	public GameObject PersionTopItem_go;
	[HideInInspector]
	public UISprite vip_sp;
	[HideInInspector]
	public UILabel vip_txt;
	[HideInInspector]
	public UILabel InspireDes_txt;
	[HideInInspector]
	public UILabel InspireNum_txt;
	[HideInInspector]
	public UILabel sorceDes_txt;
	[HideInInspector]
	public UILabel sorceNum_txt;
	[HideInInspector]
	public UILabel UinonDes_txt;
	[HideInInspector]
	public UILabel UnionName_txt;
	#endregion
	

	#region mono or interface methods
	public override void OnAwake(GameObject viewGO)
	{
		// The base call runs first because every lookup below reads mTransform, and the base class
		// handles whatever setup it does with viewGO before any path is resolved.
		base.OnAwake(viewGO);

		// Transform.Find takes a slash-separated path relative to mTransform. If any segment is
		// renamed or moved in the prefab, it returns null, and the following .gameObject or
		// GetComponent call throws, which aborts the rest of OnAwake.
		Close_go = mTransform.Find("uibg/Close_go").gameObject;
		
		Tile_txt = mTransform.Find("content/Tile_txt").GetComponent<UILabel>();
		
		MyRankDes_txt = mTransform.Find("content/MyRankDes_txt").GetComponent<UILabel>();
		
		MyRankNum_txt = mTransform.Find("content/MyRankNum_txt").GetComponent<UILabel>();
		
		MySorceDes_txt = mTransform.Find("content/MySorceDes_txt").GetComponent<UILabel>();
		
		MySorceNum_txt = mTransform.Find("content/MySorceNum_txt").GetComponent<UILabel>();
		
		personTog_go = mTransform.Find("content/personTog_go").gameObject;
		
		personTogDes_txt = mTransform.Find("content/personTog_go/personTogDes_txt").GetComponent<UILabel>();
		
		unionTog_go = mTransform.Find("content/unionTog_go").gameObject;
		
		unionTogDes_txt = mTransform.Find("content/unionTog_go/unionTogDes_txt").GetComponent<UILabel>();
		
		// Each scroll panel is stored together with the single row object nested inside it.
		// Transform.Find also returns inactive children, so these lookups work whatever the active
		// state of those objects is.
		SvCrossBossPersion_pn = mTransform.Find("listobj/SvCrossBossPersion_pn").GetComponent<UIPanel>();
		
		CrossBossPersion_go = mTransform.Find("listobj/SvCrossBossPersion_pn/CrossBossPersion_go").gameObject;
		
		SvCrossBossUnion_pn = mTransform.Find("listobj/SvCrossBossUnion_pn").GetComponent<UIPanel>();
		
		CrossBossUnion_go = mTransform.Find("listobj/SvCrossBossUnion_pn/CrossBossUnion_go").gameObject;
		
		// The fields assigned from here down to belongSp_go read the union item's subtree. Of
		// these, only powerDes_txt and powerNum_txt exist only in the union item.
		UnionTopItem_go = mTransform.Find("UnionTopItem_go").gameObject;
		
		Icon_sp = mTransform.Find("UnionTopItem_go/Icons/Icon_sp").GetComponent<UISprite>();
		
		powerDes_txt = mTransform.Find("UnionTopItem_go/powerDes_txt").GetComponent<UILabel>();
		
		powerNum_txt = mTransform.Find("UnionTopItem_go/powerDes_txt/powerNum_txt").GetComponent<UILabel>();
		
		roleLv_txt = mTransform.Find("UnionTopItem_go/roleLv_txt").GetComponent<UILabel>();
		
		roleName_txt = mTransform.Find("UnionTopItem_go/roleLv_txt/roleName_txt").GetComponent<UILabel>();
		
		Rank_sp = mTransform.Find("UnionTopItem_go/Rank_sp").GetComponent<UISprite>();
		
		RankLable_txt = mTransform.Find("UnionTopItem_go/Rank_sp/RankLable_txt").GetComponent<UILabel>();
		
		myBg_sp = mTransform.Find("UnionTopItem_go/myBg_sp").GetComponent<UISprite>();
		
		belongSp_go = mTransform.Find("UnionTopItem_go/belongSp_go").gameObject;
		
		// Icon_sp, Rank_sp, RankLable_txt, myBg_sp, belongSp_go, roleLv_txt and roleName_txt were
		// set from UnionTopItem_go above and are assigned again from PersionTopItem_go below. The
		// later assignment wins, so after OnAwake these seven fields point at the person item's
		// widgets, and no field holds the union item's copies.
		PersionTopItem_go = mTransform.Find("PersionTopItem_go").gameObject;
		
		Icon_sp = mTransform.Find("PersionTopItem_go/Icons/Icon_sp").GetComponent<UISprite>();
		
		Rank_sp = mTransform.Find("PersionTopItem_go/Rank_sp").GetComponent<UISprite>();
		
		RankLable_txt = mTransform.Find("PersionTopItem_go/Rank_sp/RankLable_txt").GetComponent<UILabel>();
		
		myBg_sp = mTransform.Find("PersionTopItem_go/myBg_sp").GetComponent<UISprite>();
		
		// The vip sprite, its label and the Inspire, sorce and Uinon label pairs appear only under
		// PersionTopItem_go. In each pair, the second label is a child of the first.
		vip_sp = mTransform.Find("PersionTopItem_go/vip_sp").GetComponent<UISprite>();
		
		vip_txt = mTransform.Find("PersionTopItem_go/vip_sp/vip_txt").GetComponent<UILabel>();
		
		belongSp_go = mTransform.Find("PersionTopItem_go/belongSp_go").gameObject;
		
		roleLv_txt = mTransform.Find("PersionTopItem_go/roleLv_txt").GetComponent<UILabel>();
		
		roleName_txt = mTransform.Find("PersionTopItem_go/roleLv_txt/roleName_txt").GetComponent<UILabel>();
		
		InspireDes_txt = mTransform.Find("PersionTopItem_go/InspireDes_txt").GetComponent<UILabel>();
		
		InspireNum_txt = mTransform.Find("PersionTopItem_go/InspireDes_txt/InspireNum_txt").GetComponent<UILabel>();
		
		sorceDes_txt = mTransform.Find("PersionTopItem_go/sorceDes_txt").GetComponent<UILabel>();
		
		sorceNum_txt = mTransform.Find("PersionTopItem_go/sorceDes_txt/sorceNum_txt").GetComponent<UILabel>();
		
		UinonDes_txt = mTransform.Find("PersionTopItem_go/UinonDes_txt").GetComponent<UILabel>();
		
		UnionName_txt = mTransform.Find("PersionTopItem_go/UinonDes_txt/UnionName_txt").GetComponent<UILabel>();
	}
	
	public override void OnDestroy ()
	{
		// The base teardown runs first, and then every field is set to null. Nulling only drops
		// this panel's references and does not destroy the GameObjects, which stay alive for as
		// long as the hierarchy holds them.
		base.OnDestroy ();
		Close_go = null;
		Tile_txt = null;
		MyRankDes_txt = null;
		MyRankNum_txt = null;
		MySorceDes_txt = null;
		MySorceNum_txt = null;
		personTog_go = null;
		personTogDes_txt = null;
		unionTog_go = null;
		unionTogDes_txt = null;
		SvCrossBossPersion_pn = null;
		CrossBossPersion_go = null;
		SvCrossBossUnion_pn = null;
		CrossBossUnion_go = null;
		UnionTopItem_go = null;
		Icon_sp = null;
		powerDes_txt = null;
		powerNum_txt = null;
		roleLv_txt = null;
		roleName_txt = null;
		Rank_sp = null;
		RankLable_txt = null;
		myBg_sp = null;
		belongSp_go = null;
		PersionTopItem_go = null;
		// These fields were also cleared above because OnAwake assigns them twice, so setting them
		// to null a second time changes nothing.
		Icon_sp = null;
		Rank_sp = null;
		RankLable_txt = null;
		myBg_sp = null;
		vip_sp = null;
		vip_txt = null;
		belongSp_go = null;
		roleLv_txt = null;
		roleName_txt = null;
		InspireDes_txt = null;
		InspireNum_txt = null;
		sorceDes_txt = null;
		sorceNum_txt = null;
		UinonDes_txt = null;
		UnionName_txt = null;
	}
	#endregion
	

	#region nonpublic method
	#endregion
	

	#region public method
	#endregion
	
}
