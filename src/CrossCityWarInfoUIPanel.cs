/*
 * Binds an information screen's widgets to fields by resolving fixed child paths under mTransform
 * in OnAwake, and releases them in OnDestroy by setting each one to null. An owner block sits
 * under OwnerGo. The earnings blocks sit under EarningsGO, split into ExpectedObj, ExpectYieldObj
 * and NowYieldObj. An ExtraEarnings block holds a bar, three box sprites and a time label, and a
 * row of controls sits at the panel root. The fields are null before OnAwake and null again after
 * OnDestroy, so callers must use them only in between.
 */
using UnityEngine;
using System.Net.Sockets;
using System.Runtime.InteropServices.ComTypes;


/// <summary>
/// These public fields are hidden from the Unity Inspector with HideInInspector; OnAwake assigns
/// them in code.
/// </summary>
public class CrossCityWarInfoUIPanel : UI.PanelBase
{
	[HideInInspector]
	public GameObject OwnerIcon_go;
	[HideInInspector]
	public UILabel OwnerName_txt;
	[HideInInspector]
	public UILabel OwnerFightNum_txt;
	[HideInInspector]
	public GameObject FightAdjustment_go;
	[HideInInspector]
	public UILabel earningsLabel_txt;
	[HideInInspector]
	public UISprite OutputFlowersIcon_sp;
	[HideInInspector]
	public UILabel Label_FlowersNum_txt;
	[HideInInspector]
	public UILabel ExpectedEarningsLabel_txt;
	[HideInInspector]
	public GameObject ExpectedEarningsAddBuff_go;
	[HideInInspector]
	public UISprite ExpectedOutputFlowersIcon_sp;
	[HideInInspector]
	public UILabel Label_ExpectedFlowersNum_txt;
	[HideInInspector]
	public GameObject ExpectedOutputFlowersAddBuff_go;
	[HideInInspector]
	public UILabel NowYieldLabel_txt;
	[HideInInspector]
	public UILabel NowEarningsLabel_txt;
	[HideInInspector]
	public UISprite NowFlowersIcon_sp;
	[HideInInspector]
	public UILabel NowFlowersLabel_txt;
	[HideInInspector]
	public GameObject Beatuy_go;
	[HideInInspector]
	public UISprite Sprite_beauty_sp;
	[HideInInspector]
	public UILabel Label_BeautyProbability_txt;
	[HideInInspector]
	public UISprite ExtraEarningBar_sp;
	[HideInInspector]
	public UISprite ExtraEarningBox01_sp;
	[HideInInspector]
	public UISprite ExtraEarningBox02_sp;
	[HideInInspector]
	public UISprite ExtraEarningBox03_sp;
	[HideInInspector]
	public UILabel OwnerTime_txt;
	[HideInInspector]
	public UISprite Capture_sp;
	[HideInInspector]
	public UILabel Label_protectionTime_txt;
	[HideInInspector]
	public UISprite Adjustment_sp;
	[HideInInspector]
	public UILabel Adjustment_txt;
	[HideInInspector]
	public UISprite AdjustmentCost_sp;
	[HideInInspector]
	public UISprite BuyFog_sp;
	[HideInInspector]
	public UILabel GiveUp_txt;
	[HideInInspector]
	public UILabel SurplusNum_txt;
	[HideInInspector]
	public GameObject BuyRobNum_go;
	[HideInInspector]
	public UISprite Close_sp;

	/// <summary>
	/// Each Find path is relative to mTransform and must match the prefab hierarchy exactly,
	/// including spellings such as Beatuy_go. A missing node makes Transform.Find return null, and
	/// the chained GetComponent or gameObject call then throws, which stops the remaining lookups.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);

