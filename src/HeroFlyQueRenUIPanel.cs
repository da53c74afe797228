/*
 * Binds a tip label, a button, and a nested panel holding an MUIWrapContent to public fields.
 * OnAwake resolves them by path after the base setup, and OnDestroy clears them.
 */
using UnityEngine;
using UI;

public class HeroFlyQueRenUIPanel : UI.PanelBase
{
	[HideInInspector] public UILabel Tip_txt;
	[HideInInspector] public UIButton LevelUp_btn;
	[HideInInspector] public GameObject FanHuanWuPinPanel_go;
	[HideInInspector] public UIPanel FanHuanWuPinPanel_pn;
	[HideInInspector] public MUIWrapContent RewardWarp_warp;
	  public override void OnAwake(GameObject viewGO)
	   { 
		base.OnAwake(viewGO);
		 Tip_txt = mTransform.Find( "BG/Sprite/Tip_txt").GetComponent<UILabel>();
		 LevelUp_btn = mTransform.Find( "LevelUp_btn").GetComponent<UIButton>();
		 FanHuanWuPinPanel_go = mTransform.Find( "FanHuanWuPinPanel_go").gameObject;
		 FanHuanWuPinPanel_pn = mTransform.Find( "FanHuanWuPinPanel_go/FanHuanWuPinPanel_pn").GetComponent<UIPanel>();
		 // Resolved through two levels below FanHuanWuPinPanel_go.
		 RewardWarp_warp = mTransform.Find( "FanHuanWuPinPanel_go/FanHuanWuPinPanel_pn/RewardWarp_warp").GetComponent<MUIWrapContent>();
	  } 
	public override void OnDestroy()
	  {
		 base.OnDestroy();
		 Tip_txt = null;
		 LevelUp_btn = null;
		 FanHuanWuPinPanel_go = null;
		 FanHuanWuPinPanel_pn = null;
		 RewardWarp_warp = null;
	  }
}
