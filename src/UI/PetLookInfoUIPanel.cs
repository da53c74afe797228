/*
 * Caches the widgets of a panel made of a left block, a right block and a row of buttons under
 * Panel_close_pn. OnAwake calls the base setup and then resolves each field by its path below
 * mTransform. OnDestroy calls the base teardown and then nulls all sixteen fields.
 */
using UnityEngine;

namespace UI
{
    public class PetLookInfoUIPanel: PanelBase
    {
    
        // maintain order   
        [HideInInspector]
        public GameObject Obj_Left_go;
        /// <summary>
        /// UIFBXDisplaySprite is looked up the same way as the NGUI widgets; nothing here loads or
        /// assigns what it displays.
        /// </summary>
        [HideInInspector]
        public UIFBXDisplaySprite Texture_pet_fbx;
        [HideInInspector]
        public UILabel Label_name_txt;
        [HideInInspector]
        public UISprite Sprite_Quality_sp;
        [HideInInspector]
        public UISprite Sprite_Quality02_sp;
        [HideInInspector]
        public UISprite Sprite_chipNum_sp;
        [HideInInspector]
        public UILabel Label_ChipNum_txt;
        [HideInInspector]
        public GameObject Obj_Right_go;
        [HideInInspector]
        public UIPanel Panel_close_pn;
        [HideInInspector]
        public GameObject Button_close_go;
        [HideInInspector]
        public GameObject Button_getWay_go;
        [HideInInspector]
        public UISprite Sprite_getway_selete_sp;
        [HideInInspector]
        public UILabel Label_getway_txt;
        [HideInInspector]
        public GameObject Button_info_go;
        [HideInInspector]
        public UISprite Sprite_info_selete_sp;
        [HideInInspector]
        public UILabel Label_info_txt;

        //methods
        public override void OnAwake(GameObject viewGO)
        {
            // The base setup comes first, before any lookup below reads mTransform.
            base.OnAwake(viewGO);

            Obj_Left_go = mTransform.Find("Obj_Left_go").gameObject;
            Texture_pet_fbx = mTransform.Find("Obj_Left_go/Texture_pet_fbx").GetComponent<UIFBXDisplaySprite>();
            Label_name_txt = mTransform.Find("Obj_Left_go/Label_name_txt").GetComponent<UILabel>();
            Sprite_Quality_sp = mTransform.Find("Obj_Left_go/Sprite_Quality_sp").GetComponent<UISprite>();
            // Sprite_Quality02_sp is nested under Sprite_Quality_sp, so deactivating the outer
            // object hides both sprites.
            Sprite_Quality02_sp = mTransform.Find("Obj_Left_go/Sprite_Quality_sp/Sprite_Quality02_sp").GetComponent<UISprite>();
            // The chip sprite and the chip label both sit under Obj_ChipNum, an intermediate node
            // with no field. Renaming that node makes Find return null and these two lookups throw
            // a NullReferenceException.
            Sprite_chipNum_sp = mTransform.Find("Obj_Left_go/Obj_ChipNum/Sprite_chipNum_sp").GetComponent<UISprite>();
            Label_ChipNum_txt = mTransform.Find("Obj_Left_go/Obj_ChipNum/Label_ChipNum_txt").GetComponent<UILabel>();
            Obj_Right_go = mTransform.Find("Obj_Right_go").gameObject;
            Panel_close_pn = mTransform.Find("Panel_close_pn").GetComponent<UIPanel>();
            Button_close_go = mTransform.Find("Panel_close_pn/Button_close_go").gameObject;
            // Button_getWay_go and Button_info_go each hold a sprite and a label child, and all
            // three buttons share the Panel_close_pn parent.
            Button_getWay_go = mTransform.Find("Panel_close_pn/Button_getWay_go").gameObject;
            Sprite_getway_selete_sp = mTransform.Find("Panel_close_pn/Button_getWay_go/Sprite_getway_selete_sp").GetComponent<UISprite>();
            Label_getway_txt = mTransform.Find("Panel_close_pn/Button_getWay_go/Label_getway_txt").GetComponent<UILabel>();
            Button_info_go = mTransform.Find("Panel_close_pn/Button_info_go").gameObject;
            Sprite_info_selete_sp = mTransform.Find("Panel_close_pn/Button_info_go/Sprite_info_selete_sp").GetComponent<UISprite>();
            Label_info_txt = mTransform.Find("Panel_close_pn/Button_info_go/Label_info_txt").GetComponent<UILabel>();
            
    
        }
        
        /// <summary>
        /// Runs the base teardown, then nulls each of the sixteen cached references.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            Obj_Left_go = null;
            Texture_pet_fbx = null;
            Label_name_txt = null;
            Sprite_Quality_sp = null;
            Sprite_Quality02_sp = null;
            Sprite_chipNum_sp = null;
            Label_ChipNum_txt = null;
            Obj_Right_go = null;
            Panel_close_pn = null;
            Button_close_go = null;
            Button_getWay_go = null;
            Sprite_getway_selete_sp = null;
            Label_getway_txt = null;
            Button_info_go = null;
            Sprite_info_selete_sp = null;
            Label_info_txt = null;
    
        }
    
    } 
}
