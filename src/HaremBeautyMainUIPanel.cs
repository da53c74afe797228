// **********************************************************
// 自动生成的界面脚本 - 请不要手动修改！！
// **********************************************************
public class HaremBeautyMainUIPanel : UI.PanelBase
{
    /// <summary>
    /// Each field is public so other code can read it, but hidden from the Inspector. Its value is
    /// never set there, because OnAwake assigns it by path lookup.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject left_go;
    [UnityEngine.HideInInspector]
    public UIPanel Panel_Beauty_pn;
    [UnityEngine.HideInInspector]
    public MUIWrapContent Grid_Beauty_warp;
    [UnityEngine.HideInInspector]
    public UIPanel Panel_BG_pn;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject MainBG_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject BG01_go;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_BookCover_sp;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_TitleRed_sp;
    [UnityEngine.HideInInspector]
    public UILabel Label_BeautyName_txt;
    [UnityEngine.HideInInspector]
    public UILabel Label_TitleName_txt;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_Beauty_sp;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Grid_StarLv_go;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_Details_sp;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_DetailsRed_sp;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_intel_sp;
    [UnityEngine.HideInInspector]
    public UISprite Sprite_Obtain_sp;
    /// <summary>
    /// Binds each field to a node under mTransform by hierarchy path. Each field's name is the last
    /// path segment. Its suffix matches what is fetched: _go keeps the GameObject, _sp a UISprite,
    /// _txt a UILabel, _pn a UIPanel, _warp an MUIWrapContent.
    /// </summary>
    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        // The base call runs before the lookups, all of which read mTransform.
        base.OnAwake(viewGO);

        // Transform.Find returns null when a path is missing. Renaming or moving a node therefore
        // makes the following .gameObject or .GetComponent call throw a NullReferenceException,
        // and the fields after it stay unassigned.
        left_go = mTransform.Find("left_go").gameObject;
        Panel_Beauty_pn = mTransform.Find("left_go/Panel_Beauty_pn").GetComponent<UIPanel>();
        // If the node exists but lacks the requested component, GetComponent returns null without
        // throwing. The problem then shows only when the field is first used.
        Grid_Beauty_warp = mTransform.Find("left_go/Panel_Beauty_pn/Grid_Beauty_warp").GetComponent<MUIWrapContent>();
        Panel_BG_pn = mTransform.Find("left_go/Panel_BG_pn").GetComponent<UIPanel>();
        MainBG_go = mTransform.Find("BG/MainBG_go").gameObject;
        BG01_go = mTransform.Find("BG/BG01_go").gameObject;
        Sprite_BookCover_sp = mTransform.Find("Sprite_BookCover_sp").GetComponent<UISprite>();
        Sprite_TitleRed_sp = mTransform.Find("Sprite_BookCover_sp/Sprite_TitleRed_sp").GetComponent<UISprite>();
        // Sprite_BeautyName and Sprite_TitleName are only path steps here; no field keeps them.
        Label_BeautyName_txt = mTransform.Find("Sprite_BeautyName/Label_BeautyName_txt").GetComponent<UILabel>();
        Label_TitleName_txt = mTransform.Find("Sprite_TitleName/Label_TitleName_txt").GetComponent<UILabel>();
        Sprite_Beauty_sp = mTransform.Find("Sprite_Beauty_sp").GetComponent<UISprite>();
        Grid_StarLv_go = mTransform.Find("Grid_StarLv_go").gameObject;
        Sprite_Details_sp = mTransform.Find("Sprite_Details_sp").GetComponent<UISprite>();
        Sprite_DetailsRed_sp = mTransform.Find("Sprite_Details_sp/Sprite_DetailsRed_sp").GetComponent<UISprite>();
        Sprite_intel_sp = mTransform.Find("Sprite_intel_sp").GetComponent<UISprite>();
        Sprite_Obtain_sp = mTransform.Find("Sprite_Obtain_sp").GetComponent<UISprite>();
	}//public override void OnAwake(GameObject viewGO)

    /// <summary>
    /// Runs the base teardown, then clears every field OnAwake set, so this panel object no longer
    /// holds the view's objects and later reads see null.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        left_go = null;
        Panel_Beauty_pn = null;
        Grid_Beauty_warp = null;
        Panel_BG_pn = null;
        MainBG_go = null;
        BG01_go = null;
        Sprite_BookCover_sp = null;
        Sprite_TitleRed_sp = null;
        Label_BeautyName_txt = null;
        Label_TitleName_txt = null;
        Sprite_Beauty_sp = null;
        Grid_StarLv_go = null;
        Sprite_Details_sp = null;
        Sprite_DetailsRed_sp = null;
        Sprite_intel_sp = null;
        Sprite_Obtain_sp = null;
    }//public override void OnDestroy()
}//public class HaremBeautyMainUIPanel : UI.PanelBase
