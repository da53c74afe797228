/*
 * Fills one sociaty row of the same CrossBoss ranking list. It uses the same prefab paths as
 * CrossBossPlayerItem, but shows the SL section with the sociaty icon and hides the GR section.
 * OnAwake caches the widgets and wires only the Button_GRGuiShu_go press. ResetSociatyItem then
 * copies name, rank, level, score, power and the belong flag from a CrossBossSociatyData into the
 * widgets. The row does not register with AllUpdate, so it changes only when ResetSociatyItem is
 * called again.
 */
using UnityEngine;
using System;
using UI;
using DRARIRO;
public class CrossBossSociatyItem : ItemBase
{
    [HideInInspector] public GameObject ItemBG_go;
    [HideInInspector] public GameObject Item_go;
    [HideInInspector] public GameObject GRTog_go;
    [HideInInspector] public UILabel GRInfoName_txt;
    [HideInInspector] public UILabel GRInfoNum_txt;
    [HideInInspector] public UIGrid BuffList_grd;
    [HideInInspector] public GameObject Button_GuiShu_go;
    [HideInInspector] public GameObject Button_ZengYi_go;
    [HideInInspector] public GameObject Button_YuanHu_go;
    [HideInInspector] public GameObject Button_Plunder_go;
    [HideInInspector] public UILabel PlunderDes_txt;
    [HideInInspector] public GameObject sliderDown_go;
    [HideInInspector] public UISprite selfHP_sp;
    [HideInInspector] public UISprite helpHP_sp;
    [HideInInspector] public GameObject SLTog_go;
    [HideInInspector] public UILabel SLInfoName_txt;
    [HideInInspector] public UILabel SLInfoNum_txt;
    [HideInInspector] public GameObject Button_GRGuiShu_go;
    [HideInInspector] public GameObject UIIcon_go;
    [HideInInspector] public UISprite VIP_sp;
    [HideInInspector] public UISprite SLIcon_sp;
    [HideInInspector] public UILabel ItemRank_txt;
    [HideInInspector] public UILabel RoleName_txt;
    [HideInInspector] public UILabel SociatyName_txt;
    [HideInInspector] public GameObject Line_go;
    [HideInInspector] public GameObject topDoubleBg_go;
    public UISprite yellowBG;
    public GameObject tips_go;
    public Transform tipBg;
    public UILabel ContentTip_txt;

    public UILabel SLpowerDes_txt;
    public UILabel SLpowerNum_txt;

    /// <summary>
    /// Null until ResetSociatyItem runs; OnClickBuffIcon treats null as a 0 percentage.
    /// </summary>
    private CrossBossSociatyData sociaty;
    /// <summary>
    /// Read only in ResetSociatyItem, so it must be set before binding. When true, it shows
    /// topDoubleBg_go and suppresses the yellow background.
    /// </summary>
    public bool isNo1Item = false;//第一名特殊处理
    public override void OnAwake(GameObject go)
    {
        base.OnAwake(go);

        // Paths match the player row's prefab. If a child is missing, Find returns null and
        // OnAwake throws on the next member access.
        Line_go         = mTransform.Find("Line_go").gameObject;
        topDoubleBg_go  = mTransform.Find("topDoubleBg_go").gameObject;
        ItemBG_go = mTransform.Find("ItemBG_go").gameObject;
        Item_go   = mTransform.Find("ItemBG_go/Item_go").gameObject;
        GRTog_go  = mTransform.Find("ItemBG_go/Item_go/GRTog_go").gameObject;
        GRInfoName_txt   = mTransform.Find("ItemBG_go/Item_go/GRTog_go/GRInfoName_txt").GetComponent<UILabel>();
        GRInfoNum_txt    = mTransform.Find("ItemBG_go/Item_go/GRTog_go/GRInfoName_txt/GRInfoNum_txt").GetComponent<UILabel>();
        BuffList_grd     = mTransform.Find("ItemBG_go/Item_go/GRTog_go/BuffList_grd").GetComponent<UIGrid>();
        Button_GuiShu_go = mTransform.Find("ItemBG_go/Item_go/GRTog_go/BuffList_grd/Button_GuiShu_go").gameObject;
        Button_ZengYi_go = mTransform.Find("ItemBG_go/Item_go/GRTog_go/BuffList_grd/Button_ZengYi_go").gameObject;
        Button_YuanHu_go = mTransform.Find("ItemBG_go/Item_go/GRTog_go/BuffList_grd/Button_YuanHu_go").gameObject;
        Button_Plunder_go = mTransform.Find("ItemBG_go/Item_go/GRTog_go/Button_Plunder_go").gameObject;
        PlunderDes_txt = mTransform.Find("ItemBG_go/Item_go/GRTog_go/Button_Plunder_go/PlunderDes_txt").GetComponent<UILabel>();
        sliderDown_go  = mTransform.Find("ItemBG_go/Item_go/GRTog_go/sliderDown_go").gameObject;
        selfHP_sp      = mTransform.Find("ItemBG_go/Item_go/GRTog_go/sliderDown_go/selfHP_sp").GetComponent<UISprite>();
        helpHP_sp      = mTransform.Find("ItemBG_go/Item_go/GRTog_go/sliderDown_go/helpHP_sp").GetComponent<UISprite>();
        SLTog_go  = mTransform.Find("ItemBG_go/Item_go/SLTog_go").gameObject;
        SLInfoName_txt   = mTransform.Find("ItemBG_go/Item_go/SLTog_go/SLInfoName_txt").GetComponent<UILabel>();
        SLInfoNum_txt    = mTransform.Find("ItemBG_go/Item_go/SLTog_go/SLInfoName_txt/SLInfoNum_txt").GetComponent<UILabel>();
        Button_GRGuiShu_go = mTransform.Find("ItemBG_go/Item_go/SLTog_go/Button_GRGuiShu_go").gameObject;
        UIIcon_go   = mTransform.Find("ItemBG_go/Item_go/UIIcon_go").gameObject;
        VIP_sp      = mTransform.Find("ItemBG_go/Item_go/UIIcon_go/VIP_sp").GetComponent<UISprite>();
        SLIcon_sp   = mTransform.Find("ItemBG_go/Item_go/UIIcon_go/SLIcon_sp").GetComponent<UISprite>();
        ItemRank_txt = mTransform.Find("ItemBG_go/Item_go/ItemRank_txt").GetComponent<UILabel>();
        RoleName_txt = mTransform.Find("ItemBG_go/Item_go/RoleName_txt").GetComponent<UILabel>();
        SociatyName_txt = mTransform.Find("ItemBG_go/Item_go/RoleName_txt/SociatyName_txt").GetComponent<UILabel>();
        
        tips_go = mTransform.Find("tips_go").gameObject;
        tipBg = mTransform.Find("tips_go/tipBg");
        ContentTip_txt = mTransform.Find("tips_go/tipBg/ContentTip_txt").GetComponent<UILabel>();

        SLpowerDes_txt = mTransform.Find("ItemBG_go/Item_go/SLTog_go/SLInfoName_txt/SLpowerDes_txt").GetComponent<UILabel>();
        SLpowerNum_txt = mTransform.Find("ItemBG_go/Item_go/SLTog_go/SLInfoName_txt/SLpowerNum_txt").GetComponent<UILabel>();


        // GR widgets such as Button_Plunder_go and the HP sprites are still looked up, but they
        // sit inside the inactive GRTog_go and get no handlers here.
        GRTog_go.gameObject.SetActive(false);
        SLTog_go.gameObject.SetActive(true);
        SLIcon_sp.gameObject.SetActive(true);
        VIP_sp.gameObject.SetActive(false);
        // ItemBG_go's own sprite is the highlight background that ResetSociatyItem toggles.
        yellowBG = ItemBG_go.GetComponent<UISprite>();
        tips_go.SetActive(false);
        // Uses onPress rather than onClick, so the tip shows while the icon is held and hides on
        // release.
        UIEventListener.Get(Button_GRGuiShu_go).onPress = OnClickBuffIcon;
    }

