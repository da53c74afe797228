/*
 * Looks up the nodes of a panel view and stores them in typed fields: three skill slots under
 * rightbg/bg, a title and close button under a separate root-level bg, and a skilllist_pn panel
 * holding ItemGrid_go. OnAwake runs the base hook and then resolves each field by path. OnDestroy
 * runs the base hook and clears the same fields.
 */
using UI;
using UnityEngine;

// 此代码由工具从UI Prefab生成。

public class HallOfFamePropInfoUIPanel : PanelBase
{
    [HideInInspector]
    public UISprite skill1_sp = null;
    [HideInInspector]
    public UISprite mrt1_sp = null;
    [HideInInspector]
    public UILabel skillLv1_txt = null;
    [HideInInspector]
    public UISprite quatily1_sp = null;
    [HideInInspector]
    public UISprite skill2_sp = null;
    [HideInInspector]
    public UISprite mrt2_sp = null;
    [HideInInspector]
    public UILabel skillLv2_txt = null;
    [HideInInspector]
    public UISprite quatily2_sp = null;
    [HideInInspector]
    public UISprite skill3_sp = null;
    [HideInInspector]
    public UISprite mrt3_sp = null;
    [HideInInspector]
    public UILabel skillLv3_txt = null;
    [HideInInspector]
    public UISprite quatily3_sp = null;
    [HideInInspector]
    public UILabel title_txt = null;
    [HideInInspector]
    public GameObject Button_close_go = null;
    [HideInInspector]
    public UIPanel skilllist_pn = null;
    [HideInInspector]
    public GameObject ItemGrid_go = null;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Two different nodes are named bg, one under rightbg and one at the root; Find follows
        // the full path, so rightbg/bg/skill1_sp and bg/title_txt each reach the intended node.
        skill1_sp = mTransform.Find("rightbg/bg/skill1_sp").GetComponent<UISprite>();
        mrt1_sp = mTransform.Find("rightbg/bg/skill1_sp/mrt1_sp").GetComponent<UISprite>();
        skillLv1_txt = mTransform.Find("rightbg/bg/skill1_sp/skillLv1_txt").GetComponent<UILabel>();
        quatily1_sp = mTransform.Find("rightbg/bg/skill1_sp/quatily1_sp").GetComponent<UISprite>();
        skill2_sp = mTransform.Find("rightbg/bg/skill2_sp").GetComponent<UISprite>();
        mrt2_sp = mTransform.Find("rightbg/bg/skill2_sp/mrt2_sp").GetComponent<UISprite>();
        skillLv2_txt = mTransform.Find("rightbg/bg/skill2_sp/skillLv2_txt").GetComponent<UILabel>();
        quatily2_sp = mTransform.Find("rightbg/bg/skill2_sp/quatily2_sp").GetComponent<UISprite>();
        skill3_sp = mTransform.Find("rightbg/bg/skill3_sp").GetComponent<UISprite>();
        mrt3_sp = mTransform.Find("rightbg/bg/skill3_sp/mrt3_sp").GetComponent<UISprite>();
        skillLv3_txt = mTransform.Find("rightbg/bg/skill3_sp/skillLv3_txt").GetComponent<UILabel>();
        quatily3_sp = mTransform.Find("rightbg/bg/skill3_sp/quatily3_sp").GetComponent<UISprite>();
        title_txt = mTransform.Find("bg/title_txt").GetComponent<UILabel>();
        Button_close_go = mTransform.Find("bg/Button_close_go").gameObject;
        // skilllist_pn is read as an NGUI UIPanel and ItemGrid_go is its child, so moving the grid
        // out of that node breaks the second lookup.
        skilllist_pn = mTransform.Find("skilllist_pn").GetComponent<UIPanel>();
        ItemGrid_go = mTransform.Find("skilllist_pn/ItemGrid_go").gameObject;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Each field set in OnAwake is cleared here after the base hook, leaving null for any
        // later read.
        skill1_sp = null;
        mrt1_sp = null;
        skillLv1_txt = null;
        quatily1_sp = null;
        skill2_sp = null;
        mrt2_sp = null;
        skillLv2_txt = null;
        quatily2_sp = null;
        skill3_sp = null;
        mrt3_sp = null;
        skillLv3_txt = null;
        quatily3_sp = null;
        title_txt = null;
        Button_close_go = null;
        skilllist_pn = null;
        ItemGrid_go = null;
    }
}
