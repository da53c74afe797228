/// <summary>
/// Looks up a large set of widgets by path under the panel's transform when the view wakes, and
/// clears all of them on destroy. The groups are a myitem_go entry, a my area of labels and three
/// icon widgets with count labels, and three numbered entries item1_go to item3_go. A row of button
/// sprites with two button labels and an addTimes_go object completes the set. The numbered entries
/// share one layout: a root object with icon, rank, model, effect, score, name, power and
/// server-name widgets, a node under ui_effect and a succeed sprite. They differ only by the digit
/// in names and paths. The fields are public and only assigned here.
/// </summary>
public class ArenaInterServiceUIPanel : UI.PanelBase
{
    /// <summary>
    /// Root of the entry whose children fill icon_sp through score_txt below. It is held as a
    /// GameObject so the whole node is addressable.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject myitem_go;
    [UnityEngine.HideInInspector]
    public UISprite icon_sp;
    [UnityEngine.HideInInspector]
    public UILabel rank_txt;
    /// <summary>
    /// mModel_go is kept as a GameObject, and EffectGuang_go is its child, found by a path through
    /// it.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject mModel_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject EffectGuang_go;
    [UnityEngine.HideInInspector]
    public UILabel serverName_txt;
    [UnityEngine.HideInInspector]
    public UILabel name_txt;
    [UnityEngine.HideInInspector]
    public UILabel power_txt;
    [UnityEngine.HideInInspector]
    public UILabel score_txt;
    /// <summary>
    /// The fields from rankicon_sp to time_txt all come from children of the my node, not from
    /// myitem_go.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite rankicon_sp;
    [UnityEngine.HideInInspector]
    public UILabel myscore_txt;
    [UnityEngine.HideInInspector]
    public UILabel myrank_txt;
    /// <summary>
    /// Typed as UIWidget rather than UISprite or UILabel. Each IconN_inicon has its count label
    /// iconnumN_txt as a child.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIWidget Icon1_inicon;
    [UnityEngine.HideInInspector]
    public UILabel iconnum1_txt;
    [UnityEngine.HideInInspector]
    public UIWidget Icon2_inicon;
    [UnityEngine.HideInInspector]
    public UILabel iconnum2_txt;
    [UnityEngine.HideInInspector]
    public UIWidget Icon3_inicon;
    [UnityEngine.HideInInspector]
    public UILabel iconnum3_txt;
    [UnityEngine.HideInInspector]
    public UILabel challcetCount_txt;
    [UnityEngine.HideInInspector]
    public UILabel time_txt;
    /// <summary>
    /// The item2_go fields come before item3_go and item1_go in both declaration and lookup order.
    /// Each path is relative to mTransform, so the order changes nothing unless a lookup throws.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject item2_go;
    [UnityEngine.HideInInspector]
    public UISprite icon2_sp;
    [UnityEngine.HideInInspector]
    public UILabel rank2_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject mModel2_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject EffectGuang2_go;
    [UnityEngine.HideInInspector]
    public UILabel score2_txt;
    [UnityEngine.HideInInspector]
    public UILabel name2_txt;
    [UnityEngine.HideInInspector]
    public UILabel power2_txt;
    [UnityEngine.HideInInspector]
    public UILabel serverName2_txt;
    /// <summary>
    /// Found under item2_go/ui_effect, a node that has no field of its own.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ui_kuafujingjichang2_go;
    [UnityEngine.HideInInspector]
    public UISprite succeed2_sp;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject item3_go;
    [UnityEngine.HideInInspector]
    public UISprite icon3_sp;
    [UnityEngine.HideInInspector]
    public UILabel rank3_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject mModel3_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject EffectGuang3_go;
    [UnityEngine.HideInInspector]
    public UILabel serverName3_txt;
    [UnityEngine.HideInInspector]
    public UILabel power3_txt;
    [UnityEngine.HideInInspector]
    public UILabel name3_txt;
    [UnityEngine.HideInInspector]
    public UILabel score3_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ui_kuafujingjichang3_go;
    [UnityEngine.HideInInspector]
    public UISprite succeed3_sp;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject item1_go;
    [UnityEngine.HideInInspector]
    public UISprite icon1_sp;
    [UnityEngine.HideInInspector]
    public UILabel rank1_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject mModel1_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject EffectGuang1_go;
    [UnityEngine.HideInInspector]
    public UILabel score1_txt;
    [UnityEngine.HideInInspector]
    public UILabel name1_txt;
    [UnityEngine.HideInInspector]
    public UILabel power1_txt;
    [UnityEngine.HideInInspector]
    public UILabel serverName1_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject ui_kuafujingjichang1_go;
    [UnityEngine.HideInInspector]
    public UISprite succeed1_sp;
    /// <summary>
    /// change_txt and QuickSweep_txt are labels nested inside their button nodes, so moving a
    /// button in the hierarchy moves its label path too.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UISprite ChangeBtn_sp;
    [UnityEngine.HideInInspector]
    public UILabel change_txt;
    [UnityEngine.HideInInspector]
    public UISprite shopBtn_sp;
    [UnityEngine.HideInInspector]
    public UISprite EmbattleBtn_sp;
    [UnityEngine.HideInInspector]
    public UISprite PromotionInfoBtn_sp;
    [UnityEngine.HideInInspector]
    public UISprite TopBtn_sp;
    [UnityEngine.HideInInspector]
    public UISprite BattleInfo_sp;
    [UnityEngine.HideInInspector]
    public UISprite ScoreInfo_sp;
    [UnityEngine.HideInInspector]
    public UISprite QuickSweepBtn_sp;
    [UnityEngine.HideInInspector]
    public UILabel QuickSweep_txt;
    /// <summary>
    /// Held as a GameObject found directly under the root.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject addTimes_go;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        // Runs before the lookups, which all read mTransform.
        base.OnAwake(viewGO);

