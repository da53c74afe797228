/*
 * Shows the two props ItemData.SMALLNONWAR and ItemData.BIGNONWAR with icon, quality frame and
 * held count. Clicking one sends a use request with type 1 for small and 2 for big. If none is
 * held, it opens the buy face with the same type instead. RefreshView runs on open and on every
 * "EV_ROB_NONWAR_USE" event and re-reads both units. The click handlers only update the shown
 * count locally until that event arrives.
 */
using CEvent;
using UnityEngine;
using ZMG;

public class RobNonWarFaceMdt : UI.MediatorBase<RobNonWarFaceView>
{
	private PropUnit smallnonwar;

	private PropUnit bignonwar;

	public override PanelVO uiData => PanelData.GetPanelVO(PanelID.RobNonWarFace);

	public override int needPanelNum => 3;

	public override void OnInit()
	{
		UIEventListener.Get(view.Button_close_go).onClick = delegate
		{
			ALDAREX.FaceCenter.CloseRobNonWarFace();
		};
		ZEventCenter.AddEventListener("EV_ROB_NONWAR_USE", RefreshUse);
	}

	private void RefreshUse(ZEvent e)
	{
		RefreshView();
	}

	public override void OnOpen()
	{
		RefreshView();
	}

	public void RefreshView()
	{
		bignonwar = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(ItemData.BIGNONWAR);
		smallnonwar = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(ItemData.SMALLNONWAR);
		view.item1_sp.spriteName = smallnonwar.Icon;
		view.buy1bg_sp.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily(smallnonwar.Quatily);
		// ORANGE or GODGOLD quality turns on the bg_1liuguang object; any other quality hides it.
		if (smallnonwar.Quatily == PROP_QUATILY.ORANGE || smallnonwar.Quatily == PROP_QUATILY.GODGOLD)
		{
			view.bg_1liuguang_go.SetActive(value: true);
		}
		else
		{
			view.bg_1liuguang_go.SetActive(value: false);
		}
		view.item8_sp.spriteName = bignonwar.Icon;
		view.buy8bg_sp.spriteName = ALDAREX.GameDataMgr.propData.GetIconQuatily(bignonwar.Quatily);
		if (bignonwar.Quatily == PROP_QUATILY.ORANGE || bignonwar.Quatily == PROP_QUATILY.GODGOLD)
		{
			view.bg_8liuguang_go.SetActive(value: true);
		}
		else
		{
			view.bg_8liuguang_go.SetActive(value: false);
		}
		// A count above zero shows white; zero or a missing unit shows a red "0".
		if (smallnonwar != null)
		{
			if (smallnonwar.num > 0)
			{
				view.buy1_txt.text = JSUtil.GetColorTxt(smallnonwar.num.ToString(), JSUtil.s_ColorWhite);
			}
			else
			{
				view.buy1_txt.text = JSUtil.GetColorTxt("0", JSUtil.s_ColorRed);
			}
		}
		else
		{
			view.buy1_txt.text = JSUtil.GetColorTxt("0", JSUtil.s_ColorRed);
		}
		if (bignonwar != null)
		{
			if (bignonwar.num > 0)
			{
				view.buy8_txt.text = JSUtil.GetColorTxt(bignonwar.num.ToString(), JSUtil.s_ColorWhite);
			}
			else
			{
				view.buy8_txt.text = JSUtil.GetColorTxt("0", JSUtil.s_ColorRed);
			}
		}
		else
		{
			view.buy8_txt.text = JSUtil.GetColorTxt("0", JSUtil.s_ColorRed);
		}
		// Assigning onClick replaces the previous handler, so repeated refreshes do not stack
		// handlers.
		UIEventListener.Get(view.Button_buy8_go).onClick = OnClickEightHourNonWar;
		UIEventListener.Get(view.Button_buy1_go).onClick = OnClickOneHourNonWar;
	}

	public void OnClickOneHourNonWar(GameObject obj)
	{
		if (smallnonwar != null && smallnonwar.num > 0)
		{
			MsgRob.Instance.ReqRobNonWarUse(1u);
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, 0, JSUtil.FormatUIString(6050));
			// Shows the expected count after one use without changing num; a num of 1 shows a red
			// "0".
			if (smallnonwar.num - 1 > 0)
			{
				view.buy1_txt.text = JSUtil.GetColorTxt((smallnonwar.num - 1).ToString(), JSUtil.s_ColorWhite);
			}
			else
			{
				view.buy1_txt.text = JSUtil.GetColorTxt("0", JSUtil.s_ColorRed);
			}
		}
		else
		{
			// With no unit or none held, the buy face opens for type 1 instead.
			ALDAREX.FaceCenter.OpenRobBuyNonWarFace(1);
		}
	}

	public void OnClickEightHourNonWar(GameObject obj)
	{
		if (bignonwar != null && bignonwar.num > 0)
		{
			MsgRob.Instance.ReqRobNonWarUse(2u);
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, 0, JSUtil.FormatUIString(6049));
			if (bignonwar.num - 1 > 0)
			{
				view.buy8_txt.text = JSUtil.GetColorTxt((bignonwar.num - 1).ToString(), JSUtil.s_ColorWhite);
			}
			else
			{
				view.buy8_txt.text = JSUtil.GetColorTxt("0", JSUtil.s_ColorRed);
			}
		}
		else
		{
			// With no unit or none held, the buy face opens for type 2 instead.
			ALDAREX.FaceCenter.OpenRobBuyNonWarFace(2);
		}
	}

	public override void OnClose()
	{
	}

	public override void OnDestroy()
	{
		// The listener added in OnInit stays registered across close and reopen, and is removed
		// only here.
		ZEventCenter.RemoveEventListener("EV_ROB_NONWAR_USE", RefreshUse);
		base.OnDestroy();
	}
}
