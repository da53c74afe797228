/*
 * Binds the gem map info panel's children to fields on awake: an icon holder, a property block
 * with an info label and a count label, a background sprite, a name label, and a function button
 * with its caption. On destroy it only drops these references; content and click handling are left
 * to other code.
 */
using UI;
using UnityEngine;

public class GemMapInfoFaceView : UI.PanelBase
{
    [HideInInspector]
    public GameObject InsIcon_go;
    [HideInInspector]
    public GameObject Obj_Prop_go;
    [HideInInspector]
    public UILabel Info_txt;
    [HideInInspector]
    public UILabel Label_num_txt;
    [HideInInspector]
    public UISprite Sprite_Bace_sp;
    [HideInInspector]
    public UILabel Lable_name_txt;
    [HideInInspector]
    public UIButton Function_btn;
    [HideInInspector]
    public UILabel Function_txt;

    public override void OnAwake(UnityEngine.GameObject viewGO)
    {
        base.OnAwake(viewGO);
        InsIcon_go = mTransform.Find("InsIcon_go").gameObject;
        Obj_Prop_go = mTransform.Find("Obj_Prop_go").gameObject;
        // Info_txt and Label_num_txt live under Obj_Prop_go, so hiding that object hides both
        // labels.
        Info_txt = mTransform.Find("Obj_Prop_go/Info_txt").GetComponent<UILabel>();
        Label_num_txt = mTransform.Find("Obj_Prop_go/Label_num_txt").GetComponent<UILabel>();
        Sprite_Bace_sp = mTransform.Find("Sprite_Bace_sp").GetComponent<UISprite>();
        Lable_name_txt = mTransform.Find("Lable_name_txt").GetComponent<UILabel>();
        Function_btn = mTransform.Find("Function_btn").GetComponent<UIButton>();
        Function_txt = mTransform.Find("Function_btn/Function_txt").GetComponent<UILabel>();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        InsIcon_go = null;
        Obj_Prop_go = null;
        Info_txt = null;
        Label_num_txt = null;
        Sprite_Bace_sp = null;
        Lable_name_txt = null;
        Function_btn = null;
        Function_txt = null;

    }
}
