/*
 * Binds a collection cover view to typed fields. OnAwake runs the base setup, then resolves each
 * sprite, panel, label and particle system by a slash-separated path under mTransform. Some paths
 * go through unbound nodes such as BG, Label_TotalAtt and ui_shengxing_waikuang. OnDestroy runs
 * the base teardown and then clears all 21 fields, the same set OnAwake fills.
 */
using UnityEngine;
using UI;

public class HaremBeautyBookCoverUIPanel : PanelBase	
{

    #region  Manual Code Segment Start
    /// <summary>
    /// HideInInspector hides these public fields in the Inspector; their values come only from the
    /// lookups in OnAwake.
    /// </summary>
    [HideInInspector]
    public GameObject MainBG_go;
    [HideInInspector]
    public UISprite RightbG01_sp;
    [HideInInspector]
    public UIPanel Panel_Beauty_pn;
    [HideInInspector]
    public MUIWrapContent Grid_Beauty_warp;
    [HideInInspector]
    public UIPanel Panel_BG_pn;
    [HideInInspector]
    public UISprite LeftBg01_sp;
    [HideInInspector]
    public UISprite LeftBg02_sp;
    [HideInInspector]
    public UISprite CenterBg03_sp;
    [HideInInspector]
    public UIPanel Panel_Title_pn;
    [HideInInspector]
    public GameObject Title_go;
    [HideInInspector]
    public GameObject TotalAttUIAnchor_go;
    [HideInInspector]
    public GameObject TotalAtt_go;
    [HideInInspector]
    public UILabel Label_TotalAtt_txt;
    [HideInInspector]
    public GameObject Obj_shengxing_mat_go;
    [HideInInspector]
    public ParticleSystem ui_shengxing01_ps;
    [HideInInspector]
    public UIPanel Panel_SingLeBeauty_pn;
    [HideInInspector]
    public UILabel Label_SingLeTotalAtt_txt;
    [HideInInspector]
    public UILabel Label_SingLeName_txt;
    [HideInInspector]
    public UISprite Sprite_close_sp;
    [HideInInspector]
    public UISprite Sprit_UninstallBeauty_sp;
    [HideInInspector]
    public UISprite Sprite_Introduction_sp;
	#endregion
	public override void OnAwake(GameObject viewGO)	
	{
		// The lookups read mTransform from PanelBase, so they run after the base call.
		base.OnAwake(viewGO);
        MainBG_go = mTransform.Find("BG/MainBG_go").gameObject;
        RightbG01_sp = mTransform.Find("BG/RightbG01_sp").GetComponent<UISprite>();
        Panel_Beauty_pn = mTransform.Find("Panel_Beauty_pn").GetComponent<UIPanel>();
        // Grid_Beauty_warp must remain a direct child of Panel_Beauty_pn for this path to resolve.
        Grid_Beauty_warp = mTransform.Find("Panel_Beauty_pn/Grid_Beauty_warp").GetComponent<MUIWrapContent>();
        Panel_BG_pn = mTransform.Find("Panel_BG_pn").GetComponent<UIPanel>();
        // The three background sprites share the Panel_BG_pn parent, so moving that panel in the
        // prefab breaks all three lookups.
        LeftBg01_sp = mTransform.Find("Panel_BG_pn/LeftBg01_sp").GetComponent<UISprite>();
        LeftBg02_sp = mTransform.Find("Panel_BG_pn/LeftBg02_sp").GetComponent<UISprite>();
        CenterBg03_sp = mTransform.Find("Panel_BG_pn/CenterBg03_sp").GetComponent<UISprite>();
        Panel_Title_pn = mTransform.Find("Panel_Title_pn").GetComponent<UIPanel>();
        Title_go = mTransform.Find("Panel_Title_pn/Title_go").gameObject;
        TotalAttUIAnchor_go = mTransform.Find("TotalAttUIAnchor_go").gameObject;
        TotalAtt_go = mTransform.Find("TotalAttUIAnchor_go/TotalAtt_go").gameObject;
        // Label_TotalAtt is an intermediate node with no field; only the text label inside it is
        // kept.
        Label_TotalAtt_txt = mTransform.Find("TotalAttUIAnchor_go/TotalAtt_go/Label_TotalAtt/Label_TotalAtt_txt").GetComponent<UILabel>();
        Obj_shengxing_mat_go = mTransform.Find("Obj_shengxing_mat_go").gameObject;
        // The particle system sits two levels under Obj_shengxing_mat_go, passing through
        // ui_shengxing_waikuang.
        ui_shengxing01_ps = mTransform.Find("Obj_shengxing_mat_go/ui_shengxing_waikuang/ui_shengxing01_ps").GetComponent<ParticleSystem>();
        Panel_SingLeBeauty_pn = mTransform.Find("Panel_SingLeBeauty_pn").GetComponent<UIPanel>();
        // As with the total label above, Label_SingLeTotalAtt is only a waypoint to the inner text
        // label.
        Label_SingLeTotalAtt_txt = mTransform.Find("Panel_SingLeBeauty_pn/Label_SingLeTotalAtt/Label_SingLeTotalAtt_txt").GetComponent<UILabel>();
        Label_SingLeName_txt = mTransform.Find("Panel_SingLeBeauty_pn/Label_SingLeName_txt").GetComponent<UILabel>();
        Sprite_close_sp = mTransform.Find("Panel_SingLeBeauty_pn/Sprite_close_sp").GetComponent<UISprite>();
        Sprit_UninstallBeauty_sp = mTransform.Find("Panel_SingLeBeauty_pn/Sprit_UninstallBeauty_sp").GetComponent<UISprite>();
        // Unlike the close and uninstall sprites, this one is a direct child of mTransform, not of
        // Panel_SingLeBeauty_pn.
        Sprite_Introduction_sp = mTransform.Find("Sprite_Introduction_sp").GetComponent<UISprite>();
	}

    /// <summary>
    /// Clears every field after the base teardown; fields added to the region need matching lines
    /// here and in OnAwake.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        MainBG_go = null;
        RightbG01_sp = null;
        Panel_Beauty_pn = null;
        Grid_Beauty_warp = null;
        Panel_BG_pn = null;
        LeftBg01_sp = null;
        LeftBg02_sp = null;
        CenterBg03_sp = null;
        Panel_Title_pn = null;
        Title_go = null;
        TotalAttUIAnchor_go = null;
        TotalAtt_go = null;
        Label_TotalAtt_txt = null;
        Obj_shengxing_mat_go = null;
        ui_shengxing01_ps = null;
        Panel_SingLeBeauty_pn = null;
        Label_SingLeTotalAtt_txt = null;
        Label_SingLeName_txt = null;
        Sprite_close_sp = null;
        Sprit_UninstallBeauty_sp = null;
        Sprite_Introduction_sp = null;
    }

}
