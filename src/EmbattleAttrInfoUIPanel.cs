/*
 * Binds fifteen widgets of an info view to public fields by finding child nodes under the panel's
 * transform. OnAwake calls the base class first and then fills each field from a fixed child path.
 * OnDestroy runs the base teardown and then nulls the same fields, and the fields are public so
 * code outside this class can reach the widgets.
 */
using UnityEngine;

public class EmbattleAttrInfoUIPanel : UI.PanelBase
{
    /// <summary>
    /// HideInInspector keeps these public fields out of the Unity Inspector; their values come from
    /// the lookups in OnAwake.
    /// </summary>
    [HideInInspector]
    public UISprite EmbattleIcon_sp;

    [HideInInspector]
    public UISprite kuang_sp;

    [HideInInspector]
    public UILabel AttrName_txt;

    [HideInInspector]
    public UILabel AddHpLable_txt;

    [HideInInspector]
    public UILabel AddHp_txt;

    [HideInInspector]
    public UISprite arow_sp;

    [HideInInspector]
    public UILabel toAddHp_txt;

    [HideInInspector]
    public UILabel LevelLable_txt;

    [HideInInspector]
    public UILabel Level_txt;

    [HideInInspector]
    public UILabel EmbattleName_txt;

    [HideInInspector]
    public UILabel LockContext_txt;

    [HideInInspector]
    public GameObject CostLable_go;

    [HideInInspector]
    public UILabel cost_txt;

    [HideInInspector]
    public UILabel gold_txt;

    [HideInInspector]
    public UILabel Title_txt;

    /// <summary>
    /// Each path is relative to mTransform and each slash steps one level down the hierarchy. Find
    /// returns null for a missing or renamed node, so the chained GetComponent or gameObject access
    /// throws and the fields after that line stay unassigned.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        EmbattleIcon_sp = mTransform.Find("EmbattleIcon_sp").GetComponent<UISprite>();
        kuang_sp = mTransform.Find("EmbattleIcon_sp/kuang_sp").GetComponent<UISprite>();
        AttrName_txt = mTransform.Find("AttrName_txt").GetComponent<UILabel>();
        AddHpLable_txt = mTransform.Find("AddHpLable_txt").GetComponent<UILabel>();
        AddHp_txt = mTransform.Find("AddHpLable_txt/AddHp_txt").GetComponent<UILabel>();
        arow_sp = mTransform.Find("AddHpLable_txt/arow_sp").GetComponent<UISprite>();
        toAddHp_txt = mTransform.Find("AddHpLable_txt/toAddHp_txt").GetComponent<UILabel>();
        LevelLable_txt = mTransform.Find("LevelLable_txt").GetComponent<UILabel>();
        Level_txt = mTransform.Find("LevelLable_txt/Level_txt").GetComponent<UILabel>();
        EmbattleName_txt = mTransform.Find("EmbattleName_txt").GetComponent<UILabel>();
        LockContext_txt = mTransform.Find("LockContext_txt").GetComponent<UILabel>();
        CostLable_go = mTransform.Find("CostLable_go").gameObject;
        cost_txt = mTransform.Find("CostLable_go/cost_txt").GetComponent<UILabel>();
        // GoldLable is only a path step; no field keeps it.
        gold_txt = mTransform.Find("GoldLable/gold_txt").GetComponent<UILabel>();
        Title_txt = mTransform.Find("uibg/Title_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        // Nulling the fields drops this panel's references; it does not destroy the scene objects
        // they pointed to.
        base.OnDestroy();
        EmbattleIcon_sp = null;
        kuang_sp = null;
        AttrName_txt = null;
        AddHpLable_txt = null;
        AddHp_txt = null;
        arow_sp = null;
        toAddHp_txt = null;
        LevelLable_txt = null;
        Level_txt = null;
        EmbattleName_txt = null;
        LockContext_txt = null;
        CostLable_go = null;
        cost_txt = null;
        gold_txt = null;
        Title_txt = null;

    }

}
