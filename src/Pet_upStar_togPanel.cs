/*
 * Finds the star-level, attribute, special-attribute and operation widgets of a pet star-up panel
 * by path under the panel's root in OnAwake, and releases them in OnDestroy. A missing node makes
 * its Find return null, so the chained call throws and OnAwake ends at that lookup.
 */
using UnityEngine;
using UI;
///界面: 宠物UI面板[升星界面]
public class Pet_upStar_togPanel:PanelBase 
{
    [HideInInspector]
    public UILabel Label_curLv_txt;                     //当前等级
    [HideInInspector]
    public UILabel Label_nextLv_txt;                    //下一等级
    [HideInInspector]
    public UILabel Label_att_key_txt;                   //当前属性名称
    [HideInInspector]
    public UILabel Label_curAtt_txt;                    //当前属性
    [HideInInspector]
    public UILabel Label_nextAtt_txt;                   //下一星属性
    [HideInInspector]
    public UILabel Label_speAtt_txt;                    //技能属性
    [HideInInspector]
    public UILabel Label_term_txt;                      //限制条件
    [HideInInspector]
    public GameObject Obj_mat01_go;                     //道具01
    [HideInInspector]
    public UILabel Label_mat01_txt;                     //道具01
    [HideInInspector]
    public GameObject Obj_mat02_go;                     //道具02
    [HideInInspector]
    public UILabel Label_mat02_txt;                     //道具02
    [HideInInspector]
    public GameObject Button_upStar_go;                 //升星按钮

    /// <summary>
    /// The base call runs first, then each widget is looked up by a path relative to mTransform.
    /// </summary>
    public override void OnAwake ( GameObject viewGO )
    {
        base.OnAwake ( viewGO );
        // The current and next star labels share Obj_starLv, while the attribute labels sit under
        // Obj_att.
        Label_curLv_txt = mTransform.Find("Obj_starLv/Label_curLv_txt").GetComponent<UILabel>();
        Label_nextLv_txt = mTransform.Find("Obj_starLv/Label_nextLv_txt").GetComponent<UILabel>();
        Label_att_key_txt = mTransform.Find("Obj_att/Label_att_key_txt").GetComponent<UILabel>();
        Label_curAtt_txt = mTransform.Find("Obj_att/Label_curAtt_txt").GetComponent<UILabel>();
        Label_nextAtt_txt = mTransform.Find("Obj_att/Label_nextAtt_txt").GetComponent<UILabel>();
        Label_speAtt_txt = mTransform.Find("Obj_speAtt/Label_speAtt_txt").GetComponent<UILabel>();
        Label_term_txt = mTransform.Find("Obj_operation/Label_term_txt").GetComponent<UILabel>();
        // Obj_operation holds exactly two material slots. Each slot's label is looked up as a
        // child of that slot, so moving a label out of its slot breaks the lookup.
        Obj_mat01_go = mTransform.Find("Obj_operation/Obj_mat01_go").gameObject;
        Label_mat01_txt = mTransform.Find("Obj_operation/Obj_mat01_go/Label_mat01_txt").GetComponent<UILabel>();
        Obj_mat02_go = mTransform.Find("Obj_operation/Obj_mat02_go").gameObject;
        Label_mat02_txt = mTransform.Find("Obj_operation/Obj_mat02_go/Label_mat02_txt").GetComponent<UILabel>();
        Button_upStar_go = mTransform.Find("Obj_operation/Button_upStar_go").gameObject;
    }
    /// <summary>
    /// Nulls every field in the order OnAwake set them, after the base teardown. The scene objects
    /// are left alone.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        Label_curLv_txt = null;
        Label_nextLv_txt = null;
        Label_att_key_txt = null;
        Label_curAtt_txt = null;
        Label_nextAtt_txt = null;
        Label_speAtt_txt = null;
        Label_term_txt = null;
        Obj_mat01_go = null;
        Label_mat01_txt = null;
        Obj_mat02_go = null;
        Label_mat02_txt = null;
        Button_upStar_go = null;
    }
}
