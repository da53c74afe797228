/*
 * @所有UI界面组件的定义索引
 */


using UnityEngine;








//UI界面控制类，自动生成请勿修改

public class LoyaltySoulBackpackUIPanel : UI.PanelBase
{
    //所有组件索引信息
    #region All Control
    //子物体: /Obj_loyaltySoul_go，组件类型: GameObject
    [HideInInspector]
    public GameObject Obj_loyaltySoul_go;
    //子物体: /Obj_loyaltySoul_go/Panel_loyaltySoul_pn，组件类型: UIPanel
    [HideInInspector]
    public UIPanel Panel_loyaltySoul_pn;
    //子物体: /Obj_loyaltySoul_go/Panel_loyaltySoul_pn/Grid_loyaltySoul_go，组件类型: GameObject
    [HideInInspector]
    public GameObject Grid_loyaltySoul_go;
    //子物体: /Obj_loyaltySoul_go/Button_loyaltySoulRecovery_btn，组件类型: UIButton
    [HideInInspector]
    public UIButton Button_loyaltySoulRecovery_btn;
    //子物体: /Obj_loyaltyReward_go，组件类型: GameObject
    [HideInInspector]
    public GameObject Obj_loyaltyReward_go;
    //子物体: /Obj_loyaltyReward_go/Panel_loyaltyReward_pn，组件类型: UIPanel
    [HideInInspector]
    public UIPanel Panel_loyaltyReward_pn;
    //子物体: /Obj_loyaltyReward_go/Panel_loyaltyReward_pn/Grid_loyaltyReward_go，组件类型: GameObject
    [HideInInspector]
    public GameObject Grid_loyaltyReward_go;
    //子物体: /Toggle/Toggle_loyaltySoul_tog，组件类型: UIToggle
    [HideInInspector]
    public UIToggle Toggle_loyaltySoul_tog;
    //子物体: /Toggle/Toggle_loyaltySoul_tog/loyaltySoul_font_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel loyaltySoul_font_txt;
    //子物体: /Toggle/Toggle_loyaltyReward_tog，组件类型: UIToggle
    [HideInInspector]
    public UIToggle Toggle_loyaltyReward_tog;
    //子物体: /Toggle/Toggle_loyaltyReward_tog/loyaltyReward_font_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel loyaltyReward_font_txt;
    //子物体: /Panel_Tip_pn，组件类型: UIPanel
    [HideInInspector]
    public UIPanel Panel_Tip_pn;
    //子物体: /Panel_Tip_pn/Button_GoToShop_go，组件类型: GameObject
    [HideInInspector]
    public GameObject Button_GoToShop_go;
    //子物体: /Panel_Tip_pn/Button_GoToExplore_go，组件类型: GameObject
    [HideInInspector]
    public GameObject Button_GoToExplore_go;
    //子物体: /Panel_Tip_pn/TipInfo_txt，组件类型: UILabel
    [HideInInspector]
    public UILabel TipInfo_txt;
    #endregion
    //窗体初始化的时候调用，只在窗体创建的时候调用一次
    public override void OnAwake(GameObject viewGO)
    {
        // The base call comes first, and the lookups go through mTransform with paths relative to
        // the panel root. A missing node makes Find return null, so the .gameObject or
        // GetComponent call on it throws and stops the remaining assignments.
        base.OnAwake(viewGO);
        // The soul and reward branches share a layout: a GameObject holding a UIPanel, which holds
        // a grid node. The grid nodes are stored as GameObjects, so no grid component is required
        // on them.
        this.Obj_loyaltySoul_go = mTransform.Find("Obj_loyaltySoul_go").gameObject;
        this.Panel_loyaltySoul_pn = mTransform.Find("Obj_loyaltySoul_go/Panel_loyaltySoul_pn").GetComponent<UIPanel>();
        this.Grid_loyaltySoul_go = mTransform.Find("Obj_loyaltySoul_go/Panel_loyaltySoul_pn/Grid_loyaltySoul_go").gameObject;
        // This button sits under Obj_loyaltySoul_go beside its panel. The reward branch has no
        // matching button.
        this.Button_loyaltySoulRecovery_btn = mTransform.Find("Obj_loyaltySoul_go/Button_loyaltySoulRecovery_btn").GetComponent<UIButton>();
        this.Obj_loyaltyReward_go = mTransform.Find("Obj_loyaltyReward_go").gameObject;
        this.Panel_loyaltyReward_pn = mTransform.Find("Obj_loyaltyReward_go/Panel_loyaltyReward_pn").GetComponent<UIPanel>();
        this.Grid_loyaltyReward_go = mTransform.Find("Obj_loyaltyReward_go/Panel_loyaltyReward_pn/Grid_loyaltyReward_go").gameObject;
        // "Toggle" is only a path segment with no field. Both toggles, each with a label inside
        // it, hang beneath it and fail together if it is renamed.
        this.Toggle_loyaltySoul_tog = mTransform.Find("Toggle/Toggle_loyaltySoul_tog").GetComponent<UIToggle>();
        this.loyaltySoul_font_txt = mTransform.Find("Toggle/Toggle_loyaltySoul_tog/loyaltySoul_font_txt").GetComponent<UILabel>();
        this.Toggle_loyaltyReward_tog = mTransform.Find("Toggle/Toggle_loyaltyReward_tog").GetComponent<UIToggle>();
        this.loyaltyReward_font_txt = mTransform.Find("Toggle/Toggle_loyaltyReward_tog/loyaltyReward_font_txt").GetComponent<UILabel>();
        // Panel_Tip_pn is read as a UIPanel and is also the parent of the three lookups after it.
        this.Panel_Tip_pn = mTransform.Find("Panel_Tip_pn").GetComponent<UIPanel>();
        // Although named like buttons, the two Button_ nodes here are stored as GameObjects and no
        // UIButton is fetched. They only need to exist.
        this.Button_GoToShop_go = mTransform.Find("Panel_Tip_pn/Button_GoToShop_go").gameObject;
        this.Button_GoToExplore_go = mTransform.Find("Panel_Tip_pn/Button_GoToExplore_go").gameObject;
        this.TipInfo_txt = mTransform.Find("Panel_Tip_pn/TipInfo_txt").GetComponent<UILabel>();



    }
    //窗体销毁的时候调用，只在窗体销毁的时候调用一次
    public override void OnDestroy()
    {
        // The base call runs first, then all fifteen references are cleared in the same order as
        // in OnAwake. The nodes are not destroyed by this.
        base.OnDestroy();
        Obj_loyaltySoul_go = null;
        Panel_loyaltySoul_pn = null;
        Grid_loyaltySoul_go = null;
        Button_loyaltySoulRecovery_btn = null;
        Obj_loyaltyReward_go = null;
        Panel_loyaltyReward_pn = null;
        Grid_loyaltyReward_go = null;
        Toggle_loyaltySoul_tog = null;
        loyaltySoul_font_txt = null;
        Toggle_loyaltyReward_tog = null;
        loyaltyReward_font_txt = null;
        Panel_Tip_pn = null;
        Button_GoToShop_go = null;
        Button_GoToExplore_go = null;
        TipInfo_txt = null;

    }
    //以下为用户代码部分，重新生成代码不会被覆盖
    #region UserCode

    #endregion
}
