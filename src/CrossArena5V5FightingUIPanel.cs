/// <summary>
/// Caches the widgets of a two-sided screen: for our side and the enemy side, a name label, a group
/// object and a power label. It also holds a background, two corner markers and one more object at
/// the root. OnAwake fills them by path after the base wakes, and OnDestroy clears them after the
/// base teardown.
/// </summary>
public class CrossArena5V5FightingUIPanel : UI.PanelBase
{
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject BG_go;
    [UnityEngine.HideInInspector]
    public UILabel OurGroupName_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject OurGroup_go;
    [UnityEngine.HideInInspector]
    public UILabel OurGroupPower_txt;
    [UnityEngine.HideInInspector]
    public UILabel EnemyGroupName_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject EnemyGroup_go;
    [UnityEngine.HideInInspector]
    public UILabel EnemyGroupPower_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject DrapLimitDownLeft_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject DrapLimitTopRight_go;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject CrossArenaFighting_go;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        BG_go = mTransform.Find("BG/BG_go").gameObject;
        // Name labels sit two levels down, under OurGroup and then OurGroupName, while the group
        // object and power label are direct children of OurGroup.
        OurGroupName_txt = mTransform.Find("OurGroup/OurGroupName/OurGroupName_txt").GetComponent<UILabel>();
        OurGroup_go = mTransform.Find("OurGroup/OurGroup_go").gameObject;
        OurGroupPower_txt = mTransform.Find("OurGroup/OurGroupPower_txt").GetComponent<UILabel>();
        // The enemy side mirrors our side path for path, so a layout change to one block must be
        // repeated in the other for both sets of lookups to resolve.
        EnemyGroupName_txt = mTransform.Find("EnemyGroup/EnemyGroupName/EnemyGroupName_txt").GetComponent<UILabel>();
        EnemyGroup_go = mTransform.Find("EnemyGroup/EnemyGroup_go").gameObject;
        EnemyGroupPower_txt = mTransform.Find("EnemyGroup/EnemyGroupPower_txt").GetComponent<UILabel>();
        DrapLimitDownLeft_go = mTransform.Find("DrapLimitDownLeft_go").gameObject;
        DrapLimitTopRight_go = mTransform.Find("DrapLimitTopRight_go").gameObject;
        CrossArenaFighting_go = mTransform.Find("CrossArenaFighting_go").gameObject;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        BG_go = null;
        OurGroupName_txt = null;
        OurGroup_go = null;
        OurGroupPower_txt = null;
        EnemyGroupName_txt = null;
        EnemyGroup_go = null;
        EnemyGroupPower_txt = null;
        DrapLimitDownLeft_go = null;
        DrapLimitTopRight_go = null;
        CrossArenaFighting_go = null;
    }
}
