/*
 * Fills the VIP gift popup for the recharge config whose id equals vipData.openGiftIndex, using
 * daily gift configs that share its activity id, price and card type. Card type 9 builds the
 * reward lists in getList, then itemBag shows them in the five icon slots and ExtraAward fills the
 * four extra slots, dimmed by how many month cards are active. Card type 10 only sets texts and
 * the gold label through giftBag. Both use buttons call OnUse, which blocks a type 9 purchase once
 * today's buy count reaches the config's limit, and otherwise requests a recharge for ID.
 */
using UnityEngine;
using System.Collections.Generic;
using ZMG;
using UI;
using System;

public class VipPopFaceMdt : MediatorBase<VipPopFaceView>
{
	//组合面板ID
	uint ID;

	//充值卡牌
	RechargeCardUnit _card;

	/// <summary>
	/// Up to five goods rewards, assigned only when getList finds a matching config.
	/// </summary>
	List<RewardUnit> rewardList;
	/// <summary>
	/// Up to three extra rewards, shown with the active month count in ExtraAward.
	/// </summary>
	List<RewardUnit> extraAwardList;

	List<JSCVipRechargeCfg> VipRechargeCfg_list;
	List<JSCActivityDailyGiftCfg> ActivityDailyGiftCfg_list;

	public override PanelVO uiData {
		get { 
			return PanelData.GetPanelVO(PanelID.VipPopFace); 
		}
	}

	public override int needPanelNum {
		get {
			return 4;
		}
	}

	public override void OnInit()
	{
		UIEventListener.Get(view.Btn_use1_go.gameObject).onClick = OnUse;
		UIEventListener.Get(view.Btn_use2_go.gameObject).onClick = OnUse;
	}

	// 打开和关闭时的调用
	public override void OnOpen()
	{
		// Both sub-panels sit one depth above the popup's own panel so they draw over it.
		view.PanelInfo_pn.depth = view.panel.depth + 1;
		view.ExtraAward_pn.depth = view.panel.depth + 1;

		ID = ALDAREX.GameDataMgr.vipData.openGiftIndex;

		VipRechargeCfg_list = ALDAREX.GameDataMgr.vipData.VipRechargeCfg_list;
		ActivityDailyGiftCfg_list = ALDAREX.GameDataMgr.vipData.ActivityDailyGiftCfg_list;

		//充值表读取逻辑
		for (int i = 0; i < VipRechargeCfg_list.Count; i++)
		{
			JSCVipRechargeCfg cfg = VipRechargeCfg_list[i];
			// The loop has no break, so if several configs share this id the last one's values are
			// what remain on screen.
			if (ID == cfg.id)
			{
				//礼包类型
				view.Obj_act1_go.SetActive(cfg.cardType == 9);
				view.Obj_act2_go.SetActive(cfg.cardType == 10);

				if (cfg.cardType == 9)
				{
					// getList must run before itemBag, which reads rewardList and extraAwardList
					// that getList builds.
					getList(cfg.activityid, cfg.rmb, cfg.cardType);

					itemBag(cfg.activityid, cfg.rmb, cfg.cardType);
				}
				else if (cfg.cardType == 10)
				{
					giftBag(cfg.activityid, cfg.rmb, cfg.cardType);
				}

				// Price is stored in hundredths: rmb 600 is passed as 6.
				view.sell_price1_txt.text = JSUtil.FormatUIString(600036, cfg.rmb / 100f);
				view.sell_price2_txt.text = JSUtil.FormatUIString(600036, cfg.rmb / 100f);

				view.buy2_txt.text = JSUtil.FormatUIString(600041, cfg.gold);
			}
		}
	}

	// 打开和关闭时的调用
	public override void OnClose()
	{
		// Only rewardList is emptied here; getList replaces both lists with new ones when it finds
		// a match on the next open.
		if (rewardList != null && rewardList.Count > 0)
		{
			rewardList.Clear();
		}
	}

	public override void OnDestroy()
	{
		// Releases the icon items held by the view's two slot lists.
		ItemBase.ClearItemBase<InstanceIconItem>(view.iconList);
		ItemBase.ClearItemBase<InstanceIconItem>(view.extraAwardList);
	}

