/*
 * Caches this view's action controls, cost labels, timer text, effect objects and reward-box
 * nodes. OnAwake looks each one up by path under mTransform after the base setup, and OnDestroy
 * nulls them after the base teardown. Nested paths mirror the view hierarchy, so several fields
 * are children of others.
 */
using UnityEngine;

public class MoneytreeUIPanel : UI.PanelBase
{
    #region variables
	[HideInInspector]
	 public GameObject Help_go ;
	[HideInInspector]
	 public GameObject Exchange_go ;
	[HideInInspector]
	 public GameObject ActionOne_go ;
	[HideInInspector]
	 public GameObject ActionTen_go ;
	[HideInInspector]
	 public UILabel CostFree_txt ;
	[HideInInspector]
	 public UISprite CostOne_sp ;
	[HideInInspector]
	 public UILabel CostOne_txt ;
	[HideInInspector]
	 public GameObject BuyOne_go ;
	[HideInInspector]
	 public UISprite CostTen_sp ;
	[HideInInspector]
	 public UILabel CostTen_txt ;
	[HideInInspector]
	 public GameObject BuyTen_go ;
	[HideInInspector]
	 public UIPanel MoneytreeInfo_pn ;
	[HideInInspector]
	 public UILabel MoneytreeInfo_txt ;
	[HideInInspector]
	 public UILabel DownTimer_txt ;
	[HideInInspector]
	 public GameObject ui_yaoqianshu_chixu_go ;
	[HideInInspector]
	 public GameObject ui_yaoqianshu_1_go ;
	[HideInInspector]
	 public GameObject ui_yaoqianshu_10_go ;
	[HideInInspector]
	 public GameObject ui_yaoqianshu_duihuan_1_go ;
	[HideInInspector]
	 public GameObject RewardBox_go ;
	[HideInInspector]
	 public UILabel totalGetPropNum_txt ;
    #endregion variables

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

		Help_go = mTransform.Find("Help_go").gameObject;
		Exchange_go = mTransform.Find("Exchange_go").gameObject;
		ActionOne_go = mTransform.Find("ActionOne_go").gameObject;
		ActionTen_go = mTransform.Find("ActionTen_go").gameObject;
		// CostFree_txt is a direct child of mTransform rather than of either cost sprite, so
		// deactivating those sprites does not affect it.
		CostFree_txt = mTransform.Find("CostFree_txt").GetComponent<UILabel>();
		CostOne_sp = mTransform.Find("CostOne_sp").GetComponent<UISprite>();
		// CostOne_txt and BuyOne_go are children of CostOne_sp, so deactivating the sprite's
		// GameObject hides both of them. The ten-cost group below has the same layout.
		CostOne_txt = mTransform.Find("CostOne_sp/CostOne_txt").GetComponent<UILabel>();
		BuyOne_go = mTransform.Find("CostOne_sp/BuyOne_go").gameObject;
		CostTen_sp = mTransform.Find("CostTen_sp").GetComponent<UISprite>();
		CostTen_txt = mTransform.Find("CostTen_sp/CostTen_txt").GetComponent<UILabel>();
		BuyTen_go = mTransform.Find("CostTen_sp/BuyTen_go").gameObject;
		MoneytreeInfo_pn = mTransform.Find("MoneytreeInfo_pn").GetComponent<UIPanel>();
		MoneytreeInfo_txt = mTransform.Find("MoneytreeInfo_pn/MoneytreeInfo_txt").GetComponent<UILabel>();
		DownTimer_txt = mTransform.Find("DownTimer_txt").GetComponent<UILabel>();
		// The four effect objects share the 'UIEffect' parent, which is not cached. Each must
		// exist under it with exactly this name, or its lookup throws.
		ui_yaoqianshu_chixu_go = mTransform.Find("UIEffect/ui_yaoqianshu_chixu_go").gameObject;
		ui_yaoqianshu_1_go = mTransform.Find("UIEffect/ui_yaoqianshu_1_go").gameObject;
		ui_yaoqianshu_10_go = mTransform.Find("UIEffect/ui_yaoqianshu_10_go").gameObject;
		ui_yaoqianshu_duihuan_1_go = mTransform.Find("UIEffect/ui_yaoqianshu_duihuan_1_go").gameObject;
		// Both reward-box nodes sit under 'RewardBoxObj', which is not stored in a field.
		RewardBox_go = mTransform.Find("RewardBoxObj/RewardBox_go").gameObject;
		totalGetPropNum_txt = mTransform.Find("RewardBoxObj/totalGetPropNum_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

		// These lines match the lookups in OnAwake one for one, so a field added to one method
		// needs its matching line in the other.
		Help_go = null;
		Exchange_go = null;
		ActionOne_go = null;
		ActionTen_go = null;
		CostFree_txt = null;
		CostOne_sp = null;
		CostOne_txt = null;
		BuyOne_go = null;
		CostTen_sp = null;
		CostTen_txt = null;
		BuyTen_go = null;
		MoneytreeInfo_pn = null;
		MoneytreeInfo_txt = null;
		DownTimer_txt = null;
		ui_yaoqianshu_chixu_go = null;
		ui_yaoqianshu_1_go = null;
		ui_yaoqianshu_10_go = null;
		ui_yaoqianshu_duihuan_1_go = null;
		RewardBox_go = null;
		totalGetPropNum_txt = null;
    }
}
