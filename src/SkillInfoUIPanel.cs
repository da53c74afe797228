/*
 * Binds a view's close button GameObject, an icon widget and four labels to fields. OnAwake finds
 * them by path after base.OnAwake, and OnDestroy clears them after base.OnDestroy.
 */
using UnityEngine;
using UI;
	public class SkillInfoUIPanel : UI.PanelBase {
        [HideInInspector]
        public GameObject Button_close_go;
        /// <summary>
        /// Fetched as the UIWidget type, so any component of a type derived from UIWidget on
        /// Icon_inicon satisfies the lookup.
        /// </summary>
        [HideInInspector]
        public UIWidget Icon_inicon;
        [HideInInspector]
        public UILabel Label_name_txt;
        [HideInInspector]
        public UIPanel Info_pn;
        [HideInInspector]
        public UILabel Label_des_txt;
        [HideInInspector]
        public UILabel Label_type_txt;
        [HideInInspector]
        public UILabel Label_level_txt;
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            Button_close_go = mTransform.Find("Button_close_go").gameObject;
            Icon_inicon = mTransform.Find("Icon_inicon").GetComponent<UIWidget>();
            Label_name_txt = mTransform.Find("Label_name_txt").GetComponent<UILabel>();
            // Info_pn and Label_des_txt are the only nodes reached through Obj_describe, which
            // itself is not stored.
            Info_pn = mTransform.Find("Obj_describe/Info_pn").GetComponent<UIPanel>();
            Label_des_txt = mTransform.Find("Obj_describe/Info_pn/Label_des_txt").GetComponent<UILabel>();
            Label_type_txt = mTransform.Find("Label_type_txt").GetComponent<UILabel>();
            Label_level_txt = mTransform.Find("Label_level_txt").GetComponent<UILabel>();
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
            Button_close_go = null; 
            Icon_inicon = null; 
            Label_name_txt = null; 
            Info_pn = null; 
            Label_des_txt = null; 
            Label_type_txt = null; 
            Label_level_txt = null;
        }
	}