	/// <summary>
	/// Card type 10 layout: shows the gold line and copies the top, bottom and right texts of each
	/// matching daily gift config; the int price is compared as a float.
	/// </summary>
	void giftBag(int id, float price, int type)
	{
		view.Obj_bg_sp.spriteName = "tequanlb";
		view.buy2_txt.gameObject.SetActive(true);

		for (int i = 0; i < ActivityDailyGiftCfg_list.Count; i++)
		{
			JSCActivityDailyGiftCfg cfg = ActivityDailyGiftCfg_list[i];
			if (cfg.activityid == id && cfg.price == price && cfg.cardType == type)
			{
				view.daily2_down_txt.text = cfg.Txt_up;
				view.gift_des2_txt.text = cfg.Txt_down;
				view.allgift_txt.text = cfg.Txt_right;
			}
		}
	}

	/// <summary>
	/// A match creates new lists and adds each item slot whose id is above zero, in slot order;
	/// with itemID1 1001, itemID2 0 and itemID3 1002 the list holds two entries. A later match
	/// replaces the lists built by an earlier one.
	/// </summary>
	void getList(int id, int price, int type)
	{
		for (int i = 0; i < ActivityDailyGiftCfg_list.Count; i++)
		{
			JSCActivityDailyGiftCfg cfg = ActivityDailyGiftCfg_list[i];
			if (cfg.activityid == id && cfg.price == price && cfg.cardType == type)
			{
				rewardList = new List<RewardUnit>(5);
				if (cfg.itemID1 > 0)
				{
					RewardUnit unit = new RewardUnit(cfg.itemID1, cfg.itemNum1);
					rewardList.Add(unit);
				}
	
				if (cfg.itemID2 > 0)
				{
					RewardUnit unit = new RewardUnit(cfg.itemID2, cfg.itemNum2);
					rewardList.Add(unit);
				}
				if (cfg.itemID3 > 0)
				{
					RewardUnit unit = new RewardUnit(cfg.itemID3, cfg.itemNum3);
					rewardList.Add(unit);
				}
				if (cfg.itemID4 > 0)
				{
					RewardUnit unit = new RewardUnit(cfg.itemID4, cfg.itemNum4);
					rewardList.Add(unit);
				}
				if (cfg.itemID5 > 0)
				{
					RewardUnit unit = new RewardUnit(cfg.itemID5, cfg.itemNum5);
					rewardList.Add(unit);
				}

				extraAwardList = new List<RewardUnit>(3);
				if (cfg.rewardItemID1 > 0)
				{
					RewardUnit unit = new RewardUnit(cfg.rewardItemID1, cfg.rewardItemNum1);
					extraAwardList.Add(unit);
				}

				if (cfg.rewardItemID2 > 0)
				{
					RewardUnit unit = new RewardUnit(cfg.rewardItemID2, cfg.rewardItemNum2);
					extraAwardList.Add(unit);
				}
				
				if (cfg.rewardItemID3 > 0)
				{
					RewardUnit unit = new RewardUnit(cfg.rewardItemID3, cfg.rewardItemNum3);
					extraAwardList.Add(unit);
				}
			}
		}
	}

	/// <summary>
	/// Card type 9 layout: hides the gold line, sets the two text labels, then shows rewards in the
	/// icon slots and fills the extra-award row.
	/// </summary>
	void itemBag(int id, float price, int type)
	{
		view.Obj_bg_sp.spriteName = "mrthlb";
		view.buy2_txt.gameObject.SetActive(false);

		for (int i = 0; i < ActivityDailyGiftCfg_list.Count; i++)
		{
			JSCActivityDailyGiftCfg cfg = ActivityDailyGiftCfg_list[i];
			if (cfg.activityid == id && cfg.price == price && cfg.cardType == type)
			{
				view.daily2_up_txt.text = cfg.Txt_up;
				view.gift_des1_txt.text = cfg.Txt_down;
			}
		}

		// Slot i is shown only while i < rewardList.Count: with three rewards slots 0 to 2 are
		// shown and 3 and 4 are hidden.
		for (int i = 0; i < 5; i++)
		{
			if (i < rewardList.Count)
			{
				view.iconList[i].mTransform.gameObject.SetActive(true);
				SetIcon(view.iconList[i], (int)rewardList[i].id, (int)rewardList[i].num, 1);
			} else
			{
				view.iconList[i].mTransform.gameObject.SetActive(false);
			}
		}

		// Asks the grid to lay out again so hidden slots leave no gaps.
		view.Grid_grd.repositionNow = true;

		ExtraAward();
	}