        // Each Find resolves a path relative to mTransform. If a segment is missing it returns
        // null, and the .gameObject or GetComponent call on it throws, so OnAwake stops there and
        // every later field stays unassigned.
        myitem_go = mTransform.Find("myitem_go").gameObject;
        icon_sp = mTransform.Find("myitem_go/icon_sp").GetComponent<UISprite>();
        rank_txt = mTransform.Find("myitem_go/rank_txt").GetComponent<UILabel>();
        mModel_go = mTransform.Find("myitem_go/mModel_go").gameObject;
        // The path goes through mModel_go. Moving the effect out from under the model node breaks
        // this lookup even though mModel_go still resolves.
        EffectGuang_go = mTransform.Find("myitem_go/mModel_go/EffectGuang_go").gameObject;
        serverName_txt = mTransform.Find("myitem_go/serverName_txt").GetComponent<UILabel>();
        name_txt = mTransform.Find("myitem_go/name_txt").GetComponent<UILabel>();
        // The power and score labels sit under intermediate nodes named power and score that get
        // no fields. The same holds for each numbered entry.
        power_txt = mTransform.Find("myitem_go/power/power_txt").GetComponent<UILabel>();
        score_txt = mTransform.Find("myitem_go/score/score_txt").GetComponent<UILabel>();
        // From here to time_txt, the lookups switch to the my node.
        rankicon_sp = mTransform.Find("my/rankicon_sp").GetComponent<UISprite>();
        myscore_txt = mTransform.Find("my/myscore_txt").GetComponent<UILabel>();
        myrank_txt = mTransform.Find("my/myrank_txt").GetComponent<UILabel>();
        // Icon1_inicon is at my/Icon1_inicon and its count label is at
        // my/Icon1_inicon/iconnum1_txt. Icons 2 and 3 follow with the digit changed.
        Icon1_inicon = mTransform.Find("my/Icon1_inicon").GetComponent<UIWidget>();
        iconnum1_txt = mTransform.Find("my/Icon1_inicon/iconnum1_txt").GetComponent<UILabel>();
        Icon2_inicon = mTransform.Find("my/Icon2_inicon").GetComponent<UIWidget>();
        iconnum2_txt = mTransform.Find("my/Icon2_inicon/iconnum2_txt").GetComponent<UILabel>();
        Icon3_inicon = mTransform.Find("my/Icon3_inicon").GetComponent<UIWidget>();
        iconnum3_txt = mTransform.Find("my/Icon3_inicon/iconnum3_txt").GetComponent<UILabel>();
        challcetCount_txt = mTransform.Find("my/challcetCount_txt").GetComponent<UILabel>();
        time_txt = mTransform.Find("my/time_txt").GetComponent<UILabel>();
        // For entry n the lookups cover itemn_go, then its icon, rank and model, the effect under
        // mModeln_go, score under score, then name, power under power and server name.
        // ui_effect/ui_kuafujingjichangn_go and succeedn_sp complete the entry. For n = 3 the
        // effect path is item3_go/mModel3_go/EffectGuang3_go.
        item2_go = mTransform.Find("item2_go").gameObject;
        icon2_sp = mTransform.Find("item2_go/icon2_sp").GetComponent<UISprite>();
        rank2_txt = mTransform.Find("item2_go/rank2_txt").GetComponent<UILabel>();
        mModel2_go = mTransform.Find("item2_go/mModel2_go").gameObject;
        EffectGuang2_go = mTransform.Find("item2_go/mModel2_go/EffectGuang2_go").gameObject;
        score2_txt = mTransform.Find("item2_go/score/score2_txt").GetComponent<UILabel>();
        name2_txt = mTransform.Find("item2_go/name2_txt").GetComponent<UILabel>();
        power2_txt = mTransform.Find("item2_go/power/power2_txt").GetComponent<UILabel>();
        serverName2_txt = mTransform.Find("item2_go/serverName2_txt").GetComponent<UILabel>();
        ui_kuafujingjichang2_go = mTransform.Find("item2_go/ui_effect/ui_kuafujingjichang2_go").gameObject;
        succeed2_sp = mTransform.Find("item2_go/succeed2_sp").GetComponent<UISprite>();
        item3_go = mTransform.Find("item3_go").gameObject;
        icon3_sp = mTransform.Find("item3_go/icon3_sp").GetComponent<UISprite>();
        rank3_txt = mTransform.Find("item3_go/rank3_txt").GetComponent<UILabel>();
        mModel3_go = mTransform.Find("item3_go/mModel3_go").gameObject;
        EffectGuang3_go = mTransform.Find("item3_go/mModel3_go/EffectGuang3_go").gameObject;
        // In item3_go the lookups run serverName, power, name, score, whereas items 1 and 2 run
        // score, name, power, serverName. The order only decides which fields stay unset if one
        // lookup throws.
        serverName3_txt = mTransform.Find("item3_go/serverName3_txt").GetComponent<UILabel>();
        power3_txt = mTransform.Find("item3_go/power/power3_txt").GetComponent<UILabel>();
        name3_txt = mTransform.Find("item3_go/name3_txt").GetComponent<UILabel>();
        score3_txt = mTransform.Find("item3_go/score/score3_txt").GetComponent<UILabel>();
        ui_kuafujingjichang3_go = mTransform.Find("item3_go/ui_effect/ui_kuafujingjichang3_go").gameObject;
        succeed3_sp = mTransform.Find("item3_go/succeed3_sp").GetComponent<UISprite>();
        item1_go = mTransform.Find("item1_go").gameObject;
        icon1_sp = mTransform.Find("item1_go/icon1_sp").GetComponent<UISprite>();
        rank1_txt = mTransform.Find("item1_go/rank1_txt").GetComponent<UILabel>();
        mModel1_go = mTransform.Find("item1_go/mModel1_go").gameObject;
        EffectGuang1_go = mTransform.Find("item1_go/mModel1_go/EffectGuang1_go").gameObject;
        score1_txt = mTransform.Find("item1_go/score/score1_txt").GetComponent<UILabel>();
        name1_txt = mTransform.Find("item1_go/name1_txt").GetComponent<UILabel>();
        power1_txt = mTransform.Find("item1_go/power/power1_txt").GetComponent<UILabel>();
        serverName1_txt = mTransform.Find("item1_go/serverName1_txt").GetComponent<UILabel>();
        ui_kuafujingjichang1_go = mTransform.Find("item1_go/ui_effect/ui_kuafujingjichang1_go").gameObject;
        succeed1_sp = mTransform.Find("item1_go/succeed1_sp").GetComponent<UISprite>();
        // If a node exists but lacks the requested component, GetComponent returns null without
        // throwing. A ChangeBtn_sp node without a UISprite would leave ChangeBtn_sp null while the
        // lookups after it still run.
        ChangeBtn_sp = mTransform.Find("ChangeBtn_sp").GetComponent<UISprite>();
        change_txt = mTransform.Find("ChangeBtn_sp/change_txt").GetComponent<UILabel>();
        shopBtn_sp = mTransform.Find("shopBtn_sp").GetComponent<UISprite>();
        EmbattleBtn_sp = mTransform.Find("EmbattleBtn_sp").GetComponent<UISprite>();
        PromotionInfoBtn_sp = mTransform.Find("PromotionInfoBtn_sp").GetComponent<UISprite>();
        TopBtn_sp = mTransform.Find("TopBtn_sp").GetComponent<UISprite>();
        BattleInfo_sp = mTransform.Find("BattleInfo_sp").GetComponent<UISprite>();
        ScoreInfo_sp = mTransform.Find("ScoreInfo_sp").GetComponent<UISprite>();
        QuickSweepBtn_sp = mTransform.Find("QuickSweepBtn_sp").GetComponent<UISprite>();
        QuickSweep_txt = mTransform.Find("QuickSweepBtn_sp/QuickSweep_txt").GetComponent<UILabel>();
        // Last lookup, so it is assigned only if every lookup above succeeded.
        addTimes_go = mTransform.Find("addTimes_go").gameObject;
    }

    public override void OnDestroy()
    {
        // The base teardown runs first, then every field assigned in OnAwake is set back to null.
        base.OnDestroy();

        // When adding a field, add its lookup in OnAwake and its clear here. A field left out here
        // keeps its reference after destroy.
        myitem_go = null;
        icon_sp = null;
        rank_txt = null;
        mModel_go = null;
        EffectGuang_go = null;
        serverName_txt = null;
        name_txt = null;
        power_txt = null;
        score_txt = null;
        rankicon_sp = null;
        myscore_txt = null;
        myrank_txt = null;
        Icon1_inicon = null;
        iconnum1_txt = null;
        Icon2_inicon = null;
        iconnum2_txt = null;
        Icon3_inicon = null;
        iconnum3_txt = null;
        challcetCount_txt = null;
        time_txt = null;
        // The numbered entries are cleared in the order item2, item3, item1, matching OnAwake.
        item2_go = null;
        icon2_sp = null;
        rank2_txt = null;
        mModel2_go = null;
        EffectGuang2_go = null;
        score2_txt = null;
        name2_txt = null;
        power2_txt = null;
        serverName2_txt = null;
        ui_kuafujingjichang2_go = null;
        succeed2_sp = null;
        item3_go = null;
        icon3_sp = null;
        rank3_txt = null;
        mModel3_go = null;
        EffectGuang3_go = null;
        serverName3_txt = null;
        power3_txt = null;
        name3_txt = null;
        score3_txt = null;
        ui_kuafujingjichang3_go = null;
        succeed3_sp = null;
        item1_go = null;
        icon1_sp = null;
        rank1_txt = null;
        mModel1_go = null;
        EffectGuang1_go = null;
        score1_txt = null;
        name1_txt = null;
        power1_txt = null;
        serverName1_txt = null;
        ui_kuafujingjichang1_go = null;
        succeed1_sp = null;
        // Button sprites, their labels and addTimes_go are released last, as they were looked up
        // last.
        ChangeBtn_sp = null;
        change_txt = null;
        shopBtn_sp = null;
        EmbattleBtn_sp = null;
        PromotionInfoBtn_sp = null;
        TopBtn_sp = null;
        BattleInfo_sp = null;
        ScoreInfo_sp = null;
        QuickSweepBtn_sp = null;
        QuickSweep_txt = null;
        addTimes_go = null;
    }

}
