/// <summary>
/// Looks up two player rows of win, lose and power labels, the win, lose and versus sprites, and a
/// scroll view with its grid. The lookups go by path under the panel's transform when the view
/// wakes, and all of them are released on destroy. Nothing here sets text or visibility; the fields
/// only hold the widgets.
/// </summary>
public class ArenaInterServiceHurtInfoPnlPanel : UI.PanelBase
{
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject bg_go;
    [UnityEngine.HideInInspector]
    public UILabel player01_win_txt;
    [UnityEngine.HideInInspector]
    public UILabel player01_lose_txt;
    [UnityEngine.HideInInspector]
    public UILabel player01_Power_txt;
    [UnityEngine.HideInInspector]
    public UILabel player02_win_txt;
    [UnityEngine.HideInInspector]
    public UILabel player02_lose_txt;
    [UnityEngine.HideInInspector]
    public UILabel player02_Power_txt;
    [UnityEngine.HideInInspector]
    public UISprite Win_sp;
    [UnityEngine.HideInInspector]
    public UISprite Lose_sp;
    [UnityEngine.HideInInspector]
    public UISprite VS_sp;
    [UnityEngine.HideInInspector]
    public UIPanel ScrollView_pn;
    [UnityEngine.HideInInspector]
    public UIGrid Grid_grd;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Item1_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Item2_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Item3_go;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        // Must come before the lookups, which all read mTransform.
        base.OnAwake(viewGO);

        bg_go = mTransform.Find("bg_go").gameObject;
        // The player01 and player02 labels sit side by side under playerbg. Renaming a node there
        // must be matched in these path strings.
        player01_win_txt = mTransform.Find("playerbg/player01_win_txt").GetComponent<UILabel>();
        player01_lose_txt = mTransform.Find("playerbg/player01_lose_txt").GetComponent<UILabel>();
        player01_Power_txt = mTransform.Find("playerbg/player01_Power_txt").GetComponent<UILabel>();
        player02_win_txt = mTransform.Find("playerbg/player02_win_txt").GetComponent<UILabel>();
        player02_lose_txt = mTransform.Find("playerbg/player02_lose_txt").GetComponent<UILabel>();
        player02_Power_txt = mTransform.Find("playerbg/player02_Power_txt").GetComponent<UILabel>();
        // If playerbg/Win_sp exists but has no UISprite, GetComponent returns null without
        // throwing. The field is then null rather than OnAwake failing.
        Win_sp = mTransform.Find("playerbg/Win_sp").GetComponent<UISprite>();
        Lose_sp = mTransform.Find("playerbg/Lose_sp").GetComponent<UISprite>();
        VS_sp = mTransform.Find("playerbg/VS_sp").GetComponent<UISprite>();
        ScrollView_pn = mTransform.Find("ScrollView_pn").GetComponent<UIPanel>();
        // Typed as UIGrid so the grid component is held directly. Its node is a child of
        // ScrollView_pn, the panel looked up just above.
        Grid_grd = mTransform.Find("ScrollView_pn/Grid_grd").GetComponent<UIGrid>();
        // Item1_go to Item3_go are children of the grid's node named Item. They refer to that one
        // node, not to one entry per grid row.
        Item1_go = mTransform.Find("ScrollView_pn/Grid_grd/Item/Item1_go").gameObject;
        Item2_go = mTransform.Find("ScrollView_pn/Grid_grd/Item/Item2_go").gameObject;
        Item3_go = mTransform.Find("ScrollView_pn/Grid_grd/Item/Item3_go").gameObject;
    }

    public override void OnDestroy()
    {
        // Every field set in OnAwake is cleared below, after the base teardown.
        base.OnDestroy();

        bg_go = null;
        player01_win_txt = null;
        player01_lose_txt = null;
        player01_Power_txt = null;
        player02_win_txt = null;
        player02_lose_txt = null;
        player02_Power_txt = null;
        Win_sp = null;
        Lose_sp = null;
        VS_sp = null;
        ScrollView_pn = null;
        Grid_grd = null;
        Item1_go = null;
        Item2_go = null;
        Item3_go = null;
    }

}
