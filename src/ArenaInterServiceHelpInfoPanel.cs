/// <summary>
/// Looks up a fixed set of child widgets by hierarchy path under the panel's transform when the
/// view wakes, keeps them in public fields, and sets them back to null on destroy. Most lookups
/// reach into the node named item under GridScrollView_pn/Grid_go, so those fields address that one
/// node's children. The close sprite and the title come from uibg instead.
/// </summary>
public class ArenaInterServiceHelpInfoPanel : UI.PanelBase
{
    /// <summary>
    /// HideInInspector keeps these public fields out of the Unity Inspector. OnAwake overwrites
    /// them anyway.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UIPanel GridScrollView_pn;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Grid_go;
    [UnityEngine.HideInInspector]
    public UILabel Rank_txt;
    [UnityEngine.HideInInspector]
    public UISprite arenaLv_sp;
    [UnityEngine.HideInInspector]
    public UISprite hightArenaLv_sp;
    [UnityEngine.HideInInspector]
    public UILabel HightRank_txt;
    [UnityEngine.HideInInspector]
    public UILabel service_txt;
    [UnityEngine.HideInInspector]
    public UILabel Info_Conent_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject helpItems_go;
    [UnityEngine.HideInInspector]
    public UISprite CloseBtn_sp;
    [UnityEngine.HideInInspector]
    public UILabel Title_txt;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        // Runs before any lookup; every Find below reads mTransform.
        base.OnAwake(viewGO);

        GridScrollView_pn = mTransform.Find("GridScrollView_pn").GetComponent<UIPanel>();
        // Kept as a GameObject rather than a component, so callers get the node itself.
        Grid_go = mTransform.Find("GridScrollView_pn/Grid_go").gameObject;
        // Find resolves the path one name per segment, here five levels deep. If any segment is
        // missing it returns null and GetComponent throws, which ends OnAwake and leaves the later
        // fields unassigned.
        Rank_txt = mTransform.Find("GridScrollView_pn/Grid_go/item/RankLable/Rank_txt").GetComponent<UILabel>();
        arenaLv_sp = mTransform.Find("GridScrollView_pn/Grid_go/item/arenaLvLable/arenaLv_sp").GetComponent<UISprite>();
        hightArenaLv_sp = mTransform.Find("GridScrollView_pn/Grid_go/item/HightRank/hightArenaLv_sp").GetComponent<UISprite>();
        HightRank_txt = mTransform.Find("GridScrollView_pn/Grid_go/item/HightRank/HightRank_txt").GetComponent<UILabel>();
        service_txt = mTransform.Find("GridScrollView_pn/Grid_go/item/service_txt").GetComponent<UILabel>();
        Info_Conent_txt = mTransform.Find("GridScrollView_pn/Grid_go/item/jjcgz/Info_Conent_txt").GetComponent<UILabel>();
        helpItems_go = mTransform.Find("GridScrollView_pn/Grid_go/item/helpItems_go").gameObject;
        CloseBtn_sp = mTransform.Find("uibg/CloseBtn_sp").GetComponent<UISprite>();
        Title_txt = mTransform.Find("uibg/Title_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        // After the base teardown, every field OnAwake assigned is cleared, so later reads of them
        // see null.
        base.OnDestroy();

        GridScrollView_pn = null;
        Grid_go = null;
        Rank_txt = null;
        arenaLv_sp = null;
        hightArenaLv_sp = null;
        HightRank_txt = null;
        service_txt = null;
        Info_Conent_txt = null;
        helpItems_go = null;
        CloseBtn_sp = null;
        Title_txt = null;
    }

}
