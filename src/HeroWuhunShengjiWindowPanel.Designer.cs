using System.Collections.Generic;
using UnityEngine;
using UI;

public class HeroWuhunShengjiWindowPanel : PanelBase
{
    [HideInInspector]
    public System.Collections.Generic.List<UnityEngine.GameObject> Obj_att_key_list  = new System.Collections.Generic.List<UnityEngine.GameObject>();
    [HideInInspector]
    public System.Collections.Generic.List<UnityEngine.GameObject> Obj_att_beforValue_list  = new System.Collections.Generic.List<UnityEngine.GameObject>();
    [HideInInspector]
    public System.Collections.Generic.List<UnityEngine.GameObject> Obj_att_backValue_list  = new System.Collections.Generic.List<UnityEngine.GameObject>();
    [HideInInspector]
    public System.Collections.Generic.List<UnityEngine.GameObject> Obj_att_add_value_list  = new System.Collections.Generic.List<UnityEngine.GameObject>();
    [HideInInspector]
    public System.Collections.Generic.List<UnityEngine.GameObject> Obj_lrArrow_list  = new System.Collections.Generic.List<UnityEngine.GameObject>();
    [HideInInspector]
    public System.Collections.Generic.List<UnityEngine.GameObject> Obj_upArrow_list  = new System.Collections.Generic.List<UnityEngine.GameObject>();
    [HideInInspector]
    public UISprite SpriteBG_sp = null;
    [HideInInspector]
    public UISprite Sprite_font_sp = null;
    [HideInInspector]
    public UnityEngine.GameObject Effect_go = null;
    [HideInInspector]
    public UIFBXDisplaySprite FBXDisplay_fbx = null;
    [HideInInspector]
    public UnityEngine.GameObject WuhunUpLv_go = null;
    [HideInInspector]
    public UILabel WuhunLvBefore_txt = null;
    [HideInInspector]
    public UILabel WuhunLvCur_txt = null;
    [HideInInspector]
    public UILabel AllCost_txt = null;


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);	
        this.SpriteBG_sp = mTransform.Find("Obj_BG/SpriteBG_sp").GetComponent<UISprite>();	
        this.Sprite_font_sp = mTransform.Find("Sprite_font_sp").GetComponent<UISprite>();	
        this.Effect_go = mTransform.Find("Sprite_font_sp/Effect_go").gameObject;	
        this.FBXDisplay_fbx = mTransform.Find("FBXDisplay_fbx").GetComponent<UIFBXDisplaySprite>();	
        this.WuhunUpLv_go = mTransform.Find("WuhunUpLv_go").gameObject;	
        this.WuhunLvBefore_txt = mTransform.Find("WuhunUpLv_go/WuhunLvBefore_txt").GetComponent<UILabel>();	
        this.WuhunLvCur_txt = mTransform.Find("WuhunUpLv_go/WuhunLvCur_txt").GetComponent<UILabel>();	
        this.AllCost_txt = mTransform.Find("WuhunUpLv_go/AllCost_txt").GetComponent<UILabel>();
        {
            var objParent = mTransform.Find("Obj_att_key_list");
            for(int i = 0; i < objParent.childCount; i++)
            {
                Obj_att_key_list.Add(objParent.GetChild(i).gameObject);
            }
        }
        {
            var objParent = mTransform.Find("Obj_att_beforValue_list");
            for(int i = 0; i < objParent.childCount; i++)
            {
                Obj_att_beforValue_list.Add(objParent.GetChild(i).gameObject);
            }
        }
        {
            var objParent = mTransform.Find("Obj_att_backValue_list");
            for(int i = 0; i < objParent.childCount; i++)
            {
                Obj_att_backValue_list.Add(objParent.GetChild(i).gameObject);
            }
        }
        {
            var objParent = mTransform.Find("Obj_att_add_value/Obj_att_add_value_list");
            for(int i = 0; i < objParent.childCount; i++)
            {
                Obj_att_add_value_list.Add(objParent.GetChild(i).gameObject);
            }
        }
        {
            var objParent = mTransform.Find("Obj_lrArrow_list");
            for(int i = 0; i < objParent.childCount; i++)
            {
                Obj_lrArrow_list.Add(objParent.GetChild(i).gameObject);
            }
        }
        {
            var objParent = mTransform.Find("Obj_upArrow/Obj_upArrow_list");
            for(int i = 0; i < objParent.childCount; i++)
            {
                Obj_upArrow_list.Add(objParent.GetChild(i).gameObject);
            }
        }
	}

    public override void OnDestroy()
    {
        base.OnDestroy();	
        this.SpriteBG_sp = null;	
        this.Sprite_font_sp = null;	
        this.Effect_go = null;	
        this.FBXDisplay_fbx = null;	
        this.WuhunUpLv_go = null;	
        this.WuhunLvBefore_txt = null;	
        this.WuhunLvCur_txt = null;	
        this.AllCost_txt = null;
        this.Obj_att_key_list.Clear();
        this.Obj_att_beforValue_list.Clear();
        this.Obj_att_backValue_list.Clear();
        this.Obj_att_add_value_list.Clear();
        this.Obj_lrArrow_list.Clear();
        this.Obj_upArrow_list.Clear();
	}
}
