/*
 * Binds the panel's child widgets to typed fields: OnAwake runs the base setup, then resolves each
 * field from a slash-separated path under mTransform with Transform.Find, followed by GetComponent
 * or .gameObject. The fields only hold references. Nothing here sets text, fills the wrap contents
 * or wires buttons, so other code reads the fields between OnAwake and OnDestroy. OnDestroy runs
 * the base teardown and then nulls every field, so any reference read after that point is null.
 */
using UnityEngine;

namespace UI
{
    /// <summary>
    /// The fields are public so other code can read them, but they are hidden from the Inspector,
    /// so they are filled by OnAwake at runtime rather than assigned in the editor.
    /// </summary>
    public class PetLogUIPanel: PanelBase
    {
    
        // maintain order   
        [HideInInspector]
        public UILabel LogTileDes_txt;
        [HideInInspector]
        public UISprite ShowMapBg_sp;
        [HideInInspector]
        public UILabel Adving_txt;
        [HideInInspector]
        public UILabel downTime_txt;
        [HideInInspector]
        public GameObject HaveObtained_go;
        [HideInInspector]
        public UILabel GetDes_txt;
        [HideInInspector]
        public UISprite RewardInfoBg_sp;
        [HideInInspector]
        public UIPanel PanelRewardInfo_pn;
        [HideInInspector]
        public MUIWrapContent Grid_RewardList_warp;
        [HideInInspector]
        public GameObject propicon01_go;
        [HideInInspector]
        public GameObject propicon02_go;
        [HideInInspector]
        public GameObject propicon03_go;
        [HideInInspector]
        public GameObject propicon04_go;
        [HideInInspector]
        public GameObject propicon05_go;
        [HideInInspector]
        public GameObject propicon06_go;
        [HideInInspector]
        public GameObject propicon07_go;
        [HideInInspector]
        public GameObject propicon08_go;
        [HideInInspector]
        public UIPanel PanelLog_pn;
        [HideInInspector]
        public MUIWrapContent Log_warp;
        [HideInInspector]
        public GameObject log01_go;
        [HideInInspector]
        public GameObject log02_go;
        [HideInInspector]
        public GameObject log03_go;
        [HideInInspector]
        public GameObject log04_go;
        [HideInInspector]
        public GameObject log05_go;
        [HideInInspector]
        public UILabel LogInfoItem_txt;
        [HideInInspector]
        public GameObject Button_AdvOk_go;
        [HideInInspector]
        public UILabel AdvOkDes_txt;

