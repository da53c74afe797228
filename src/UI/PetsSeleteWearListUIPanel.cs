/*
 * Binds seven widgets of a list panel: a backdrop and its close button, a list panel and its wrap
 * content, a button with a sprite child, and an item object. OnAwake looks them up after the base
 * setup, and OnDestroy nulls all seven after the base teardown.
 */
using UnityEngine;

namespace UI
{
    public class PetsSeleteWearListUIPanel: PanelBase
    {
    
        // maintain order   
        [HideInInspector]
        public UIPanel Panel_bj_pn;
        [HideInInspector]
        public GameObject Button_Close_go;
        [HideInInspector]
        public UIPanel Panel_list_pn;
        [HideInInspector]
        public MUIWrapContent Wrap_list_warp;
        [HideInInspector]
        public GameObject Button_selete_go;
        [HideInInspector]
        public UISprite Spreti_selete_sp;
        [HideInInspector]
        public GameObject PetItem_go;

        //methods
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);

            Panel_bj_pn = mTransform.Find("Panel_bj_pn").GetComponent<UIPanel>();
            Button_Close_go = mTransform.Find("Panel_bj_pn/Button_Close_go").gameObject;
            Panel_list_pn = mTransform.Find("Panel_list_pn").GetComponent<UIPanel>();
            Wrap_list_warp = mTransform.Find("Panel_list_pn/Wrap_list_warp").GetComponent<MUIWrapContent>();
            Button_selete_go = mTransform.Find("Button_selete_go").gameObject;
            // Spreti_selete_sp is a child of Button_selete_go, so deactivating the button object
            // also hides the sprite.
            Spreti_selete_sp = mTransform.Find("Button_selete_go/Spreti_selete_sp").GetComponent<UISprite>();
            // PetItem_go is a direct child of the root, not under Wrap_list_warp.
            PetItem_go = mTransform.Find("PetItem_go").gameObject;
            
    
        }
        
        public override void OnDestroy()
        {
            base.OnDestroy();
            Panel_bj_pn = null;
            Button_Close_go = null;
            Panel_list_pn = null;
            Wrap_list_warp = null;
            Button_selete_go = null;
            Spreti_selete_sp = null;
            PetItem_go = null;
    
        }
    
    } 
}
