/// <summary>
/// Resolves a toggle that parents five filter buttons, each with its own selection sprite. It also
/// resolves two battle slots, a list panel with its grid, and a standalone item object. OnAwake
/// runs base setup and then looks up every child by path. OnDestroy runs base teardown and then
/// clears each field, so the references are usable only in between.
/// </summary>
public class ArenaInterServiceEmbattleUIPanel : UI.PanelBase 
{
	[UnityEngine.HideInInspector]
	public UIToggle Grid_tog;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_quanbu_go;
	[UnityEngine.HideInInspector]
	public UISprite quanbu_select_sp;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_wei_go;
	[UnityEngine.HideInInspector]
	public UISprite wei_select_sp;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_shu_go;
	[UnityEngine.HideInInspector]
	public UISprite shu_select_sp;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_wu_go;
	[UnityEngine.HideInInspector]
	public UISprite wu_select_sp;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_qunxiong_go;
	[UnityEngine.HideInInspector]
	public UISprite qunxiong_select_sp;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject battle_hero1_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject battle_hero2_go;
	[UnityEngine.HideInInspector]
	public UIPanel Panel_heroList_pn;
	[UnityEngine.HideInInspector]
	public UIGrid Wrap_grd;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject HeroItem_go;

	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Grid_tog = mTransform.Find("Grid_tog").GetComponent<UIToggle>();
		// Every button and its selection sprite sit under Grid_tog, and each sprite's path extends
		// its button's path, for example Grid_tog/Button_wei_go/wei_select_sp.
		Button_quanbu_go = mTransform.Find("Grid_tog/Button_quanbu_go").gameObject;
		quanbu_select_sp = mTransform.Find("Grid_tog/Button_quanbu_go/quanbu_select_sp").GetComponent<UISprite>();
		Button_wei_go = mTransform.Find("Grid_tog/Button_wei_go").gameObject;
		wei_select_sp = mTransform.Find("Grid_tog/Button_wei_go/wei_select_sp").GetComponent<UISprite>();
		Button_shu_go = mTransform.Find("Grid_tog/Button_shu_go").gameObject;
		shu_select_sp = mTransform.Find("Grid_tog/Button_shu_go/shu_select_sp").GetComponent<UISprite>();
		Button_wu_go = mTransform.Find("Grid_tog/Button_wu_go").gameObject;
		wu_select_sp = mTransform.Find("Grid_tog/Button_wu_go/wu_select_sp").GetComponent<UISprite>();
		Button_qunxiong_go = mTransform.Find("Grid_tog/Button_qunxiong_go").gameObject;
		qunxiong_select_sp = mTransform.Find("Grid_tog/Button_qunxiong_go/qunxiong_select_sp").GetComponent<UISprite>();
		// The two battle slots are looked up directly at the panel root.
		battle_hero1_go = mTransform.Find("battle_hero1_go").gameObject;
		battle_hero2_go = mTransform.Find("battle_hero2_go").gameObject;
		Panel_heroList_pn = mTransform.Find("Panel_heroList_pn").GetComponent<UIPanel>();
		Wrap_grd = mTransform.Find("Panel_heroList_pn/Wrap_grd").GetComponent<UIGrid>();
		// HeroItem_go is resolved at the root, not inside Panel_heroList_pn, so in the hierarchy
		// it lies outside the list grid.
		HeroItem_go = mTransform.Find("HeroItem_go").gameObject;
	}
	
	public override void OnDestroy()
	{
		// Base teardown runs first and then each reference is cleared, so any field read after
		// this returns null.
		base.OnDestroy();
		Grid_tog = null;
		Button_quanbu_go = null;
		quanbu_select_sp = null;
		Button_wei_go = null;
		wei_select_sp = null;
		Button_shu_go = null;
		shu_select_sp = null;
		Button_wu_go = null;
		wu_select_sp = null;
		Button_qunxiong_go = null;
		qunxiong_select_sp = null;
		battle_hero1_go = null;
		battle_hero2_go = null;
		Panel_heroList_pn = null;
		Wrap_grd = null;
		HeroItem_go = null;
	}
}