        //methods
        public override void OnAwake(GameObject viewGO)
        {
            // The base setup runs before any lookup below reads mTransform.
            base.OnAwake(viewGO);

            // Each path is relative to mTransform. Transform.Find returns null when any name along
            // the path is missing, so the chained GetComponent or .gameObject then throws, and
            // every field after the failing line stays unassigned.
            LogTileDes_txt = mTransform.Find("Bg/LogTileDes_txt").GetComponent<UILabel>();
            ShowMapBg_sp = mTransform.Find("Bg/ShowMapBg_sp").GetComponent<UISprite>();
            Adving_txt = mTransform.Find("Adving_txt").GetComponent<UILabel>();
            // This label is a child of Adving_txt, so deactivating that object also hides this
            // label.
            downTime_txt = mTransform.Find("Adving_txt/downTime_txt").GetComponent<UILabel>();
            HaveObtained_go = mTransform.Find("HaveObtained_go").gameObject;
            GetDes_txt = mTransform.Find("HaveObtained_go/GetDes_txt").GetComponent<UILabel>();
            RewardInfoBg_sp = mTransform.Find("RewardInfoBg_sp").GetComponent<UISprite>();
            // These paths pass through the EnptyRotation90 node, which has no field of its own.
            // Renaming or moving it breaks this lookup and the nine after it.
            PanelRewardInfo_pn = mTransform.Find("RewardInfoBg_sp/EnptyRotation90/PanelRewardInfo_pn").GetComponent<UIPanel>();
            Grid_RewardList_warp = mTransform.Find("RewardInfoBg_sp/EnptyRotation90/PanelRewardInfo_pn/Grid_RewardList_warp").GetComponent<MUIWrapContent>();
            propicon01_go = mTransform.Find("RewardInfoBg_sp/EnptyRotation90/PanelRewardInfo_pn/Grid_RewardList_warp/propicon01_go").gameObject;
            propicon02_go = mTransform.Find("RewardInfoBg_sp/EnptyRotation90/PanelRewardInfo_pn/Grid_RewardList_warp/propicon02_go").gameObject;
            propicon03_go = mTransform.Find("RewardInfoBg_sp/EnptyRotation90/PanelRewardInfo_pn/Grid_RewardList_warp/propicon03_go").gameObject;
            propicon04_go = mTransform.Find("RewardInfoBg_sp/EnptyRotation90/PanelRewardInfo_pn/Grid_RewardList_warp/propicon04_go").gameObject;
            propicon05_go = mTransform.Find("RewardInfoBg_sp/EnptyRotation90/PanelRewardInfo_pn/Grid_RewardList_warp/propicon05_go").gameObject;
            propicon06_go = mTransform.Find("RewardInfoBg_sp/EnptyRotation90/PanelRewardInfo_pn/Grid_RewardList_warp/propicon06_go").gameObject;
            propicon07_go = mTransform.Find("RewardInfoBg_sp/EnptyRotation90/PanelRewardInfo_pn/Grid_RewardList_warp/propicon07_go").gameObject;
            propicon08_go = mTransform.Find("RewardInfoBg_sp/EnptyRotation90/PanelRewardInfo_pn/Grid_RewardList_warp/propicon08_go").gameObject;
            PanelLog_pn = mTransform.Find("PanelLog_pn").GetComponent<UIPanel>();
            Log_warp = mTransform.Find("PanelLog_pn/Log_warp").GetComponent<MUIWrapContent>();
            log01_go = mTransform.Find("PanelLog_pn/Log_warp/log01_go").gameObject;
            log02_go = mTransform.Find("PanelLog_pn/Log_warp/log02_go").gameObject;
            log03_go = mTransform.Find("PanelLog_pn/Log_warp/log03_go").gameObject;
            log04_go = mTransform.Find("PanelLog_pn/Log_warp/log04_go").gameObject;
            log05_go = mTransform.Find("PanelLog_pn/Log_warp/log05_go").gameObject;
            // LogInfoItem_txt sits beside Log_warp under PanelLog_pn, not inside the wrap content
            // with the log rows.
            LogInfoItem_txt = mTransform.Find("PanelLog_pn/LogInfoItem_txt").GetComponent<UILabel>();
            Button_AdvOk_go = mTransform.Find("Button_AdvOk_go").gameObject;
            AdvOkDes_txt = mTransform.Find("Button_AdvOk_go/AdvOkDes_txt").GetComponent<UILabel>();
            
    
        }
        
        /// <summary>
        /// Teardown runs the base OnDestroy first, then drops all 27 cached references, so no
        /// widget stays reachable through this panel's fields.
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            // From here on each field reads null, so code that touches the panel after OnDestroy
            // must check for null or it will throw.
            LogTileDes_txt = null;
            ShowMapBg_sp = null;
            Adving_txt = null;
            downTime_txt = null;
            HaveObtained_go = null;
            GetDes_txt = null;
            RewardInfoBg_sp = null;
            PanelRewardInfo_pn = null;
            Grid_RewardList_warp = null;
            propicon01_go = null;
            propicon02_go = null;
            propicon03_go = null;
            propicon04_go = null;
            propicon05_go = null;
            propicon06_go = null;
            propicon07_go = null;
            propicon08_go = null;
            PanelLog_pn = null;
            Log_warp = null;
            log01_go = null;
            log02_go = null;
            log03_go = null;
            log04_go = null;
            log05_go = null;
            LogInfoItem_txt = null;
            Button_AdvOk_go = null;
            AdvOkDes_txt = null;
    
        }
    
    } 
}
