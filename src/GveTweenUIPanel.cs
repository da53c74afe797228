/*
 * Looks up named nodes of a panel view and stores them in typed public fields: the Begin_go,
 * Win_go, Fail_go, Customs_go, CreatTeam_go, HelpTips_go, boxItem_go and Back_go sections plus two
 * root-level nodes. OnAwake runs the base hook, then resolves every field by a fixed path below
 * mTransform. OnDestroy runs the base hook and clears the same fields. The class keeps no state
 * beyond these references, so it only works while its paths match the view's node names.
 */
using UI;
using UnityEngine;

// 此代码由工具从UI Prefab生成。

public class GveTweenUIPanel : PanelBase
{
    /// <summary>
    /// Every field here is public but hidden from Unity's Inspector by this attribute; it holds
    /// null until OnAwake assigns it and null again after OnDestroy.
    /// </summary>
    [HideInInspector]
    public GameObject Begin_go = null;
    [HideInInspector]
    public UISprite Begin_sp = null;
    [HideInInspector]
    public UILabel BeginDes_txt = null;
    [HideInInspector]
    public GameObject Win_go = null;
    [HideInInspector]
    public UISprite Win_sp = null;
    [HideInInspector]
    public UILabel WinDes_txt = null;
    [HideInInspector]
    public GameObject Fail_go = null;
    [HideInInspector]
    public UISprite Fail_sp = null;
    [HideInInspector]
    public GameObject Customs_go = null;
    [HideInInspector]
    public GameObject freeDes_go = null;
    [HideInInspector]
    public UISprite freeNum_sp = null;
    [HideInInspector]
    public GameObject moneyDes_go = null;
    [HideInInspector]
    public GameObject hundred_go = null;
    [HideInInspector]
    public UISprite moneyNum2_sp = null;
    [HideInInspector]
    public UISprite moneyNum1_sp = null;
    [HideInInspector]
    public UISprite moneyNum0_sp = null;
    [HideInInspector]
    public GameObject thousand_go = null;
    [HideInInspector]
    public UISprite moneyNum0003_sp = null;
    [HideInInspector]
    public UISprite moneyNum0002_sp = null;
    [HideInInspector]
    public UISprite moneyNum0001_sp = null;
    [HideInInspector]
    public UISprite moneyNum0000_sp = null;
    [HideInInspector]
    public GameObject boxParent_go = null;
    [HideInInspector]
    public UIGrid rewardList_grd = null;
    [HideInInspector]
    public GameObject sweepBack_go = null;
    [HideInInspector]
    public GameObject CreatTeam_go = null;
    [HideInInspector]
    public UISprite teamtips_sp = null;
    [HideInInspector]
    public GameObject HelpTips_go = null;
    [HideInInspector]
    public UILabel HelpTips_txt = null;
    [HideInInspector]
    public GameObject boxItem_go = null;
    [HideInInspector]
    public GameObject boxeff_go = null;
    [HideInInspector]
    public GameObject UI_zhanyitongguan_baoxiang_guan_go = null;
    [HideInInspector]
    public GameObject UI_zhanyitongguan_baoxiang_kai_go = null;
    [HideInInspector]
    public GameObject guangquan_go = null;
    [HideInInspector]
    public GameObject boxCollider_go = null;
    [HideInInspector]
    public GameObject Back_go = null;
    [HideInInspector]
    public UILabel panelName_txt = null;
    [HideInInspector]
    public UILabel TimeTips_txt = null;
    [HideInInspector]
    public GameObject BGcollider_go = null;

