/*
 * Binds a background sprite, a title label and five value objects under a Condition node to public
 * fields. OnAwake resolves them by path after the base setup, and OnDestroy clears them after the
 * base teardown.
 */
using UnityEngine;
using UI;

public class HeroFlyDetalInfoUIPanel : UI.PanelBase
{
	[HideInInspector] public UISprite BG_sp;
	[HideInInspector] public UILabel Value_Title_txt;
	[HideInInspector] public GameObject LvValue_go;
	[HideInInspector] public GameObject StarLvValue_go;
	[HideInInspector] public GameObject EvoPinZhiValue_go;
	[HideInInspector] public GameObject SkillValue_go;
	[HideInInspector] public GameObject SuiPianValue_go;
	  public override void OnAwake(GameObject viewGO)
	   { 
		base.OnAwake(viewGO);
		 BG_sp = mTransform.Find( "BG_sp").GetComponent<UISprite>();
		 Value_Title_txt = mTransform.Find( "Condition/Value_Title_txt").GetComponent<UILabel>();
		 // The five value entries are kept as GameObjects, not components.
		 LvValue_go = mTransform.Find( "Condition/LvValue_go").gameObject;
		 StarLvValue_go = mTransform.Find( "Condition/StarLvValue_go").gameObject;
		 EvoPinZhiValue_go = mTransform.Find( "Condition/EvoPinZhiValue_go").gameObject;
		 SkillValue_go = mTransform.Find( "Condition/SkillValue_go").gameObject;
		 SuiPianValue_go = mTransform.Find( "Condition/SuiPianValue_go").gameObject;
	  } 
	public override void OnDestroy()
	  {
		 base.OnDestroy();
		 BG_sp = null;
		 Value_Title_txt = null;
		 LvValue_go = null;
		 StarLvValue_go = null;
		 EvoPinZhiValue_go = null;
		 SkillValue_go = null;
		 SuiPianValue_go = null;
	  }
}
