/*
 * Binds the eight widgets of a list panel that has a selection count label and two action buttons.
 * OnAwake runs the base setup and then each path lookup under mTransform. OnDestroy runs the base
 * teardown and then nulls all eight fields.
 */
using UnityEngine;

namespace UI
{
    public class PetsSeleteResolveListUIPanel: PanelBase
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
        public UILabel Label_seleteNum_txt;
        [HideInInspector]
        public GameObject PetItem_go;
        [HideInInspector]
        public GameObject Button_all_go;
        [HideInInspector]
        public GameObject Button_ok_go;

        //methods
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);

            Panel_bj_pn = mTransform.Find("Panel_bj_pn").GetComponent<UIPanel>();
            Button_Close_go = mTransform.Find("Panel_bj_pn/Button_Close_go").gameObject;
            Panel_list_pn = mTransform.Find("Panel_list_pn").GetComponent<UIPanel>();
            Wrap_list_warp = mTransform.Find("Panel_list_pn/Wrap_list_warp").GetComponent<MUIWrapContent>();
            // The count label sits under a Label_seleteNumTip node that has no field. If that node
            // is missing, Find returns null and this line throws.
            Label_seleteNum_txt = mTransform.Find("Label_seleteNumTip/Label_seleteNum_txt").GetComponent<UILabel>();
            // PetItem_go is a direct child of the root, outside Wrap_list_warp.
            PetItem_go = mTransform.Find("PetItem_go").gameObject;
            // Both action buttons sit directly under the root rather than inside either panel.
            Button_all_go = mTransform.Find("Button_all_go").gameObject;
            Button_ok_go = mTransform.Find("Button_ok_go").gameObject;
            
    
        }
        
        public override void OnDestroy()
        {
            base.OnDestroy();
            Panel_bj_pn = null;
            Button_Close_go = null;
            Panel_list_pn = null;
            Wrap_list_warp = null;
            Label_seleteNum_txt = null;
            PetItem_go = null;
            Button_all_go = null;
            Button_ok_go = null;
    
        }
    
    } 
}