    /// <summary>
    /// Resolves each field in declaration order after base.OnAwake, reading through mTransform.
    /// Transform.Find takes a slash-separated path relative to mTransform and also finds inactive
    /// children. If a path no longer matches, Find returns null and the chained .gameObject or
    /// GetComponent throws NullReferenceException, which stops OnAwake and leaves every later field
    /// null.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Begin_go = mTransform.Find("Begin_go").gameObject;
        // Child paths repeat their parent's name, so renaming the Begin_go node breaks all three
        // Begin_go lookups together.
        Begin_sp = mTransform.Find("Begin_go/Begin_sp").GetComponent<UISprite>();
        BeginDes_txt = mTransform.Find("Begin_go/BeginDes_txt").GetComponent<UILabel>();
        Win_go = mTransform.Find("Win_go").gameObject;
        Win_sp = mTransform.Find("Win_go/Win_sp").GetComponent<UISprite>();
        WinDes_txt = mTransform.Find("Win_go/WinDes_txt").GetComponent<UILabel>();
        Fail_go = mTransform.Find("Fail_go").gameObject;
        Fail_sp = mTransform.Find("Fail_go/Fail_sp").GetComponent<UISprite>();
        Customs_go = mTransform.Find("Customs_go").gameObject;
        freeDes_go = mTransform.Find("Customs_go/freeDes_go").gameObject;
        freeNum_sp = mTransform.Find("Customs_go/freeDes_go/freeNum_sp").GetComponent<UISprite>();
        moneyDes_go = mTransform.Find("Customs_go/moneyDes_go").gameObject;
        // hundred_go holds three sprite children and thousand_go holds four, both under
        // moneyDes_go under Customs_go, so each of these paths is four segments deep, e.g.
        // Customs_go/moneyDes_go/hundred_go/moneyNum2_sp.
        hundred_go = mTransform.Find("Customs_go/moneyDes_go/hundred_go").gameObject;
        moneyNum2_sp = mTransform.Find("Customs_go/moneyDes_go/hundred_go/moneyNum2_sp").GetComponent<UISprite>();
        moneyNum1_sp = mTransform.Find("Customs_go/moneyDes_go/hundred_go/moneyNum1_sp").GetComponent<UISprite>();
        moneyNum0_sp = mTransform.Find("Customs_go/moneyDes_go/hundred_go/moneyNum0_sp").GetComponent<UISprite>();
        thousand_go = mTransform.Find("Customs_go/moneyDes_go/thousand_go").gameObject;
        moneyNum0003_sp = mTransform.Find("Customs_go/moneyDes_go/thousand_go/moneyNum0003_sp").GetComponent<UISprite>();
        moneyNum0002_sp = mTransform.Find("Customs_go/moneyDes_go/thousand_go/moneyNum0002_sp").GetComponent<UISprite>();
        moneyNum0001_sp = mTransform.Find("Customs_go/moneyDes_go/thousand_go/moneyNum0001_sp").GetComponent<UISprite>();
        moneyNum0000_sp = mTransform.Find("Customs_go/moneyDes_go/thousand_go/moneyNum0000_sp").GetComponent<UISprite>();
        // boxParent_go, rewardList_grd and sweepBack_go are direct children of Customs_go; if the
        // rewardList_grd node exists but carries no UIGrid, GetComponent returns null and the
        // field stays null without an error.
        boxParent_go = mTransform.Find("Customs_go/boxParent_go").gameObject;
        rewardList_grd = mTransform.Find("Customs_go/rewardList_grd").GetComponent<UIGrid>();
        sweepBack_go = mTransform.Find("Customs_go/sweepBack_go").gameObject;
        CreatTeam_go = mTransform.Find("CreatTeam_go").gameObject;
        teamtips_sp = mTransform.Find("CreatTeam_go/teamtips_sp").GetComponent<UISprite>();
        HelpTips_go = mTransform.Find("HelpTips_go").gameObject;
        HelpTips_txt = mTransform.Find("HelpTips_go/HelpTips_txt").GetComponent<UILabel>();
        boxItem_go = mTransform.Find("boxItem_go").gameObject;
        // The boxeff node between boxItem_go and boxeff_go gets no field but must keep its name,
        // since it is part of this path and the three after it.
        boxeff_go = mTransform.Find("boxItem_go/boxeff/boxeff_go").gameObject;
        UI_zhanyitongguan_baoxiang_guan_go = mTransform.Find("boxItem_go/boxeff/boxeff_go/UI_zhanyitongguan_baoxiang_guan_go").gameObject;
        UI_zhanyitongguan_baoxiang_kai_go = mTransform.Find("boxItem_go/boxeff/boxeff_go/UI_zhanyitongguan_baoxiang_kai_go").gameObject;
        // The segment shilihongbao (1) must match the node name exactly, including the space and
        // the (1) suffix; guangquan_go sits five levels below boxItem_go.
        guangquan_go = mTransform.Find("boxItem_go/boxeff/boxeff_go/UI_zhanyitongguan_baoxiang_kai_go/shilihongbao (1)/guangquan_go").gameObject;
        boxCollider_go = mTransform.Find("boxItem_go/boxCollider_go").gameObject;
        Back_go = mTransform.Find("Back_go").gameObject;
        panelName_txt = mTransform.Find("Back_go/panelName_txt").GetComponent<UILabel>();
        TimeTips_txt = mTransform.Find("TimeTips_txt").GetComponent<UILabel>();
        BGcollider_go = mTransform.Find("BGcollider_go").gameObject;
    }

    /// <summary>
    /// Runs the base hook first, then sets each field assigned in OnAwake back to null, so these
    /// fields no longer reference the view's objects; any later read sees null.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        // A field added to OnAwake needs its reset added here too, or its reference outlives the
        // view.
        Begin_go = null;
        Begin_sp = null;
        BeginDes_txt = null;
        Win_go = null;
        Win_sp = null;
        WinDes_txt = null;
        Fail_go = null;
        Fail_sp = null;
        Customs_go = null;
        freeDes_go = null;
        freeNum_sp = null;
        moneyDes_go = null;
        hundred_go = null;
        moneyNum2_sp = null;
        moneyNum1_sp = null;
        moneyNum0_sp = null;
        thousand_go = null;
        moneyNum0003_sp = null;
        moneyNum0002_sp = null;
        moneyNum0001_sp = null;
        moneyNum0000_sp = null;
        boxParent_go = null;
        rewardList_grd = null;
        sweepBack_go = null;
        CreatTeam_go = null;
        teamtips_sp = null;
        HelpTips_go = null;
        HelpTips_txt = null;
        boxItem_go = null;
        boxeff_go = null;
        UI_zhanyitongguan_baoxiang_guan_go = null;
        UI_zhanyitongguan_baoxiang_kai_go = null;
        guangquan_go = null;
        boxCollider_go = null;
        Back_go = null;
        panelName_txt = null;
        TimeTips_txt = null;
        BGcollider_go = null;
    }
}
