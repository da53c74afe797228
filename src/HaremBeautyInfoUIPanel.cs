/*
 * Binds a detail view with separate level-up and star-up sections to typed fields. OnAwake runs
 * the base setup, then resolves each field once by a slash-separated path under mTransform,
 * grouped under UpLv_go, UpStarLv_go, the two buttons and the name area. Several paths pass
 * through nodes that get no field, such as BG, Sprite_ExpBg, ui_shengxing, ui_shengxing_waikuang
 * and Sprite_beautyName. OnDestroy runs the base teardown and then sets all 41 fields back to
 * null, matching what OnAwake assigns, so the fields are meant to be read only between those
 * calls.
 */
using UnityEngine;
using UI;

public class HaremBeautyInfoUIPanel : PanelBase	
{

    #region  Manual Code Segment Start
    /// <summary>
    /// HideInInspector hides these public fields in the Inspector; each is assigned by lookup in
    /// OnAwake, which overwrites any editor value.
    /// </summary>
    [HideInInspector]
    public GameObject MainBG_go;
    [HideInInspector]
    public GameObject BG00_go;
    [HideInInspector]
    public GameObject BG01_go;
    [HideInInspector]
    public GameObject UpLv_go;
    [HideInInspector]
    public UISprite Sprite_Patronize_sp;
    [HideInInspector]
    public UISprite Sprite_chipNum_sp;
    [HideInInspector]
    public UISprite Sprite_chipNumEst_sp;
    [HideInInspector]
    public UILabel Label_Exp_txt;
    [HideInInspector]
    public ParticleSystem shengji_changtiaoguang_chang_ps;
    [HideInInspector]
    public UILabel Label_Introduction_txt;
    [HideInInspector]
    public UILabel Label_lv_txt;
    [HideInInspector]
    public GameObject UpLvAtt_go;
    [HideInInspector]
    public UILabel Label_NowAtt_txt;
    [HideInInspector]
    public UILabel Label_NexAtt_txt;
    [HideInInspector]
    public GameObject UpLvprop01_go;
    [HideInInspector]
    public UILabel Label_upLvNum_txt;
    [HideInInspector]
    public GameObject UpStarLv_go;
    [HideInInspector]
    public UISprite Sprite_upStar_sp;
    [HideInInspector]
    public GameObject UpStar_redHint_go;
    [HideInInspector]
    public ParticleSystem ui_shengxing_ps;
    [HideInInspector]
    public UILabel Label_StarStory_txt;
    [HideInInspector]
    public UILabel Label_nowStarLv_txt;
    [HideInInspector]
    public UILabel Label_nextStarLv_txt;
    [HideInInspector]
    public GameObject StarUpAtt_go;
    [HideInInspector]
    public UILabel Label_NowStarAtt_txt;
    [HideInInspector]
    public UILabel Label_NextAtt_txt;
    [HideInInspector]
    public GameObject StarProp01_go;
    [HideInInspector]
    public UILabel Label_upStarNum_txt;
    [HideInInspector]
    public GameObject Obj_shengxing_mat_go;
    [HideInInspector]
    public ParticleSystem ui_shengxing01_ps;
    [HideInInspector]
    public GameObject Button_upgrade_go;
    [HideInInspector]
    public GameObject Label_GSelected_go;
    [HideInInspector]
    public GameObject Label_GUnselected_go;
    [HideInInspector]
    public GameObject Button_upStar_go;
    [HideInInspector]
    public GameObject Label_SSelected_go;
    [HideInInspector]
    public GameObject Label_SUnselected_go;
    [HideInInspector]
    public UILabel Label_beautyStarName_txt;
    [HideInInspector]
    public UISprite Sprite_beauty_sp;
    [HideInInspector]
    public UILabel Label_BeaName_txt;
    [HideInInspector]
    public UISprite Sprite_Quality_sp;
    [HideInInspector]
    public GameObject Grid_StarLv_go;
	#endregion
	public override void OnAwake(GameObject viewGO)	
	{
		// The lookups go through mTransform from PanelBase, so the base call comes before them.
		base.OnAwake(viewGO);
        // BG has no field; the three background objects are reached through it.
        MainBG_go = mTransform.Find("BG/MainBG_go").gameObject;
        BG00_go = mTransform.Find("BG/BG00_go").gameObject;
        BG01_go = mTransform.Find("BG/BG01_go").gameObject;
        // UpLv_go is bound and then used as the path prefix for the level-up children that follow.
        UpLv_go = mTransform.Find("UpLv_go").gameObject;
        Sprite_Patronize_sp = mTransform.Find("UpLv_go/Sprite_Patronize_sp").GetComponent<UISprite>();
        // Sprite_ExpBg is a waypoint only; the two chip sprites, the exp label and the effect
        // below are all found inside it.
        Sprite_chipNum_sp = mTransform.Find("UpLv_go/Sprite_ExpBg/Sprite_chipNum_sp").GetComponent<UISprite>();
        Sprite_chipNumEst_sp = mTransform.Find("UpLv_go/Sprite_ExpBg/Sprite_chipNumEst_sp").GetComponent<UISprite>();
        Label_Exp_txt = mTransform.Find("UpLv_go/Sprite_ExpBg/Label_Exp_txt").GetComponent<UILabel>();
        // Same field name as in other panels, but here the particle system is found under
        // UpLv_go/Sprite_ExpBg, so its path differs.
        shengji_changtiaoguang_chang_ps = mTransform.Find("UpLv_go/Sprite_ExpBg/shengji_changtiaoguang_chang/shengji_changtiaoguang_chang_ps").GetComponent<ParticleSystem>();
        Label_Introduction_txt = mTransform.Find("UpLv_go/Label_Introduction_txt").GetComponent<UILabel>();
        Label_lv_txt = mTransform.Find("UpLv_go/Label_lv_txt").GetComponent<UILabel>();
        // The current and next attribute labels are both children of UpLvAtt_go, so that node must
        // stay their parent.
        UpLvAtt_go = mTransform.Find("UpLv_go/UpLvAtt_go").gameObject;
        Label_NowAtt_txt = mTransform.Find("UpLv_go/UpLvAtt_go/Label_NowAtt_txt").GetComponent<UILabel>();
        Label_NexAtt_txt = mTransform.Find("UpLv_go/UpLvAtt_go/Label_NexAtt_txt").GetComponent<UILabel>();
        UpLvprop01_go = mTransform.Find("UpLv_go/UpLvprop01_go").gameObject;
        Label_upLvNum_txt = mTransform.Find("UpLv_go/UpLvprop01_go/Label_upLvNum_txt").GetComponent<UILabel>();
        // UpStarLv_go holds the star-up section and prefixes every path up to ui_shengxing01_ps.
        UpStarLv_go = mTransform.Find("UpStarLv_go").gameObject;
        Sprite_upStar_sp = mTransform.Find("UpStarLv_go/Sprite_upStar_sp").GetComponent<UISprite>();
        // Both the red hint and the ui_shengxing effect are nested under Sprite_upStar_sp, the
        // effect one level deeper.
        UpStar_redHint_go = mTransform.Find("UpStarLv_go/Sprite_upStar_sp/UpStar_redHint_go").gameObject;
        ui_shengxing_ps = mTransform.Find("UpStarLv_go/Sprite_upStar_sp/ui_shengxing/ui_shengxing_ps").GetComponent<ParticleSystem>();
        Label_StarStory_txt = mTransform.Find("UpStarLv_go/Label_StarStory_txt").GetComponent<UILabel>();
        Label_nowStarLv_txt = mTransform.Find("UpStarLv_go/Label_nowStarLv_txt").GetComponent<UILabel>();
        Label_nextStarLv_txt = mTransform.Find("UpStarLv_go/Label_nextStarLv_txt").GetComponent<UILabel>();
        StarUpAtt_go = mTransform.Find("UpStarLv_go/StarUpAtt_go").gameObject;
        Label_NowStarAtt_txt = mTransform.Find("UpStarLv_go/StarUpAtt_go/Label_NowStarAtt_txt").GetComponent<UILabel>();
        Label_NextAtt_txt = mTransform.Find("UpStarLv_go/StarUpAtt_go/Label_NextAtt_txt").GetComponent<UILabel>();
        // The cost label is found inside StarProp01_go, just as the level cost label is inside
        // UpLvprop01_go.
        StarProp01_go = mTransform.Find("UpStarLv_go/StarProp01_go").gameObject;
        Label_upStarNum_txt = mTransform.Find("UpStarLv_go/StarProp01_go/Label_upStarNum_txt").GetComponent<UILabel>();
        // In this panel the material object sits under UpStarLv_go rather than at the root, and
        // its particle system goes through ui_shengxing_waikuang.
        Obj_shengxing_mat_go = mTransform.Find("UpStarLv_go/Obj_shengxing_mat_go").gameObject;
        ui_shengxing01_ps = mTransform.Find("UpStarLv_go/Obj_shengxing_mat_go/ui_shengxing_waikuang/ui_shengxing01_ps").GetComponent<ParticleSystem>();
        // Each button holds a selected and an unselected label object, found by paths under that
        // button.
        Button_upgrade_go = mTransform.Find("Button_upgrade_go").gameObject;
        Label_GSelected_go = mTransform.Find("Button_upgrade_go/Label_GSelected_go").gameObject;
        Label_GUnselected_go = mTransform.Find("Button_upgrade_go/Label_GUnselected_go").gameObject;
        Button_upStar_go = mTransform.Find("Button_upStar_go").gameObject;
        Label_SSelected_go = mTransform.Find("Button_upStar_go/Label_SSelected_go").gameObject;
        Label_SUnselected_go = mTransform.Find("Button_upStar_go/Label_SUnselected_go").gameObject;
        Label_beautyStarName_txt = mTransform.Find("Label_beautyStarName_txt").GetComponent<UILabel>();
        Sprite_beauty_sp = mTransform.Find("Sprite_beauty_sp").GetComponent<UISprite>();
        // Sprite_beautyName has no field; the name label and quality sprite are reached through
        // it.
        Label_BeaName_txt = mTransform.Find("Sprite_beautyName/Label_BeaName_txt").GetComponent<UILabel>();
        Sprite_Quality_sp = mTransform.Find("Sprite_beautyName/Sprite_Quality_sp").GetComponent<UISprite>();
        // The last lookup is Grid_StarLv_go, a direct child of mTransform bound as a plain
        // GameObject.
        Grid_StarLv_go = mTransform.Find("Grid_StarLv_go").gameObject;
	}

