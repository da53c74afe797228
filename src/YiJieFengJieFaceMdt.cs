/*
 * A mediator for a bulk-resolve panel. Four buttons pick a quality, the panel shows how many runes
 * of that quality exist and the stored resolve yield, and the resolve button sends one request for
 * the chosen quality. pingZhi carries the choice between the handlers, and OnOpen resets it to 2.
 */
using System;
using UnityEngine;
using UI;
using ZMG;
using CEvent;

public class YiJieFengJieFaceMdt : MediatorBase<YiJieFengJieFaceView>
{
	private int pingZhi = 2;
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO (PanelID.YiJieFengJieFace);
		}
	}

	public override int needPanelNum
	{
		get
		{
			return 1;
		}
	}

	public override void OnInit ()
	{
		UIEventListener.Get (view.xuanZhongBUT_1_go.gameObject).onClick = gouXuanClick;
		UIEventListener.Get (view.xuanZhongBUT_2_go.gameObject).onClick = gouXuanClick;
		UIEventListener.Get (view.xuanZhongBUT_3_go.gameObject).onClick = gouXuanClick;
		UIEventListener.Get (view.xuanZhongBUT_4_go.gameObject).onClick = gouXuanClick;

		UIEventListener.Get (view.fenJie_sp.gameObject).onClick = fengJieClick;
		UIEventListener.Get (view.quXiao_sp.gameObject).onClick = quXiaoClick;
	}

	public void fengJieClick (GameObject go)
	{
		// Quality 4 or higher opens a confirmation dialog before resolving.
		if (pingZhi >= 4) {
			ALDAREX.FaceCenter.OpenDialogFace (JSUtil.FormatUIString (60027), DialogType.Cancel_Sure, new Action[]{queRenFengJie}, null);
		} else {
			queRenFengJie ();
		}
	}

	/// <summary>
	/// 确认分解
	/// </summary>
	public void queRenFengJie ()
	{
		// Calls within 0.9 seconds of the last one are ignored. The timestamp lives on the shared
		// mingGeData.
		if(Time.time - ALDAREX.GameDataMgr.mingGeData.btnTime < 0.9f)return;
		ALDAREX.GameDataMgr.mingGeData.btnTime = Time.time;
		
		MsgMingGe.Instance.ReqYiJieFengJie (pingZhi);
	}

	public void quXiaoClick (GameObject go)
	{
		ALDAREX.FaceCenter.CloseYiJieFengJie ();
	}

	public void gouXuanClick (GameObject go)
	{
		// The index is parsed after the first '_' of the button's name. A name like "X_2" gives
		// index 2 and pingZhi 3. A name without a numeric second part throws.
		int buttonIndex = int.Parse (go.gameObject.name.Split ('_') [1]);
		Debug.Log ("+++++++++++++++++++++++++++++++" + buttonIndex);
		pingZhi = buttonIndex + 1;
		updatePanel ();
	}

	private void updatePanel ()
	{
		int mingGeNum = ALDAREX.GameDataMgr.mingGeData.GetResolveRuneNum (pingZhi);
		// This shows the resolveRunePropNum last stored in mingGeData; it is not computed from
		// pingZhi here.
		view.mingHunZhi_txt.text = ALDAREX.GameDataMgr.mingGeData.resolveRunePropNum + "";
		view.mingGeZhi_txt.text = mingGeNum + "";
	}

	public override void OnClose ()
	{
	}

	public override void OnOpen ()
	{
		pingZhi = 2;
		updatePanel ();
	}


}
