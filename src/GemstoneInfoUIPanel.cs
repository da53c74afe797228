/*
 * Binds a panel to eight named children under mTransform. OnAwake caches them as public fields and
 * OnDestroy nulls them. Info_txt and Label_num_txt are found inside Obj_Prop_go, and Function_txt
 * is found inside Function_btn.
 */
using UnityEngine;

public class GemstoneInfoUIPanel : UI.PanelBase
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

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // If a child is missing, Find returns null and the .gameObject access throws, which stops
        // the rest of the binding.
        this.InsIcon_go = mTransform.Find("InsIcon_go").gameObject;
        this.Obj_Prop_go = mTransform.Find("Obj_Prop_go").gameObject;
        this.Info_txt = mTransform.Find("Obj_Prop_go/Info_txt").GetComponent<UILabel>();
        this.Label_num_txt = mTransform.Find("Obj_Prop_go/Label_num_txt").GetComponent<UILabel>();
        // Sprite_Bace_sp and Lable_name_txt are looked up by these exact spellings, so the view's
        // child names must match them letter for letter.
        this.Sprite_Bace_sp = mTransform.Find("Sprite_Bace_sp").GetComponent<UISprite>();
        this.Lable_name_txt = mTransform.Find("Lable_name_txt").GetComponent<UILabel>();
        this.Function_btn = mTransform.Find("Function_btn").GetComponent<UIButton>();
        // The label path runs through Function_btn, so the label has to remain that button's
        // child.
        this.Function_txt = mTransform.Find("Function_btn/Function_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Fields are nulled after base teardown, so any read after destruction sees null.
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
