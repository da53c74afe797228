/*
 * Connects the new server rank panel's view to typed fields: a header of labels and sprites under
 * bg, two scrolling areas each made of a UIPanel holding a MUIWrapContent, and two child nodes,
 * RankItem_go and TogItem_go, whose inner parts also get fields of their own. OnAwake fills the
 * fields after the base setup by resolving fixed paths from mTransform, and OnDestroy nulls each
 * of them after the base teardown. A field is only meaningful between those two calls. Any rename
 * in the view hierarchy has to be mirrored in the matching path string.
 */
using UnityEngine;

public class NewServerRankUIPanel : UI.PanelBase
{
    [HideInInspector]
    public UILabel DownTimeDes_txt;
    [HideInInspector]
    public UILabel DownTime_txt;
    [HideInInspector]
    public UILabel CurIntger_txt;
    [HideInInspector]
    public UISprite HelpInfo_sp;
    [HideInInspector]
    public GameObject ActivityBgLeft_go;
    [HideInInspector]
    public GameObject ActivityBgRight_go;
    [HideInInspector]
    public UILabel DayTitle_txt;
    [HideInInspector]
    public UILabel myRankNum_txt;
    [HideInInspector]
    public UILabel myRankDes_txt;
    [HideInInspector]
    public UIPanel Toggle_pn;
    [HideInInspector]
    public MUIWrapContent Toggle_warp;
    [HideInInspector]
    public UIPanel Rank_pn;
    [HideInInspector]
    public MUIWrapContent Rank_warp;
    [HideInInspector]
    public GameObject RankItem_go;
    [HideInInspector]
    public GameObject mybg_go;
    [HideInInspector]
    public GameObject otherbg_go;
    [HideInInspector]
    public UISprite rankNum_sp;
    [HideInInspector]
    public UILabel rankNum_txt;
    [HideInInspector]
    public UILabel roleName_txt;
    [HideInInspector]
    public UILabel integralDes_txt;
    [HideInInspector]
    public UILabel integralNum_txt;
    [HideInInspector]
    public GameObject UIIcon_go;
    [HideInInspector]
    public UIGrid prop_grd;
    [HideInInspector]
    public GameObject TogItem_go;
    [HideInInspector]
    public UISprite ClickBig_sp;
    [HideInInspector]
    public UISprite stateBig_sp;
    [HideInInspector]
    public UILabel titleNameBig_txt;
    [HideInInspector]
    public UILabel dayBig_txt;
    [HideInInspector]
    public UISprite ClickNormal_sp;
    [HideInInspector]
    public UISprite stateNormal_sp;
    [HideInInspector]
    public UILabel titleNameNormal_txt;
    [HideInInspector]
    public UILabel dayNormal_txt;
    public override void OnAwake(GameObject viewGO)
    {
		// The base setup comes first because each lookup below is made through mTransform, which
		// this class does not set.
		base.OnAwake(viewGO);
        // The next nine lookups all begin with bg, so those nodes share one parent. A missing node
        // makes Find return null and the chained call throw, which stops OnAwake at that point.
        DownTimeDes_txt = mTransform.Find("bg/DownTimeDes_txt").GetComponent<UILabel>();
        DownTime_txt = mTransform.Find("bg/DownTime_txt").GetComponent<UILabel>();
        CurIntger_txt = mTransform.Find("bg/CurIntger_txt").GetComponent<UILabel>();
        HelpInfo_sp = mTransform.Find("bg/HelpInfo_sp").GetComponent<UISprite>();
        ActivityBgLeft_go = mTransform.Find("bg/ActivityBgLeft_go").gameObject;
        ActivityBgRight_go = mTransform.Find("bg/ActivityBgRight_go").gameObject;
        DayTitle_txt = mTransform.Find("bg/DayTitle_txt").GetComponent<UILabel>();
        myRankNum_txt = mTransform.Find("bg/myRankNum_txt").GetComponent<UILabel>();
        myRankDes_txt = mTransform.Find("bg/myRankDes_txt").GetComponent<UILabel>();
        // Toggle_warp and Rank_warp each sit directly under their own UIPanel, which is found on
        // the line before with the same path prefix.
        Toggle_pn = mTransform.Find("Tog/Toggle_pn").GetComponent<UIPanel>();
        Toggle_warp = mTransform.Find("Tog/Toggle_pn/Toggle_warp").GetComponent<MUIWrapContent>();
        Rank_pn = mTransform.Find("Rank/Rank_pn").GetComponent<UIPanel>();
        Rank_warp = mTransform.Find("Rank/Rank_pn/Rank_warp").GetComponent<MUIWrapContent>();
        // RankItem_go covers ten lookups: two backgrounds under bg, the rank sprite and four
        // labels under content, and an icon object and grid under prop. All ten paths begin at
        // mTransform, so renaming RankItem_go breaks every one of them.
        RankItem_go = mTransform.Find("RankItem_go").gameObject;
        mybg_go = mTransform.Find("RankItem_go/bg/mybg_go").gameObject;
        otherbg_go = mTransform.Find("RankItem_go/bg/otherbg_go").gameObject;
        rankNum_sp = mTransform.Find("RankItem_go/content/rankNum_sp").GetComponent<UISprite>();
        rankNum_txt = mTransform.Find("RankItem_go/content/rankNum_txt").GetComponent<UILabel>();
        roleName_txt = mTransform.Find("RankItem_go/content/roleName_txt").GetComponent<UILabel>();
        integralDes_txt = mTransform.Find("RankItem_go/content/integralDes_txt").GetComponent<UILabel>();
        integralNum_txt = mTransform.Find("RankItem_go/content/integralNum_txt").GetComponent<UILabel>();
        UIIcon_go = mTransform.Find("RankItem_go/prop/UIIcon_go").gameObject;
        prop_grd = mTransform.Find("RankItem_go/prop/prop_grd").GetComponent<UIGrid>();
        // TogItem_go holds two parallel sets, ClickBig_sp and ClickNormal_sp, each with a state
        // sprite and title and day labels. The two sets' paths differ only in their Big or Normal
        // suffix.
        TogItem_go = mTransform.Find("TogItem_go").gameObject;
        ClickBig_sp = mTransform.Find("TogItem_go/ClickBig_sp").GetComponent<UISprite>();
        stateBig_sp = mTransform.Find("TogItem_go/ClickBig_sp/stateBig_sp").GetComponent<UISprite>();
        titleNameBig_txt = mTransform.Find("TogItem_go/ClickBig_sp/titleNameBig_txt").GetComponent<UILabel>();
        dayBig_txt = mTransform.Find("TogItem_go/ClickBig_sp/dayBig_txt").GetComponent<UILabel>();
        ClickNormal_sp = mTransform.Find("TogItem_go/ClickNormal_sp").GetComponent<UISprite>();
        stateNormal_sp = mTransform.Find("TogItem_go/ClickNormal_sp/stateNormal_sp").GetComponent<UISprite>();
        titleNameNormal_txt = mTransform.Find("TogItem_go/ClickNormal_sp/titleNameNormal_txt").GetComponent<UILabel>();
        dayNormal_txt = mTransform.Find("TogItem_go/ClickNormal_sp/dayNormal_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
		// The fields are cleared only after the base teardown, and any use of them afterwards
		// meets null and throws NullReferenceException.
		base.OnDestroy();
        DownTimeDes_txt = null;
        DownTime_txt = null;
        CurIntger_txt = null;
        HelpInfo_sp = null;
        ActivityBgLeft_go = null;
        ActivityBgRight_go = null;
        DayTitle_txt = null;
        myRankNum_txt = null;
        myRankDes_txt = null;
        Toggle_pn = null;
        Toggle_warp = null;
        Rank_pn = null;
        Rank_warp = null;
        RankItem_go = null;
        mybg_go = null;
        otherbg_go = null;
        rankNum_sp = null;
        rankNum_txt = null;
        roleName_txt = null;
        integralDes_txt = null;
        integralNum_txt = null;
        UIIcon_go = null;
        prop_grd = null;
        TogItem_go = null;
        ClickBig_sp = null;
        stateBig_sp = null;
        titleNameBig_txt = null;
        dayBig_txt = null;
        ClickNormal_sp = null;
        stateNormal_sp = null;
        titleNameNormal_txt = null;
        dayNormal_txt = null;
    }
}
