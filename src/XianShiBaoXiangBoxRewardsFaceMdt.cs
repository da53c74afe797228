/*
 * Displays the three reward items of a special-box config, plus one button whose label and enabled
 * state follow a numeric state, using the same rules as the integral box panel. SetData must run
 * before OnOpen, because the slot callbacks read the config that SetData loads. A click sends a
 * request carrying the activity id and the box id, then closes this panel.
 */
using UI;
using UnityEngine;

public class XianShiBaoXiangBoxRewardsFaceMdt : MediatorBase<XianShiBaoXiangBoxRewardsFaceView>
{
	private int state;

	private int boxId;

	private JSCSpecialBoxCfg boxCfg;

	private int activityId;

	private UIButton btn;
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.XianShiBaoXiangBoxRewards);
		}
	}
	public override int needPanelNum
	{
		get
		{
			return 1;
		}
	}
	public override void OnInit()
	{
		UIEventListener.Get(view.Button_ok_sp.gameObject).onClick = BtnClick;
	}

	private void BtnClick(GameObject obj)
	{
		// Both ids are cast from int to uint. The panel closes right after sending, without
		// waiting for a reply.
		MsgXianShiBaoXiang.Instance.Req12861((uint)activityId, (uint)boxId);
		ALDAREX.FaceCenter.CloseXianShiBaoXiangBoxRewardFace();
	}
	/// <summary>
	/// Uses the same argument order as the integral box panel: state, box id and activity id, all
	/// boxed ints.
	/// </summary>
	public override void SetData(params object[] datas)
	{
		this.state = (int)datas[0];
		this.boxId = (int)datas[1];
	    this.activityId = (int)datas[2];
	    this.boxCfg = CfgMgr.Instance.GetSpecialBoxCfg(this.boxId);
	}

	public override void OnOpen()
	{
		if (btn == null)
		{
			btn = view.Button_ok_sp.GetComponent<UIButton>();
		}
		// No slot is hidden here. All three slots are filled from the config whatever their item
		// id values are.
		view.item1.SetIconType(delegate
		{
			view.item1.GoodsIcon.Initialize((uint)boxCfg.itemID_1);
			view.item1.GoodsIcon.SetGoodNum((uint)boxCfg.itemNum_1);
			JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg(boxCfg.itemID_1);
			view.item1.GoodsIcon.SetName(itemCfg.name);
			view.item1.GoodsIcon.SetChouKa(itemCfg.level);
			view.item1.GoodsIcon.SetTipsFace(true);
		});
		view.item2.SetIconType(delegate
		{
			view.item2.GoodsIcon.Initialize((uint)boxCfg.itemID_2);
			view.item2.GoodsIcon.SetGoodNum((uint)boxCfg.itemNum_2);
			JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg(boxCfg.itemID_2);
			view.item2.GoodsIcon.SetName(itemCfg.name);
			view.item2.GoodsIcon.SetTipsFace(true);
		});
		view.item3.SetIconType(delegate
		{
			view.item3.GoodsIcon.Initialize((uint)boxCfg.itemID_3);
			view.item3.GoodsIcon.SetGoodNum((uint)boxCfg.itemNum_3);
			JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg(boxCfg.itemID_3);
			view.item3.GoodsIcon.SetName(itemCfg.name);
			view.item3.GoodsIcon.SetTipsFace(true);
		});
		// Only state 1 enables the button. States 0 and 2 disable it, each with a different label
		// text id. Other values change nothing.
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

	public override void OnDestroy()
	{
		base.OnDestroy();
		// Clearing the cached button lets the next OnOpen fetch it again from a fresh view.
		btn = null;
	}

	public override void OnClose()
	{
	}
}
