/*
 * Shows a popup listing battle-buff descriptions from daily-right config 200002. Its
 * comma-separated battle_buff IDs are each looked up, and their remarks are stacked into two green
 * label columns. The attribute panel is drawn one depth above the main panel, and the close button
 * closes the face.
 */
using System;
using UI;
using UnityEngine;

public class VipGiftAttrMdt : MediatorBase<VipGiftAttrUIPanel>
{
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.VipGiftAttrFace);
		}
	}

	public override int needPanelNum
	{
		get
		{
			return 2;
		}
	}

	public override void OnInit()
	{
		UIEventListener.Get(this.view.Button_close_go).onClick = new Action<GameObject>(this.OnClickCloseBtn);
	}

	public override void OnOpen()
	{
		this.view.Panel_att_pn.depth = this.view.panel.depth + 1;
		string leftText = "";
		string rightText = "";
		string[] buffIds = CfgMgr.Instance.GetActivityDailyRightCfg(200002).battle_buff.Split(new char[]
		{
			','
		});
		// Even positions go left and odd positions go right, each followed by a newline. IDs
		// "7,8,9" put 7 and 9 on the left and 8 on the right. int.Parse throws on an empty or
		// non-numeric ID.
		for (int i = 0; i < buffIds.Length; i++)
		{
			if (i % 2 == 0)
			{
				leftText = leftText + CfgMgr.Instance.GetActivityDailyRightBattleCfg(int.Parse(buffIds[i])).remark + "\n";
			}
			else
			{
				rightText = rightText + CfgMgr.Instance.GetActivityDailyRightBattleCfg(int.Parse(buffIds[i])).remark + "\n";
			}
		}
		this.view.Label_attDesLeft_txt.text = leftText;
		this.view.Label_attDesLeft_txt.color = Color.green;
		this.view.Label_attDesRight_txt.text = rightText;
		this.view.Label_attDesRight_txt.color = Color.green;
	}

	public override void OnClose()
	{
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}

	private void OnClickCloseBtn(GameObject go)
	{
		ALDAREX.FaceCenter.CloseVipGiftAttFace();
	}
}
