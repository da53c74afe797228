/// <summary>
/// Looks up seven numbered entries, each an effect object plus a name label and a content label. It
/// also finds a close sprite, a title and a standalone content label. All are found by path under
/// the panel's transform when the view wakes and cleared on destroy. Entry n lives under itemn,
/// with its effect nested one level deeper under itemn/bg. The fields are public and only assigned
/// here.
/// </summary>
public class ArenaInterServicePromotionInfoUIPanel : UI.PanelBase
{
    [UnityEngine.HideInInspector]
    public UISprite Close_sp;
    [UnityEngine.HideInInspector]
    public UILabel Title_txt;
    /// <summary>
    /// The effect fields are GameObjects, not components, so they expose the whole node under
    /// itemN/bg.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Effect1_go;
    [UnityEngine.HideInInspector]
    public UILabel name1_txt;
    [UnityEngine.HideInInspector]
    public UILabel content1_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Effect2_go;
    [UnityEngine.HideInInspector]
    public UILabel name2_txt;
    [UnityEngine.HideInInspector]
    public UILabel content2_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Effect3_go;
    [UnityEngine.HideInInspector]
    public UILabel name3_txt;
    [UnityEngine.HideInInspector]
    public UILabel content3_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Effect4_go;
    [UnityEngine.HideInInspector]
    public UILabel name4_txt;
    [UnityEngine.HideInInspector]
    public UILabel content4_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Effect5_go;
    [UnityEngine.HideInInspector]
    public UILabel name5_txt;
    [UnityEngine.HideInInspector]
    public UILabel content5_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Effect6_go;
    [UnityEngine.HideInInspector]
    public UILabel name6_txt;
    [UnityEngine.HideInInspector]
    public UILabel content6_txt;
    [UnityEngine.HideInInspector]
    public UnityEngine.GameObject Effect7_go;
    [UnityEngine.HideInInspector]
    public UILabel name7_txt;
    [UnityEngine.HideInInspector]
    public UILabel content7_txt;
    /// <summary>
    /// Not tied to any itemN; it is found directly under the panel root.
    /// </summary>
    [UnityEngine.HideInInspector]
    public UILabel content_txt;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        // Comes before the lookups, which read mTransform.
        base.OnAwake(viewGO);

        Close_sp = mTransform.Find("uibg/Close_sp").GetComponent<UISprite>();
        Title_txt = mTransform.Find("uibg/Title_txt").GetComponent<UILabel>();
        // Entry paths follow one pattern: for n from 1 to 7, itemn/bg/Effectn_go, itemn/namen_txt
        // and itemn/contentn_txt. For n = 4 this gives item4/bg/Effect4_go. Adding an entry means
        // a new trio of fields, three lookups and three clears.
        Effect1_go = mTransform.Find("item1/bg/Effect1_go").gameObject;
        name1_txt = mTransform.Find("item1/name1_txt").GetComponent<UILabel>();
        content1_txt = mTransform.Find("item1/content1_txt").GetComponent<UILabel>();
        Effect2_go = mTransform.Find("item2/bg/Effect2_go").gameObject;
        name2_txt = mTransform.Find("item2/name2_txt").GetComponent<UILabel>();
        content2_txt = mTransform.Find("item2/content2_txt").GetComponent<UILabel>();
        // Find returns null for a missing segment, and reading .gameObject on null throws. A
        // missing item3/bg therefore stops OnAwake here and leaves Effect3_go, every later entry
        // field and content_txt unassigned.
        Effect3_go = mTransform.Find("item3/bg/Effect3_go").gameObject;
        name3_txt = mTransform.Find("item3/name3_txt").GetComponent<UILabel>();
        content3_txt = mTransform.Find("item3/content3_txt").GetComponent<UILabel>();
        Effect4_go = mTransform.Find("item4/bg/Effect4_go").gameObject;
        name4_txt = mTransform.Find("item4/name4_txt").GetComponent<UILabel>();
        content4_txt = mTransform.Find("item4/content4_txt").GetComponent<UILabel>();
        Effect5_go = mTransform.Find("item5/bg/Effect5_go").gameObject;
        name5_txt = mTransform.Find("item5/name5_txt").GetComponent<UILabel>();
        content5_txt = mTransform.Find("item5/content5_txt").GetComponent<UILabel>();
        Effect6_go = mTransform.Find("item6/bg/Effect6_go").gameObject;
        name6_txt = mTransform.Find("item6/name6_txt").GetComponent<UILabel>();
        content6_txt = mTransform.Find("item6/content6_txt").GetComponent<UILabel>();
        Effect7_go = mTransform.Find("item7/bg/Effect7_go").gameObject;
        name7_txt = mTransform.Find("item7/name7_txt").GetComponent<UILabel>();
        content7_txt = mTransform.Find("item7/content7_txt").GetComponent<UILabel>();
        // Looked up last, so any earlier failure in this method leaves it unset.
        content_txt = mTransform.Find("content_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        // The base teardown runs first, then each field set in OnAwake is reset to null.
        base.OnDestroy();

        Close_sp = null;
        Title_txt = null;
        Effect1_go = null;
        name1_txt = null;
        content1_txt = null;
        Effect2_go = null;
        name2_txt = null;
        content2_txt = null;
        Effect3_go = null;
        name3_txt = null;
        content3_txt = null;
        Effect4_go = null;
        name4_txt = null;
        content4_txt = null;
        Effect5_go = null;
        name5_txt = null;
        content5_txt = null;
        Effect6_go = null;
        name6_txt = null;
        content6_txt = null;
        // The entry fields are cleared in the same order they were assigned.
        Effect7_go = null;
        name7_txt = null;
        content7_txt = null;
        content_txt = null;
    }

}
