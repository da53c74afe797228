/*
 * Binds two labels found under Info. OnAwake looks them up after base.OnAwake, OnDestroy nulls
 * both after base.OnDestroy, and the Info node itself is not kept.
 */
using UnityEngine;
using UI;
	public class SoulJadeInfoUIPanel : UI.PanelBase {
        [HideInInspector]
        public UILabel soulJadeName_txt;
        [HideInInspector]
        public UILabel soulJadeInfo_txt;
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            soulJadeName_txt = mTransform.Find("Info/soulJadeName_txt").GetComponent<UILabel>();
            soulJadeInfo_txt = mTransform.Find("Info/soulJadeInfo_txt").GetComponent<UILabel>();
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
            soulJadeName_txt = null; 
            soulJadeInfo_txt = null;
        }
	}
