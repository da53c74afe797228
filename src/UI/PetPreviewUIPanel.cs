/*
 * Resolves the panel's card area into fields: four level groups under Grid_Card_go, each a
 * GameObject with a UIGrid child, plus a tip label and a drag object. OnAwake does the lookups
 * after the base setup, and OnDestroy nulls the fields after the base teardown.
 */
using UnityEngine;

namespace UI
{
    public class PetPreviewUIPanel: PanelBase
    {
    
        // maintain order   
        [HideInInspector]
        public UILabel Tips_txt;
        [HideInInspector]
        public UIPanel Panel_Card_pn;
        /// <summary>
        /// Grid_Card_go is a plain GameObject, not a UIGrid; the UIGrid components sit one level
        /// deeper, inside each level object.
        /// </summary>
        [HideInInspector]
        public GameObject Grid_Card_go;
        /// <summary>
        /// The levels run from 02 to 05. Each pair is a container object plus the UIGrid inside it,
        /// so deactivating the container hides its grid.
        /// </summary>
        [HideInInspector]
        public GameObject level02_go;
        [HideInInspector]
        public UIGrid Level02_grd;
        [HideInInspector]
        public GameObject level03_go;
        [HideInInspector]
        public UIGrid Level03_grd;
        [HideInInspector]
        public GameObject level04_go;
        [HideInInspector]
        public UIGrid Level04_grd;
        [HideInInspector]
        public GameObject level05_go;
        [HideInInspector]
        public UIGrid Level05_grd;
        [HideInInspector]
        public GameObject dragScroll_go;

        //methods
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);

            // The Tips_txt path goes through the BG and Sprite nodes, which have no fields. If
            // either node is missing, Find returns null and this line throws.
            Tips_txt = mTransform.Find("BG/Sprite/Tips_txt").GetComponent<UILabel>();
            Panel_Card_pn = mTransform.Find("Panel_Card_pn").GetComponent<UIPanel>();
            Grid_Card_go = mTransform.Find("Panel_Card_pn/Grid_Card_go").gameObject;
            level02_go = mTransform.Find("Panel_Card_pn/Grid_Card_go/level02_go").gameObject;
            Level02_grd = mTransform.Find("Panel_Card_pn/Grid_Card_go/level02_go/Level02_grd").GetComponent<UIGrid>();
            level03_go = mTransform.Find("Panel_Card_pn/Grid_Card_go/level03_go").gameObject;
            Level03_grd = mTransform.Find("Panel_Card_pn/Grid_Card_go/level03_go/Level03_grd").GetComponent<UIGrid>();
            level04_go = mTransform.Find("Panel_Card_pn/Grid_Card_go/level04_go").gameObject;
            Level04_grd = mTransform.Find("Panel_Card_pn/Grid_Card_go/level04_go/Level04_grd").GetComponent<UIGrid>();
            level05_go = mTransform.Find("Panel_Card_pn/Grid_Card_go/level05_go").gameObject;
            Level05_grd = mTransform.Find("Panel_Card_pn/Grid_Card_go/level05_go/Level05_grd").GetComponent<UIGrid>();
            // dragScroll_go hangs directly under the root, outside Panel_Card_pn.
            dragScroll_go = mTransform.Find("dragScroll_go").gameObject;
            
    
        }
        
        public override void OnDestroy()
        {
            base.OnDestroy();
            Tips_txt = null;
            Panel_Card_pn = null;
            Grid_Card_go = null;
            level02_go = null;
            Level02_grd = null;
            level03_go = null;
            Level03_grd = null;
            level04_go = null;
            Level04_grd = null;
            level05_go = null;
            Level05_grd = null;
            dragScroll_go = null;
    
        }
    
    } 
}
