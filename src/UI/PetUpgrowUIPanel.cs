/*
 * Caches the panel's widgets, including a particle system and a variable-length list of star
 * objects built from the children of one node. OnAwake runs the base setup and then the lookups;
 * the star list is filled by iterating over children rather than by name. OnDestroy clears that
 * list in place and nulls the other fields.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UI
{
    public class PetUpgrowUIPanel: PanelBase
    {
    
        // maintain order   
        [HideInInspector]
        public GameObject Obj_Left_go;
        [HideInInspector]
        public UIFBXDisplaySprite Texture_pet_fbx;
        [HideInInspector]
        public List<GameObject> Grid_star_list = new List<GameObject>();
        [HideInInspector]
        public UILabel Label_name_txt;
        [HideInInspector]
        public GameObject Button_change_go;
        [HideInInspector]
        public GameObject Button_unload_go;
        [HideInInspector]
        public GameObject Obj_Right_go;
        [HideInInspector]
        public GameObject Button_togItem_go;
        [HideInInspector]
        public UIGrid Grid_tag_grd;
        [HideInInspector]
        public UIPanel Panel_close_pn;
        [HideInInspector]
        public GameObject Button_close_go;
        [HideInInspector]
        public ParticleSystem ui_success_ps;
        [HideInInspector]
        public GameObject Button_RuleDescription_go;

        //methods
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);

            Obj_Left_go = mTransform.Find("Obj_Left_go").gameObject;
            Texture_pet_fbx = mTransform.Find("Obj_Left_go/Texture_pet_fbx").GetComponent<UIFBXDisplaySprite>();

	    // Each child of Grid_star_list is added in sibling order, so the list length equals
	    // childCount. Zero children leaves the list empty, and a missing node makes trans null so
	    // the loop throws.
	    Transform trans = mTransform.Find("Obj_Left_go/Grid_star_list");
	    for (int i = 0; i < trans.childCount; ++i)
	    {
			// Add appends, so the list holds one entry per child only while it starts empty; the
			// Clear in OnDestroy restores that before any later OnAwake.
			Grid_star_list.Add(trans.GetChild(i).gameObject);
	    }

            Label_name_txt = mTransform.Find("Obj_Left_go/Label_name_txt").GetComponent<UILabel>();
            Button_change_go = mTransform.Find("Obj_Left_go/Button_change_go").gameObject;
            Button_unload_go = mTransform.Find("Obj_Left_go/Button_unload_go").gameObject;
            Obj_Right_go = mTransform.Find("Obj_Right_go").gameObject;
            Button_togItem_go = mTransform.Find("Button_togItem_go").gameObject;
            Grid_tag_grd = mTransform.Find("Grid_tag_grd").GetComponent<UIGrid>();
            Panel_close_pn = mTransform.Find("Panel_close_pn").GetComponent<UIPanel>();
            Button_close_go = mTransform.Find("Panel_close_pn/Button_close_go").gameObject;
            // The particle system sits under a ui_success node that has no field of its own.
            ui_success_ps = mTransform.Find("ui_success/ui_success_ps").GetComponent<ParticleSystem>();
            Button_RuleDescription_go = mTransform.Find("Button_RuleDescription_go").gameObject;
            
    
        }
        
        public override void OnDestroy()
        {
            base.OnDestroy();
            Obj_Left_go = null;
            Texture_pet_fbx = null;
            Grid_star_list.Clear();
            Label_name_txt = null;
            Button_change_go = null;
            Button_unload_go = null;
            Obj_Right_go = null;
            Button_togItem_go = null;
            Grid_tag_grd = null;
            Panel_close_pn = null;
            Button_close_go = null;
            ui_success_ps = null;
            Button_RuleDescription_go = null;
    
        }
    
    } 
}
