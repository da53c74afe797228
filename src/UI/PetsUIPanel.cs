/*
 * Binds a panel that holds two parallel lists, each a UIPanel with its own MUIWrapContent, plus
 * tag buttons, a drag-scroll view and two item objects. OnAwake resolves the ten fields after the
 * base setup, and OnDestroy nulls each one after the base teardown.
 */
using UnityEngine;

namespace UI
{
    public class PetsUIPanel: PanelBase
    {
    
        // maintain order   
        [HideInInspector]
        public GameObject Button_pet_go;
        [HideInInspector]
        public GameObject Button_chip_go;
        [HideInInspector]
        public GameObject Button_gain_go;
        [HideInInspector]
        public UIDragScrollView Drag_dragScroll_drag;
        [HideInInspector]
        public UIPanel Panel_petList_pn;
        [HideInInspector]
        public MUIWrapContent Wrap_petList_warp;
        [HideInInspector]
        public UIPanel Panel_chipList_pn;
        [HideInInspector]
        public MUIWrapContent Wrap_chipList_warp;
        [HideInInspector]
        public GameObject PetIChiptem_go;
        [HideInInspector]
        public GameObject PetItem_go;

        //methods
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);

            // Button_pet_go and Button_chip_go share a GridTag parent that has no field, while
            // Button_gain_go sits at the root.
            Button_pet_go = mTransform.Find("GridTag/Button_pet_go").gameObject;
            Button_chip_go = mTransform.Find("GridTag/Button_chip_go").gameObject;
            Button_gain_go = mTransform.Find("Button_gain_go").gameObject;
            // The drag object is fetched as a UIDragScrollView component, so its GameObject must
            // carry one, or else the field is null.
            Drag_dragScroll_drag = mTransform.Find("Drag_dragScroll_drag").GetComponent<UIDragScrollView>();
            Panel_petList_pn = mTransform.Find("Panel_petList_pn").GetComponent<UIPanel>();
            Wrap_petList_warp = mTransform.Find("Panel_petList_pn/Wrap_petList_warp").GetComponent<MUIWrapContent>();
            Panel_chipList_pn = mTransform.Find("Panel_chipList_pn").GetComponent<UIPanel>();
            Wrap_chipList_warp = mTransform.Find("Panel_chipList_pn/Wrap_chipList_warp").GetComponent<MUIWrapContent>();
            // Both item objects are children of the root, outside either wrap content.
            PetIChiptem_go = mTransform.Find("PetIChiptem_go").gameObject;
            PetItem_go = mTransform.Find("PetItem_go").gameObject;
            
    
        }
        
        public override void OnDestroy()
        {
            base.OnDestroy();
            Button_pet_go = null;
            Button_chip_go = null;
            Button_gain_go = null;
            Drag_dragScroll_drag = null;
            Panel_petList_pn = null;
            Wrap_petList_warp = null;
            Panel_chipList_pn = null;
            Wrap_chipList_warp = null;
            PetIChiptem_go = null;
            PetItem_go = null;
    
        }
    
    } 
}
