/*
 * Displays up to three reward items from a box reward config looked up by id, plus one button
 * whose label and enabled state follow a numeric state. SetData must run before OnOpen, because
 * the slot callbacks read the config that SetData loads. OnInit wires the button to request the
 * draw reward for the stored box id.
 */
using UI;
using UnityEngine;

public class IntegralBoxRewardMdt : MediatorBase<IntegralBoxRewardView>
{
	private int state;

	private int boxId;

	private JSCIntegralTreasureRewardCfg boxCfg;

	private int activityId;

	private UIButton btn;

	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.IntegralBoxReward);
		}
	}
	/// <summary>
	/// Expects three boxed ints in order: state, box id and activity id. Any other boxed type makes
	/// these unboxing casts throw.
	/// </summary>
	public override void SetData(params object[] datas)
	{
		state = (int)datas[0];
		boxId = (int)datas[1];
		activityId = (int)datas[2];
	    this.boxCfg = CfgMgr.Instance.GetIntegralTreasureRewardCfg(boxId);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		btn = null;
	}

	public override void OnClose()
	{
	}

	public override void OnOpen()
	{
		// The button is fetched once and then reused on later openings. OnDestroy clears it, so a
		// rebuilt view gets its own button.
		if (btn == null)
		{
			btn = view.Button_ok_sp.GetComponent<UIButton>();
		}
		view.item1.SetIconType(delegate
		{
			// An item id of zero or less marks an empty slot, which is hidden rather than filled.
			// Only this first slot also calls SetChouKa with the item's level.
			if (boxCfg.itemId1 > 0)
			{
				view.item1.mTransform.gameObject.SetActive(true);
				view.item1.GoodsIcon.Initialize((uint)boxCfg.itemId1);
				view.item1.GoodsIcon.SetGoodNum((uint)boxCfg.itemNum1);
				JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg(boxCfg.itemId1);
				view.item1.GoodsIcon.SetName(itemCfg.name);
				view.item1.GoodsIcon.SetChouKa(itemCfg.level);
				view.item1.GoodsIcon.SetTipsFace(true);
			}
			else
			{
				view.item1.mTransform.gameObject.SetActive(false);
			}
		});
		view.item2.SetIconType(delegate
		{
			if (boxCfg.itemId2 > 0)
			{
				view.item2.mTransform.gameObject.SetActive(true);
				view.item2.GoodsIcon.Initialize((uint)boxCfg.itemId2);
				view.item2.GoodsIcon.SetGoodNum((uint)boxCfg.itemNum2);
				JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg(boxCfg.itemId2);
				view.item2.GoodsIcon.SetName(itemCfg.name);
				view.item2.GoodsIcon.SetTipsFace(true);
			}
			else
			{
				view.item2.mTransform.gameObject.SetActive(false);
			}
		});
		view.item3.SetIconType(delegate
		{
			if (boxCfg.itemId3 > 0)
			{
				view.item3.mTransform.gameObject.SetActive(true);
				view.item3.GoodsIcon.Initialize((uint)boxCfg.itemId3);
				view.item3.GoodsIcon.SetGoodNum((uint)boxCfg.itemNum3);
				JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg(boxCfg.itemId3);
				view.item3.GoodsIcon.SetName(itemCfg.name);
				view.item3.GoodsIcon.SetTipsFace(true);
			}
			else
			{
				view.item3.mTransform.gameObject.SetActive(false);
			}
		});
		// Slots may have just been hidden or shown, so the grid is flagged to lay out its children
		// again.
		view.Grid_grd.repositionNow = true;
		// States 0 and 1 use the same label text, but only state 1 leaves the button clickable.
		// State 2 uses the other label and also disables the button. Any other value leaves the
		// label and button unchanged.
		switch (state)
		{
		case 0:
			view.Label_btn_txt.text = JSUtil.FormatUIString(50071);
			btn.state = UIButtonColor.State.Disabled;
			btn.isEnabled = false;
			break;
		case 1:
			view.Label_btn_txt.text = JSUtil.FormatUIString(50071);
			btn.state = UIButtonColor.State.Normal;
			btn.isEnabled = true;
			break;
		case 2:
			view.Label_btn_txt.text = JSUtil.FormatUIString(50070);
			btn.state = UIButtonColor.State.Disabled;
			btn.isEnabled = false;
			break;
		}
	}

	public override void OnInit()
	{
		UIEventListener.Get(view.Button_ok_sp.gameObject).onClick = BtnClick;
	}

	private void BtnClick(GameObject obj)
	{
		// Only sends the request and does not close this panel.
		MsgIntegralCircleDraw.Instance.ReqIntegralDrawReward(boxId);
	}
}