		OwnerIcon_go = mTransform.Find("OwnerGo/OwnerIcon_go").gameObject;
		OwnerName_txt = mTransform.Find("OwnerGo/OwnerName_txt").GetComponent<UILabel>();
		OwnerFightNum_txt = mTransform.Find("OwnerGo/OwnerFightNum_txt").GetComponent<UILabel>();
		FightAdjustment_go = mTransform.Find("OwnerGo/FightAdjustment_go").gameObject;
		// The earnings labels sit one level deeper, under an earningsIcon or ExpectedEarningsIcon
		// node. Each flower count label is a child of its flower icon sprite.
		earningsLabel_txt = mTransform.Find("EarningsGO/ExpectedObj/earningsIcon/earningsLabel_txt").GetComponent<UILabel>();
		OutputFlowersIcon_sp = mTransform.Find("EarningsGO/ExpectedObj/OutputFlowersIcon_sp").GetComponent<UISprite>();
		Label_FlowersNum_txt = mTransform.Find("EarningsGO/ExpectedObj/OutputFlowersIcon_sp/Label_FlowersNum_txt").GetComponent<UILabel>();
		ExpectedEarningsLabel_txt = mTransform.Find("EarningsGO/ExpectYieldObj/ExpectedEarningsIcon/ExpectedEarningsLabel_txt").GetComponent<UILabel>();
		ExpectedEarningsAddBuff_go = mTransform.Find("EarningsGO/ExpectYieldObj/ExpectedEarningsIcon/ExpectedEarningsAddBuff_go").gameObject;
		ExpectedOutputFlowersIcon_sp = mTransform.Find("EarningsGO/ExpectYieldObj/ExpectedOutputFlowersIcon_sp").GetComponent<UISprite>();
		Label_ExpectedFlowersNum_txt = mTransform.Find("EarningsGO/ExpectYieldObj/ExpectedOutputFlowersIcon_sp/Label_ExpectedFlowersNum_txt").GetComponent<UILabel>();
		ExpectedOutputFlowersAddBuff_go = mTransform.Find("EarningsGO/ExpectYieldObj/ExpectedOutputFlowersIcon_sp/ExpectedOutputFlowersAddBuff_go").gameObject;
		NowYieldLabel_txt = mTransform.Find("EarningsGO/NowYieldObj/NowYieldLabel_txt").GetComponent<UILabel>();
		NowEarningsLabel_txt = mTransform.Find("EarningsGO/NowYieldObj/NowEarningsIcon/NowEarningsLabel_txt").GetComponent<UILabel>();
		NowFlowersIcon_sp = mTransform.Find("EarningsGO/NowYieldObj/NowFlowersIcon_sp").GetComponent<UISprite>();
		NowFlowersLabel_txt = mTransform.Find("EarningsGO/NowYieldObj/NowFlowersIcon_sp/NowFlowersLabel_txt").GetComponent<UILabel>();
		// Beatuy_go, Sprite_beauty_sp and the probability label form one parent-child chain, so
		// deactivating Beatuy_go also hides the other two.
		Beatuy_go = mTransform.Find("EarningsGO/NowYieldObj/Beatuy_go").gameObject;
		Sprite_beauty_sp = mTransform.Find("EarningsGO/NowYieldObj/Beatuy_go/Sprite_beauty_sp").GetComponent<UISprite>();
		Label_BeautyProbability_txt = mTransform.Find("EarningsGO/NowYieldObj/Beatuy_go/Sprite_beauty_sp/Label_BeautyProbability_txt").GetComponent<UILabel>();
		// ExtraEarningBar_sp is two levels down, under ExtraEarnings/ExtraEarningBar. The three
		// box sprites and OwnerTime_txt are direct children of ExtraEarnings.
		ExtraEarningBar_sp = mTransform.Find("ExtraEarnings/ExtraEarningBar/ExtraEarningBar_sp").GetComponent<UISprite>();
		ExtraEarningBox01_sp = mTransform.Find("ExtraEarnings/ExtraEarningBox01_sp").GetComponent<UISprite>();
		ExtraEarningBox02_sp = mTransform.Find("ExtraEarnings/ExtraEarningBox02_sp").GetComponent<UISprite>();
		ExtraEarningBox03_sp = mTransform.Find("ExtraEarnings/ExtraEarningBox03_sp").GetComponent<UISprite>();
		OwnerTime_txt = mTransform.Find("ExtraEarnings/OwnerTime_txt").GetComponent<UILabel>();
		Capture_sp = mTransform.Find("Capture_sp").GetComponent<UISprite>();
		Label_protectionTime_txt = mTransform.Find("Label_protectionTime_txt").GetComponent<UILabel>();
		Adjustment_sp = mTransform.Find("Adjustment_sp").GetComponent<UISprite>();
		// Adjustment_txt and AdjustmentCost_sp are children of Adjustment_sp, and BuyRobNum_go is
		// a child of SurplusNum_txt, so each follows its parent's active state.
		Adjustment_txt = mTransform.Find("Adjustment_sp/Adjustment_txt").GetComponent<UILabel>();
		AdjustmentCost_sp = mTransform.Find("Adjustment_sp/AdjustmentCost_sp").GetComponent<UISprite>();
		BuyFog_sp = mTransform.Find("BuyFog_sp").GetComponent<UISprite>();
		GiveUp_txt = mTransform.Find("GiveUp_txt").GetComponent<UILabel>();
		SurplusNum_txt = mTransform.Find("SurplusNum_txt").GetComponent<UILabel>();
		BuyRobNum_go = mTransform.Find("SurplusNum_txt/BuyRobNum_go").gameObject;
		Close_sp = mTransform.Find("Close_sp").GetComponent<UISprite>();
	}


	/// <summary>
	/// Runs the base teardown first, then drops all thirty-four widget references so that any later
	/// read sees null.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		
		OwnerIcon_go = null;
		OwnerName_txt = null;
		OwnerFightNum_txt = null;
		FightAdjustment_go = null;
		earningsLabel_txt = null;
		OutputFlowersIcon_sp = null;
		Label_FlowersNum_txt = null;
		ExpectedEarningsLabel_txt = null;
		ExpectedEarningsAddBuff_go = null;
		ExpectedOutputFlowersIcon_sp = null;
		Label_ExpectedFlowersNum_txt = null;
		ExpectedOutputFlowersAddBuff_go = null;
		NowYieldLabel_txt = null;
		NowEarningsLabel_txt = null;
		NowFlowersIcon_sp = null;
		NowFlowersLabel_txt = null;
		Beatuy_go = null;
		Sprite_beauty_sp = null;
		Label_BeautyProbability_txt = null;
		ExtraEarningBar_sp = null;
		ExtraEarningBox01_sp = null;
		ExtraEarningBox02_sp = null;
		ExtraEarningBox03_sp = null;
		OwnerTime_txt = null;
		Capture_sp = null;
		Label_protectionTime_txt = null;
		Adjustment_sp = null;
		Adjustment_txt = null;
		AdjustmentCost_sp = null;
		BuyFog_sp = null;
		GiveUp_txt = null;
		SurplusNum_txt = null;
		BuyRobNum_go = null;
		Close_sp = null;		
	}
}
