/*
 * Fetches an icon holder, a property group with an info label and a number label, a background
 * sprite, a name label, and a function group with its label. All are found by fixed paths from
 * mTransform once base.OnAwake has run, and OnDestroy nulls the eight references.
 */
using UnityEngine;

/// <summary>
/// 神明 宝石信息面板bag 
/// </summary>
public class GodGemsInfoUIPanel : UI.PanelBase
{
        [HideInInspector ]
        public GameObject InsIcon_go;
        [HideInInspector ]
        public GameObject Obj_Prop_go;
        [HideInInspector ]
        public UILabel Info_txt;
        [HideInInspector ]
        public UILabel Label_num_txt;
        [HideInInspector ]
        public UISprite Sprite_Bace_sp;
        [HideInInspector ]
        public UILabel Lable_name_txt;
        [HideInInspector ]
        public GameObject Function_go;
        [HideInInspector ]
        public UILabel Function_txt;
public override void OnAwake(GameObject viewGO)
{
		base.OnAwake(viewGO);
        this.InsIcon_go = this.mTransform.Find("InsIcon_go").gameObject;
        this.Obj_Prop_go = this.mTransform.Find("Obj_Prop_go").gameObject;
        // Info_txt and Label_num_txt live under Obj_Prop_go, while Sprite_Bace_sp and
        // Lable_name_txt are direct children of the root.
        this.Info_txt = this.mTransform.Find("Obj_Prop_go/Info_txt").GetComponent<UILabel>();
        this.Label_num_txt = this.mTransform.Find("Obj_Prop_go/Label_num_txt").GetComponent<UILabel>();
        this.Sprite_Bace_sp = this.mTransform.Find("Sprite_Bace_sp").GetComponent<UISprite>();
        this.Lable_name_txt = this.mTransform.Find("Lable_name_txt").GetComponent<UILabel>();
        this.Function_go = this.mTransform.Find("Function_go").gameObject;
        // Function_txt is reached through Function_go, so both nodes must keep these names for the
        // lookup to succeed.
        this.Function_txt = this.mTransform.Find("Function_go/Function_txt").GetComponent<UILabel>();
}
public override void OnDestroy()
{
		base.OnDestroy();
        this.InsIcon_go = null;
        this.Obj_Prop_go = null;
        this.Info_txt = null;
        this.Label_num_txt = null;
        this.Sprite_Bace_sp = null;
        this.Lable_name_txt = null;
        this.Function_go = null;
        this.Function_txt = null;
}
}