	void ExtraAward()
	{
		// Counts active month cards, one for each of the common and advance cards with days left,
		// so month is 0, 1 or 2.
		int month = 0;
		if (ALDAREX.GameDataMgr.activityData.commonLeftDays > 0)
		{
			month++;
		}

		if (ALDAREX.GameDataMgr.activityData.advanceLeftDays > 0)
		{
			month++;
		}

		view.gift_des_txt.text = JSUtil.FormatUIString(600200);
		view.gift_num_txt.text = JSUtil.FormatUIString(600201, month);
		view.gift_num2_txt.text = JSUtil.FormatUIString(600202, month);
		for (int i = 0; i < 4; i++)
		{
			// Same show-or-hide rule as itemBag over the four extra slots.
			if (i < extraAwardList.Count)
			{
				view.extraAwardList[i].mTransform.gameObject.SetActive(true);
				// Type 2 icons are drawn smaller and lose their colour flag when no month card is
				// active.
				SetIcon(view.extraAwardList[i], (int)extraAwardList[i].id, (int)extraAwardList[i].num, 2, month);
			} else
			{
				view.extraAwardList[i].mTransform.gameObject.SetActive(false);
			}
		}

		view.ExtraAwardGrid_grd.repositionNow = true;
	}

	/// <summary>
	/// 设置图标
	/// </summary>
	public void SetIcon(InstanceIconItem icon, int id = 0, int num = 0, int type = 1, int month = 0)
	{
		// A positive id configures the goods icon inside the SetIconType callback; zero or
		// negative hides the slot.
		if (id > 0)
		{
			icon.SetIconType(() => {
				icon.GoodsIcon.Initialize((uint)id);
				icon.GoodsIcon.SetGoodNum(JSUtil.NumToString((uint)num, 1));
				icon.GoodsIcon.SetScale(type == 1 ? 0.8f : 0.6f);
				// && binds tighter than ||: type 1 is always true, and type 2 is true only when
				// month is nonzero.
				icon.GoodsIcon.SetColor(type == 2 && month != 0 || type == 1);
				icon.GoodsIcon.SetTipsFace(true);
			});
		}
		else
		{
			icon.Hide();
		}
	}

	/// <summary>
	/// Both buttons share this handler; it checks the limit through the item index stored by the
	/// card that opened the popup.
	/// </summary>
	void OnUse(GameObject go)
	{
		int index = ALDAREX.GameDataMgr.vipData.openItemIndex;
		_card = ALDAREX.GameDataMgr.vipData.GetRechargeCardUnit(index);

		// Daily gift cards start at item index 10, so index 10 maps to msgNeedList entry 0.
		uint isBuyed = (uint)ALDAREX.GameDataMgr.vipData.msgNeedList[index - 10].buyTodayTime;
		for (int i = 0; i < ActivityDailyGiftCfg_list.Count; i++)
		{
			JSCActivityDailyGiftCfg cfg = ActivityDailyGiftCfg_list[i];
			// Only card type 9 is limit-checked; type 10 goes straight to the request.
			if (_card.cfg.activityid == cfg.activityid && (int)_card.cfg.rmb == cfg.price && _card.cfg.cardType == 9 && cfg.cardType == 9)
			{
				int limit = (int)cfg.timeLimit;

				// With limit 1 and one purchase today, a notice floats up and no request is sent.
				if (isBuyed >= limit)
				{
					FloatTextMgr.FloatText(FLOAT_TEXT_ID.Normal, 0, JSUtil.FormatUIString(600038));
					return;
				}
			}
		}

		// The request uses the config id from openGiftIndex, not the item index.
		MsgVip.Instance.ReqRecharge(ID);
	}
}

/// <summary>
/// Plain item id and count pair used to fill reward icons.
/// </summary>
public class RewardUnit
{
	public int id;
	public int num;

	public RewardUnit(int id, int num)
	{
		this.id = id;
		this.num = num;
	}
}