    /// <summary>
    /// Runs the base teardown first, then nulls the same fields OnAwake set; a new field needs a
    /// line in both methods.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        MainBG_go = null;
        BG00_go = null;
        BG01_go = null;
        UpLv_go = null;
        Sprite_Patronize_sp = null;
        Sprite_chipNum_sp = null;
        Sprite_chipNumEst_sp = null;
        Label_Exp_txt = null;
        shengji_changtiaoguang_chang_ps = null;
        Label_Introduction_txt = null;
        Label_lv_txt = null;
        UpLvAtt_go = null;
        Label_NowAtt_txt = null;
        Label_NexAtt_txt = null;
        UpLvprop01_go = null;
        Label_upLvNum_txt = null;
        UpStarLv_go = null;
        Sprite_upStar_sp = null;
        UpStar_redHint_go = null;
        ui_shengxing_ps = null;
        Label_StarStory_txt = null;
        Label_nowStarLv_txt = null;
        Label_nextStarLv_txt = null;
        StarUpAtt_go = null;
        Label_NowStarAtt_txt = null;
        Label_NextAtt_txt = null;
        StarProp01_go = null;
        Label_upStarNum_txt = null;
        Obj_shengxing_mat_go = null;
        ui_shengxing01_ps = null;
        Button_upgrade_go = null;
        Label_GSelected_go = null;
        Label_GUnselected_go = null;
        Button_upStar_go = null;
        Label_SSelected_go = null;
        Label_SUnselected_go = null;
        Label_beautyStarName_txt = null;
        Sprite_beauty_sp = null;
        Label_BeaName_txt = null;
        Sprite_Quality_sp = null;
        Grid_StarLv_go = null;
    }

}
