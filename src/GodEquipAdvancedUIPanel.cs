/*
 * Binds a panel to seventeen children under mTransform. Most are grouped in the view under the
 * ObjBG, progressBar, Advanced and AttShow nodes, while Button_close_go sits at the root. OnAwake
 * resolves each path once and caches the result as a public field. OnDestroy nulls all of them
 * after base teardown. The group nodes themselves are not cached, so only their children are
 * reachable through this class.
 */
using UnityEngine;

public class GodEquipAdvancedUIPanel : UI.PanelBase
{
    [HideInInspector]
    public UILabel Label_tile_txt;

    [HideInInspector]
    public GameObject Button_close_go;

    [HideInInspector]
    public UISprite Sprite_chipNum_sp;

    [HideInInspector]
    public UISprite Sprite_chipNumEst_sp;

    [HideInInspector]
    public UILabel Label_chipNum_txt;

    [HideInInspector]
    public GameObject Button_AutoAdvanced_go;

    [HideInInspector]
    public GameObject Button_Advanced_go;

    [HideInInspector]
    public UILabel AwakenLv_txt;

    [HideInInspector]
    public UISprite Sprite_Prop01_sp;

    [HideInInspector]
    public UILabel Label_Prop01Num_txt;

    [HideInInspector]
    public UISprite Sprite_Prop02_sp;

    [HideInInspector]
    public UILabel Label_Prop02Num_txt;

    [HideInInspector]
    public UILabel Label_SuccessRate_txt;

    [HideInInspector]
    public UILabel AdvancedNextAtt_txt;

    [HideInInspector]
    public UILabel AdvancedAtt_txt;

    [HideInInspector]
    public UILabel Label_nowLV_txt;

    [HideInInspector]
    public UILabel Label_nextLV_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // The title label is three levels down, through ObjBG and Sprite_tile. Renaming any node
        // on that path makes Find return null, and the GetComponent call on it then throws.
        this.Label_tile_txt = mTransform.Find("ObjBG/Sprite_tile/Label_tile_txt").GetComponent<UILabel>();
        this.Button_close_go = mTransform.Find("Button_close_go").gameObject;
        // Both chip sprites and the chip label share the parent Sprite_chipNumBg, so they move
        // together if that node is rearranged.
        this.Sprite_chipNum_sp = mTransform.Find("progressBar/Sprite_chipNumBg/Sprite_chipNum_sp").GetComponent<UISprite>();
        this.Sprite_chipNumEst_sp = mTransform.Find("progressBar/Sprite_chipNumBg/Sprite_chipNumEst_sp").GetComponent<UISprite>();
        this.Label_chipNum_txt = mTransform.Find("progressBar/Sprite_chipNumBg/Label_chipNum_txt").GetComponent<UILabel>();
        // The two advance buttons are kept as GameObjects, so no button component is needed on
        // them for binding.
        this.Button_AutoAdvanced_go = mTransform.Find("Advanced/Button_AutoAdvanced_go").gameObject;
        this.Button_Advanced_go = mTransform.Find("Advanced/Button_Advanced_go").gameObject;
        // AwakenLv_txt and Label_SuccessRate_txt sit directly under Advanced, beside the prop
        // sprites rather than inside them.
        this.AwakenLv_txt = mTransform.Find("Advanced/AwakenLv_txt").GetComponent<UILabel>();
        this.Sprite_Prop01_sp = mTransform.Find("Advanced/Sprite_Prop01_sp").GetComponent<UISprite>();
        // Each count label is nested under its own prop sprite: Label_Prop01Num_txt under
        // Sprite_Prop01_sp, and Label_Prop02Num_txt under Sprite_Prop02_sp.
        this.Label_Prop01Num_txt = mTransform.Find("Advanced/Sprite_Prop01_sp/Label_Prop01Num_txt").GetComponent<UILabel>();
        this.Sprite_Prop02_sp = mTransform.Find("Advanced/Sprite_Prop02_sp").GetComponent<UISprite>();
        this.Label_Prop02Num_txt = mTransform.Find("Advanced/Sprite_Prop02_sp/Label_Prop02Num_txt").GetComponent<UILabel>();
        this.Label_SuccessRate_txt = mTransform.Find("Advanced/Label_SuccessRate_txt").GetComponent<UILabel>();
        // The next and current attribute labels each sit inside their own container within
        // AttShow. The two level labels below sit directly under AttShow.
        this.AdvancedNextAtt_txt = mTransform.Find("AttShow/AdvancedNextAtt/AdvancedNextAtt_txt").GetComponent<UILabel>();
        this.AdvancedAtt_txt = mTransform.Find("AttShow/AdvancedAtt/AdvancedAtt_txt").GetComponent<UILabel>();
        this.Label_nowLV_txt = mTransform.Find("AttShow/Label_nowLV_txt").GetComponent<UILabel>();
        this.Label_nextLV_txt = mTransform.Find("AttShow/Label_nextLV_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Every field is set to null after base teardown, so reads after destruction see null.
        Label_tile_txt = null;
        Button_close_go = null;
        Sprite_chipNum_sp = null;
        Sprite_chipNumEst_sp = null;
        Label_chipNum_txt = null;
        Button_AutoAdvanced_go = null;
        Button_Advanced_go = null;
        AwakenLv_txt = null;
        Sprite_Prop01_sp = null;
        Label_Prop01Num_txt = null;
        Sprite_Prop02_sp = null;
        Label_Prop02Num_txt = null;
        Label_SuccessRate_txt = null;
        AdvancedNextAtt_txt = null;
        AdvancedAtt_txt = null;
        Label_nowLV_txt = null;
        Label_nextLV_txt = null;
    }
}
