/*
 * Caches references to a scrolling item area and its surrounding labels and buttons. OnAwake
 * resolves ten children by path under mTransform, and OnDestroy sets the same ten fields back to
 * null. The fields are usable only between those two calls.
 */
using UnityEngine;
using UI;


public class JiFenRewardUIPanel : PanelBase
{
	[HideInInspector]
	public UIPanel ItemScrollView_pn;
	[HideInInspector]
	public GameObject Grid_go;
	[HideInInspector]
	public UIPanel DiBanBG_pn;
	[HideInInspector]
	public UISprite GetAllBtn_sp;
	[HideInInspector]
	public UILabel content_txt;
	[HideInInspector]
	public UILabel jifenContent_txt;
	[HideInInspector]
	public UISprite Close_sp;
	[HideInInspector]
	public UILabel Title_txt;
	[HideInInspector]
	public UILabel jifennum_txt;
	[HideInInspector]
	public UILabel jifennumLlable_txt;

    public override void OnAwake(GameObject viewGO)

    {
        base.OnAwake(viewGO);
        ItemScrollView_pn = mTransform.Find("ItemScrollView_pn").GetComponent<UIPanel>();
        // Grid_go is kept as a GameObject rather than a component, so the node needs no particular
        // component. A missing path still throws, because .gameObject is read from a null
        // Transform.
        Grid_go = mTransform.Find("ItemScrollView_pn/Grid_go").gameObject;
        DiBanBG_pn = mTransform.Find("DiBanBG_pn").GetComponent<UIPanel>();
        GetAllBtn_sp = mTransform.Find("DiBanBG_pn/GetAllBtn_sp").GetComponent<UISprite>();
        content_txt = mTransform.Find("DiBanBG_pn/content_txt").GetComponent<UILabel>();
        jifenContent_txt = mTransform.Find("DiBanBG_pn/jifenContent_txt").GetComponent<UILabel>();
        // Close_sp and Title_txt sit under uibg, and the two jifennum labels under Title, so these
        // lookups also depend on those parent names.
        Close_sp = mTransform.Find("uibg/Close_sp").GetComponent<UISprite>();
        Title_txt = mTransform.Find("uibg/Title_txt").GetComponent<UILabel>();
        jifennum_txt = mTransform.Find("Title/jifennum_txt").GetComponent<UILabel>();
        jifennumLlable_txt = mTransform.Find("Title/jifennumLlable_txt").GetComponent<UILabel>();
    }


    /// <summary>
    /// The base teardown runs first, then all ten references are cleared.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemScrollView_pn = null;
        Grid_go = null;
        DiBanBG_pn = null;
        GetAllBtn_sp = null;
        content_txt = null;
        jifenContent_txt = null;
        Close_sp = null;
        Title_txt = null;
        jifennum_txt = null;
        jifennumLlable_txt = null;
    }



 
}