    public override void OnDestroy()
    {
        Line_go = null;
        topDoubleBg_go = null;
        ItemBG_go = null;
        Item_go = null;
        GRTog_go = null;
        GRInfoName_txt = null;
        GRInfoNum_txt = null;
        BuffList_grd = null;
        Button_GuiShu_go = null;
        Button_ZengYi_go = null;
        Button_YuanHu_go = null;
        Button_Plunder_go = null;
        PlunderDes_txt = null;
        sliderDown_go = null;
        selfHP_sp = null;
        helpHP_sp = null;
        SLTog_go = null;
        SLInfoName_txt = null;
        SLInfoNum_txt = null;
        Button_GRGuiShu_go = null;
        UIIcon_go = null;
        VIP_sp = null;
        SLIcon_sp = null;
        ItemRank_txt = null;
        RoleName_txt = null;
        SociatyName_txt = null;
        yellowBG = null;
        tips_go = null;
        tipBg = null;
        ContentTip_txt = null;
        SLpowerDes_txt = null;
        SLpowerNum_txt = null;
        // Only clears references; there is no icon helper or AllUpdate registration to undo in
        // this class.
        base.OnDestroy();
    }

    public void ResetSociatyItem(CrossBossSociatyData sociaty)
    {
        this.sociaty = sociaty;
        topDoubleBg_go.SetActive(isNo1Item);
        // Example: with isNo1Item false and isMySociaty true, the row is yellow; the first row
        // never is.
        yellowBG.enabled        = !isNo1Item && sociaty.isMySociaty;
        RoleName_txt.text       = sociaty.sociatyName;
        ItemRank_txt.text       = sociaty.sociatyRank.ToString();
        // The sociaty level goes through format string 7, while rank and score are shown with
        // plain ToString.
        SociatyName_txt.text    = JSUtil.FormatUIString( 7, new System.Object[] { sociaty.sociatyLV });
        SLInfoName_txt.text     = JSUtil.FormatUIString(129);
        SLInfoNum_txt.text      = sociaty.sociatyScore.ToString();
        SLpowerDes_txt.text     = JSUtil.FormatUIString(200114);
        SLpowerNum_txt.text     = JSUtil.FormatIntToString(sociaty.sociatyPower);       
        // Only this one buff icon is toggled, and unlike the player row, no grid reposition is
        // requested.
        Button_GRGuiShu_go.SetActive(sociaty.IsHaveBossBelong);//  1箱鼓舞
        // sociatyIcon is used directly as a sprite name, so it must exist in the atlas SLIcon_sp
        // already uses.
        SLIcon_sp.spriteName    = sociaty.sociatyIcon;
    }

    public void OnClickBuffIcon(GameObject go, bool isPress)
    {        
        tips_go.SetActive(isPress);
        if (isPress)
        {
            // Read from crossBossData at press time: sociatyBelongBuffPre when a bound sociaty has
            // IsHaveBossBelong, otherwise 0. Example: an unbound row shows 0.
            float persent = sociaty != null ? (sociaty.IsHaveBossBelong ? ALDAREX.GameDataMgr.crossBossData.sociatyBelongBuffPre : 0) : 0 ;
            // Text 200193 is the same format string the player row uses for its IsHaveBossBelong
            // tip line.
            ContentTip_txt.text = JSUtil.FormatUIString(200193, new object[]{ persent});
        }
    }
}
