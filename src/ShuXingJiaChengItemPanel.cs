/*
 * Binds two labels that are direct children of mTransform. OnAwake looks them up after
 * base.OnAwake, and OnDestroy clears both after base.OnDestroy; a missing child makes Find return
 * null, so the chained GetComponent throws.
 */
using UnityEngine;
using UI;
	public class ShuXingJiaChengItemPanel : UI.PanelBase {
        [HideInInspector]
        public UILabel shuXingName_txt;
        [HideInInspector]
        public UILabel shuXingZhi_txt;
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            shuXingName_txt = mTransform.Find("shuXingName_txt").GetComponent<UILabel>();
            shuXingZhi_txt = mTransform.Find("shuXingZhi_txt").GetComponent<UILabel>();
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
            shuXingName_txt = null; 
            shuXingZhi_txt = null;
        }
	}
