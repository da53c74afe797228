/*
 * Binds the widgets of a rank view to fields. OnAwake resolves each widget by its path under
 * mTransform and stores it in a public field, and OnDestroy clears those fields again. The paths
 * hang from three top-level roots. ObjPublic holds the background, own-rank and power labels, and
 * the info, worship, help and reward controls. CrossRankChampions_go holds one sub-tree each for
 * first, second and third place. CrossRankAll_go holds the scrolling list. Other code reads these
 * fields, so they only point at live widgets between OnAwake and OnDestroy.
 */
using UnityEngine;
using UI;

public class CrossRankUIPanel : PanelBase
{

    /// <summary>
    /// HideInInspector keeps these public fields out of the Inspector while leaving them readable
    /// by other scripts. Any value serialized into them is replaced when OnAwake assigns them.
    /// </summary>
    [HideInInspector]
    public GameObject BigBG_go;
    [HideInInspector]
    public UISprite CrossRankTips_sp;
    [HideInInspector]
    public GameObject CrossRankBack_go;
    [HideInInspector]
    public UILabel MyCroosRank_txt;
    [HideInInspector]
    public UILabel MyPowerNum_txt;
    [HideInInspector]
    public GameObject InfoOrBack_go;
    [HideInInspector]
    public UILabel InfoOrBack_txt;
    [HideInInspector]
    public UISprite Worship_sp;
    [HideInInspector]
    public GameObject Help_go;
    [HideInInspector]
    public GameObject Reward_go;
    [HideInInspector]
    public GameObject RewardRed_go;
    /// <summary>
    /// Root of the podium block. The three place nodes below it share one child layout: a power
    /// label, a VIP sprite, a name label and an FBX node. Their names differ only in the First,
    /// Second or Third part.
    /// </summary>
    [HideInInspector]
    public GameObject CrossRankChampions_go;
    [HideInInspector]
    public GameObject CrossRankFirst_go;
    [HideInInspector]
    public UILabel CrossRankFirstPower_txt;
    [HideInInspector]
    public UISprite CrossRankFirstVIP_sp;
    [HideInInspector]
    public UILabel CrossRankFirstName_txt;
    [HideInInspector]
    public GameObject CrossRankFirsFBX_go;
    [HideInInspector]
    public GameObject CrossRankSecond_go;
    [HideInInspector]
    public UILabel CrossRankSecondPower_txt;
    [HideInInspector]
    public UISprite CrossRankSecondVIP_sp;
    [HideInInspector]
    public UILabel CrossRankSecondName_txt;
    [HideInInspector]
    public GameObject CrossRankSecondFBX_go;
    [HideInInspector]
    public GameObject CrossRankThird_go;
    [HideInInspector]
    public UILabel CrossRankThirdPower_txt;
    [HideInInspector]
    public UISprite CrossRankThirdVIP_sp;
    [HideInInspector]
    public UILabel CrossRankThirdName_txt;
    [HideInInspector]
    public GameObject CrossRankThirdFBX_go;
    [HideInInspector]
    public GameObject CrossRankAll_go;
    [HideInInspector]
    public UIPanel CrossRankList_pn;
    /// <summary>
    /// Fetched as a component of the node under CrossRankList_pn. If that node lacks the component,
    /// GetComponent returns null, and the problem only shows when the field is used.
    /// </summary>
    [HideInInspector]
    public MUIWrapContent CrossRankList_warp;
    public override void OnAwake(GameObject viewGO)
    {
        // The lookups below read the inherited mTransform only after base.OnAwake(viewGO) has
        // returned, so anything the base sets up from viewGO is done first.
        base.OnAwake(viewGO);

        // Each path is relative to mTransform and descends one node per slash-separated segment.
        // If a node is renamed or moved in the prefab, Find returns null and the .gameObject
        // access throws a NullReferenceException, which stops every lookup after it.
        BigBG_go = mTransform.Find("ObjPublic/BG/BigBG_go").gameObject;
        CrossRankTips_sp = mTransform.Find("ObjPublic/CrossRankTips_sp").GetComponent<UISprite>();
        CrossRankBack_go = mTransform.Find("ObjPublic/CrossRankBack_go").gameObject;
        MyCroosRank_txt = mTransform.Find("ObjPublic/MyCroosRank_txt").GetComponent<UILabel>();
        MyPowerNum_txt = mTransform.Find("ObjPublic/MyPowerNum_txt").GetComponent<UILabel>();
        InfoOrBack_go = mTransform.Find("ObjPublic/InfoOrBack_go").gameObject;
        // This label is a child of InfoOrBack_go, so deactivating that object also hides the
        // label. RewardRed_go has the same tie to Reward_go.
        InfoOrBack_txt = mTransform.Find("ObjPublic/InfoOrBack_go/InfoOrBack_txt").GetComponent<UILabel>();
        Worship_sp = mTransform.Find("ObjPublic/Worship_sp").GetComponent<UISprite>();
        Help_go = mTransform.Find("ObjPublic/Help_go").gameObject;
        Reward_go = mTransform.Find("ObjPublic/Reward_go").gameObject;
        RewardRed_go = mTransform.Find("ObjPublic/Reward_go/RewardRed_go").gameObject;
        CrossRankChampions_go = mTransform.Find("CrossRankChampions_go").gameObject;
        CrossRankFirst_go = mTransform.Find("CrossRankChampions_go/CrossRankFirst_go").gameObject;
        // For example, CrossRankChampions_go/CrossRankFirst_go/CrossRankFirstPower_txt descends
        // three levels from mTransform: the champions root, then the first-place node, then the
        // label whose UILabel is taken.
        CrossRankFirstPower_txt = mTransform.Find("CrossRankChampions_go/CrossRankFirst_go/CrossRankFirstPower_txt").GetComponent<UILabel>();
        CrossRankFirstVIP_sp = mTransform.Find("CrossRankChampions_go/CrossRankFirst_go/CrossRankFirstVIP_sp").GetComponent<UISprite>();
        CrossRankFirstName_txt = mTransform.Find("CrossRankChampions_go/CrossRankFirst_go/CrossRankFirstName_txt").GetComponent<UILabel>();
        // The path segment must match the prefab node name exactly as written, character for
        // character, or this lookup throws.
        CrossRankFirsFBX_go = mTransform.Find("CrossRankChampions_go/CrossRankFirst_go/CrossRankFirsFBX_go").gameObject;
        CrossRankSecond_go = mTransform.Find("CrossRankChampions_go/CrossRankSecond_go").gameObject;
        CrossRankSecondPower_txt = mTransform.Find("CrossRankChampions_go/CrossRankSecond_go/CrossRankSecondPower_txt").GetComponent<UILabel>();
        CrossRankSecondVIP_sp = mTransform.Find("CrossRankChampions_go/CrossRankSecond_go/CrossRankSecondVIP_sp").GetComponent<UISprite>();
        CrossRankSecondName_txt = mTransform.Find("CrossRankChampions_go/CrossRankSecond_go/CrossRankSecondName_txt").GetComponent<UILabel>();
        CrossRankSecondFBX_go = mTransform.Find("CrossRankChampions_go/CrossRankSecond_go/CrossRankSecondFBX_go").gameObject;
        CrossRankThird_go = mTransform.Find("CrossRankChampions_go/CrossRankThird_go").gameObject;
        CrossRankThirdPower_txt = mTransform.Find("CrossRankChampions_go/CrossRankThird_go/CrossRankThirdPower_txt").GetComponent<UILabel>();
        CrossRankThirdVIP_sp = mTransform.Find("CrossRankChampions_go/CrossRankThird_go/CrossRankThirdVIP_sp").GetComponent<UISprite>();
        CrossRankThirdName_txt = mTransform.Find("CrossRankChampions_go/CrossRankThird_go/CrossRankThirdName_txt").GetComponent<UILabel>();
        CrossRankThirdFBX_go = mTransform.Find("CrossRankChampions_go/CrossRankThird_go/CrossRankThirdFBX_go").gameObject;
        // Third top-level root, beside ObjPublic and CrossRankChampions_go. The list panel sits
        // one level under it and the wrap content two levels under it.
        CrossRankAll_go = mTransform.Find("CrossRankAll_go").gameObject;
        CrossRankList_pn = mTransform.Find("CrossRankAll_go/CrossRankList_pn").GetComponent<UIPanel>();
        CrossRankList_warp = mTransform.Find("CrossRankAll_go/CrossRankList_pn/CrossRankList_warp").GetComponent<MUIWrapContent>();
    }
    public override void OnDestroy()
    {
        // The base teardown runs first, then every cached reference is set to null. Code that
        // reads these fields after destroy gets null rather than the old widget.
        base.OnDestroy();
        BigBG_go = null;
        CrossRankTips_sp = null;
        CrossRankBack_go = null;
        MyCroosRank_txt = null;
        MyPowerNum_txt = null;
        InfoOrBack_go = null;
        InfoOrBack_txt = null;
        Worship_sp = null;
        Help_go = null;
        Reward_go = null;
        RewardRed_go = null;
        CrossRankChampions_go = null;
        CrossRankFirst_go = null;
        CrossRankFirstPower_txt = null;
        CrossRankFirstVIP_sp = null;
        CrossRankFirstName_txt = null;
        CrossRankFirsFBX_go = null;
        CrossRankSecond_go = null;
        CrossRankSecondPower_txt = null;
        CrossRankSecondVIP_sp = null;
        CrossRankSecondName_txt = null;
        CrossRankSecondFBX_go = null;
        CrossRankThird_go = null;
        CrossRankThirdPower_txt = null;
        CrossRankThirdVIP_sp = null;
        CrossRankThirdName_txt = null;
        CrossRankThirdFBX_go = null;
        CrossRankAll_go = null;
        CrossRankList_pn = null;
        CrossRankList_warp = null;
    }
}
