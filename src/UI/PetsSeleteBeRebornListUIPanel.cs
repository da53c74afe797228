/*
 * Binds five widgets of a list panel: a backdrop panel with a close button, a list panel with its
 * wrap content, and one item object. OnAwake fills them after the base setup, and OnDestroy nulls
 * them after the base teardown.
 */
using UnityEngine;

namespace UI
{
    public class PetsSeleteBeRebornListUIPanel: PanelBase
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
        public GameObject PetItem_go;

        //methods
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);

            Panel_bj_pn = mTransform.Find("Panel_bj_pn").GetComponent<UIPanel>();
            Button_Close_go = mTransform.Find("Panel_bj_pn/Button_Close_go").gameObject;
            Panel_list_pn = mTransform.Find("Panel_list_pn").GetComponent<UIPanel>();
            Wrap_list_warp = mTransform.Find("Panel_list_pn/Wrap_list_warp").GetComponent<MUIWrapContent>();
            // PetItem_go is looked up as a direct child of the root, not under Wrap_list_warp, so
            // it is separate from the wrap content's children.
            PetItem_go = mTransform.Find("PetItem_go").gameObject;
            
    
        }
        
        public override void OnDestroy()
        {
            base.OnDestroy();
            Panel_bj_pn = null;
            Button_Close_go = null;
            Panel_list_pn = null;
            Wrap_list_warp = null;
            PetItem_go = null;
    
        }
    
    } 
}
