/*
 * Finds the power, training-bonus, fragment-cost and breakthrough widgets of a pet training panel
 * by path under the panel's root in OnAwake. It also gathers the direct children of one node into
 * a list. OnDestroy nulls each single reference but empties the list instead, so the list object
 * itself lives on.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;
///界面: 宠物UI面板[训练界面]
public class Pet_upTrain_togPanel:PanelBase 
{
    [HideInInspector]
    public UILabel Label_power_txt;                                         //战力数值
    [HideInInspector]
    public UILabel Label_trainLv_txt;                                       //训练加成等级
    [HideInInspector]
    public UILabel Label_attL_key_txt;                                      //训练加成属性左1
    [HideInInspector]
    public UILabel Label_attL_value_txt;                                    //训练加成数值左1
    [HideInInspector]
    public UILabel Label_attR_key_txt;                                      //训练加成属性右1
    [HideInInspector]
    public UILabel Label_attR_value_txt;                                    //训练加成数值右1
    /// <summary>
    /// The list is created where it is declared, so it is never null, even before OnAwake. OnAwake
    /// only appends to it and never clears it first.
    /// </summary>
    [HideInInspector]
    public List<GameObject> Obj_attribute_list= new List<GameObject>();     //列表:访问特殊属性
    [HideInInspector]
    public UISprite Sprite_have_icon_sp;                                    //当前拥有碎片图标
    [HideInInspector]
    public UILabel Label_have_num_txt;                                      //当前拥有碎片数量
    [HideInInspector]
    public GameObject Obj_cost_num_go;                                      //碎片消耗框
    [HideInInspector]
    public UISprite Sprite_cost_icon_sp;                                    //消耗的碎片图标
    [HideInInspector]
    public UILabel Label_cost_num_txt;                                      //消耗的碎片数量
    [HideInInspector]
    public GameObject Button_onceTrain_go;                                  //一键训练按钮
    [HideInInspector]
    public UILabel Label_onceTain_txt;                                      //一键训练消耗
    [HideInInspector]
    public GameObject Button_train_go;                                      //手动训练按钮
    [HideInInspector]
    public GameObject Button_breach_go;                                     //突破按钮
    [HideInInspector]
    public UILabel Label_progress_txt;                                      //突破进度
    [HideInInspector]
    public UILabel Label_lockTerm_txt;                                      //锁条件

    /// <summary>
    /// The base call comes first, then each widget is looked up by a path relative to mTransform.
    /// The one loop adds a variable number of children.
    /// </summary>
    public override void OnAwake ( GameObject viewGO )
    {
        base.OnAwake ( viewGO );
        Label_power_txt = mTransform.Find("Obj_att/Label_power/Label_power_txt").GetComponent<UILabel>();
        Label_trainLv_txt = mTransform.Find("Obj_att/Label_trainLv/Label_trainLv_txt").GetComponent<UILabel>();
        Label_attL_key_txt = mTransform.Find("Obj_att/Label_attL_key_txt").GetComponent<UILabel>();
        // Each value label is a child of its key label, so its path goes through
        // Label_attL_key_txt or Label_attR_key_txt.
        Label_attL_value_txt = mTransform.Find("Obj_att/Label_attL_key_txt/Label_attL_value_txt").GetComponent<UILabel>();
        Label_attR_key_txt = mTransform.Find("Obj_att/Label_attR_key_txt").GetComponent<UILabel>();
        Label_attR_value_txt = mTransform.Find("Obj_att/Label_attR_key_txt/Label_attR_value_txt").GetComponent<UILabel>();
        Transform t_tran;
        // If Obj_attribute_list is absent, t_trans is null and reading childCount throws, which
        // stops OnAwake before the breach widgets are cached.
        Transform t_trans = mTransform.Find("Obj_attribute_list");
        // Only direct children are added, in sibling order. For example, a node with three
        // children gives list entries 0, 1 and 2 that match sibling indices 0, 1 and 2;
        // grandchildren are skipped, and a node with no children leaves the list empty.
        for(int i=0;i<t_trans.childCount;i++)
        {
            t_tran = t_trans.GetChild(i);
            Obj_attribute_list.Add(t_tran.gameObject);
        }
        Sprite_have_icon_sp = mTransform.Find("Obj_breach/Obj_have_num/Sprite_have_icon_sp").GetComponent<UISprite>();
        Label_have_num_txt = mTransform.Find("Obj_breach/Obj_have_num/Label_have_num_txt").GetComponent<UILabel>();
        // The cost frame is kept as a GameObject, and its icon and count are cached separately
        // from paths inside it.
        Obj_cost_num_go = mTransform.Find("Obj_breach/Obj_cost_num_go").gameObject;
        Sprite_cost_icon_sp = mTransform.Find("Obj_breach/Obj_cost_num_go/Sprite_cost_icon_sp").GetComponent<UISprite>();
        Label_cost_num_txt = mTransform.Find("Obj_breach/Obj_cost_num_go/Label_cost_num_txt").GetComponent<UILabel>();
        // Label_onceTain_txt is a child of the one-click training button, found by a path that
        // goes through that button.
        Button_onceTrain_go = mTransform.Find("Obj_breach/Button_onceTrain_go").gameObject;
        Label_onceTain_txt = mTransform.Find("Obj_breach/Button_onceTrain_go/Label_onceTain_txt").GetComponent<UILabel>();
        Button_train_go = mTransform.Find("Obj_breach/Button_train_go").gameObject;
        Button_breach_go = mTransform.Find("Obj_breach/Button_breach_go").gameObject;
        Label_progress_txt = mTransform.Find("Obj_breach/Label_progress_txt").GetComponent<UILabel>();
        Label_lockTerm_txt = mTransform.Find("Obj_breach/Label_lockTerm_txt").GetComponent<UILabel>();
    }
    /// <summary>
    /// Releases the references after the base teardown. None of the scene objects is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        Label_power_txt = null;
        Label_trainLv_txt = null;
        Label_attL_key_txt = null;
        Label_attL_value_txt = null;
        Label_attR_key_txt = null;
        Label_attR_value_txt = null;
        // The list is emptied rather than set to null, so the same instance can be filled again by
        // a later OnAwake, and a read after destroy sees zero entries instead of throwing.
        Obj_attribute_list.Clear();
        Sprite_have_icon_sp = null;
        Label_have_num_txt = null;
        Obj_cost_num_go = null;
        Sprite_cost_icon_sp = null;
        Label_cost_num_txt = null;
        Button_onceTrain_go = null;
        Label_onceTain_txt = null;
        Button_train_go = null;
        Button_breach_go = null;
        Label_progress_txt = null;
        Label_lockTerm_txt = null;
    }
}
