/*
 * Recharge card item bound to vipData's card at its index. UpdateItem fills texts for reward_type
 * 1, with bonus buys left, or reward_type 2, a month card not clickable while the YK activity
 * runs. Init fills the name or daily gift description and, for index 10 and up, today's buy count
 * against the limit; it also registers ZUpdate, which shows the refresh countdown each update
 * until OnDestroy removes it. A click opens the gift popup for card types 9 and 10, or otherwise
 * sends a recharge request.
 */
using UnityEngine;
using System. Collections.Generic;
using ZMG;
using UI;

public class vip_card : ItemBase, IZUpdate {
	/// <summary>
	/// 预设名称
	/// </summary>
	public const string NAME = "UI/VipUI/VipCardItem.prefab";

	/// <summary>
	/// 标题
	/// </summary>
	private UILabel _lable_reward;
	
	/// <summary>
	/// 购买内容
	/// </summary>
	private UILabel _label_buyed;
	
	/// <summary>
	/// 标价
	/// </summary>
	private UILabel _label_rmb;

	/// <summary>
	/// 限购次数
	/// </summary>
	private UILabel _label_buy_count;

	/// <summary>
	/// 点击区域
	/// </summary>
	private BoxCollider _boxCollider;

	private UILabel _label_buy_time;

	/// <summary>
	/// Must be set before UpdateItem or Init, which look the card up by it.
	/// </summary>
	public int index { get; set; }

	private UISprite mainSprite;
	
	private UISprite headSprite;

	private UISprite Sprite_corner;

	private RechargeCardUnit _card;

	public override void OnAwake(GameObject viewGO) {
		base.OnAwake(viewGO);
		
		_lable_reward = mTransform.Find("Label_reward").GetComponent<UILabel>();
		_label_buyed = mTransform.Find("Label_buyed").GetComponent<UILabel>();
		_label_rmb = mTransform.Find("Label_rmb").GetComponent<UILabel>();
		_label_buy_count = mTransform.Find("Sprite_corner/Label_buy_count").GetComponent<UILabel>();
		_label_buy_time = mTransform.Find("Sprite_corner/Label_buy_time").GetComponent<UILabel>();
		_boxCollider = mTransform.GetComponent<BoxCollider>();

		Sprite_corner = mTransform.Find("Sprite_corner").GetComponent<UISprite>();
		mainSprite = mTransform.Find("Sprite_image").GetComponent<UISprite>();
		headSprite = mTransform.Find("Sprite_corner").GetComponent<UISprite>();

		UIEventListener.Get(viewGO).onClick = OnRecharge;
	}

	/// <summary>
	/// 更新 每日礼包不是RECHARGE类型，需单独处理
	/// </summary>
	public void UpdateItem() {
		// Daily gift cards do not use either reward_type branch here; Init fills them.
		_card = ALDAREX.GameDataMgr.vipData.GetRechargeCardUnit(index);

		switch (_card.cfg.reward_type) {
			case 1:
				_label_rmb.text = JSUtil.ConvertFormatUIString(3511, _card.RMB);
				_label_buyed.text = JSUtil.FormatUIString(3525, _card.cfg.gold);
				_lable_reward.text = JSUtil.FormatUIString(3515, _card.cfg.reward_num);

				VipUnit cur_unit = ALDAREX.GameDataMgr.vipData.GetVipUnit(ALDAREX.GameDataMgr.playerData.VipLevel);
				int buyCount = cur_unit.cfg.rechargeDoubleCount - ALDAREX.GameDataMgr.vipData.GetRechargeCount(_card.cardId);

				if (buyCount > 0) {
					_label_buy_count.text = buyCount.ToString();
					_label_buy_count.transform.parent.gameObject.SetActive(true);
					_lable_reward.gameObject.SetActive(true);
				} else {
					_label_buy_count.transform.parent.gameObject.SetActive(false);
					_lable_reward.gameObject.SetActive(false);
				}

				_boxCollider.enabled = true;
				break;

			case 2:
				ActivityUnit activity = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.YK);
				// While the YK activity has time left the card cannot be clicked.
				if (activity != null && activity.activityEndTime - TimeMgr.serverTime > 0) {
					_boxCollider.enabled = false;
				} else {
					_boxCollider.enabled = true;
				}

				_label_rmb.text = JSUtil.ConvertFormatUIString(3511, _card.RMB);
				_label_buyed.text = JSUtil.FormatUIString(3523, _card.cfg.gold);
				_lable_reward.text = JSUtil.FormatUIString(3522, _card.cfg.activeDay, _card.cfg.reward_num);
				break;
		}
	}

	public void Init(RechargeCardUnit unit, bool isloop = true) {
		// The card is read from index, as in UpdateItem.
		_card = ALDAREX.GameDataMgr.vipData.GetRechargeCardUnit(index);

		// Registers ZUpdate; OnDestroy removes the registration.
		AllUpdate.AddUpdate(this);

		_label_rmb.text = JSUtil.ConvertFormatUIString(3511, _card.RMB);
		_label_buyed.text = JSUtil.FormatUIString(3525, _card.cfg.gold);
		_lable_reward.text = _card.cfg.cardName;

		foreach (var kv in CfgMgr.Instance.GetActivityDailyGiftCfgDic()) {
			if (kv.Value.activityid == _card.cfg.activityid) {
				if (kv.Value.cardType == _card.cfg.cardType) {
					// Config price is in hundredths: 600 becomes 6 and is compared with _card.RMB.
					float price = (float)kv.Value.price / 100;
					if (price == _card.RMB) {
						_lable_reward.text = kv.Value.Des;
					}
				}
			}
		}

		//每日礼包
		if (ALDAREX.GameDataMgr.vipData.msgNeedList.Count > 0 && index >= 10)
		{
			// Cards from index 10 onward map to msgNeedList entries: index 10 is entry 0.
			uint isBuyed = (uint)ALDAREX.GameDataMgr.vipData.msgNeedList[index - 10].buyTodayTime;
			foreach (var kv in CfgMgr.Instance.GetActivityDailyGiftCfgDic())
			{
				if (_card.cfg.activityid == kv.Value.activityid)
				{
					// Here rmb is compared as stored, without dividing by 100.
					if ((int)_card.cfg.rmb == kv.Value.price)
					{
						if (_card.cfg.cardType == kv.Value.cardType)
						{
							int limit = (int)kv.Value.timeLimit;

							_label_buy_count.text = JSUtil.FormatUIString(600035, isBuyed, limit);
							// Red once the limit is reached: 1 of 1 is red, 0 of 1 is green.
							_label_buy_count.color = isBuyed >= limit ? Color.red : Color.green;
							mainSprite.spriteName = kv.Value.image;
							// Card type 10 hides the corner count.
							if (kv.Value.cardType == 10)
							{
								Sprite_corner.gameObject.SetActive(false);
							} else
							{
								Sprite_corner.gameObject.SetActive(true);
							}
						}
					}
				}
			}
		}
	}
	
	void OnRecharge(GameObject go) {
		// Types 9 and 10 store the config id and item index for the popup, which reads them on
		// open and on use.
		if (_card.cfg.cardType >= 9 && _card.cfg.cardType <= 10)
		{
			ALDAREX.GameDataMgr.vipData.openGiftIndex = _card.cardId;
			ALDAREX.GameDataMgr.vipData.openItemIndex = index;
			ALDAREX.FaceCenter.OpenVipPopFace();
		} else
		{
			
			MsgVip.Instance.ReqRecharge(_card.cardId);
		}
	}

	public override void OnDestroy() {
		base.OnDestroy();
		
		_lable_reward = null;
		_label_buyed = null;
		_label_rmb = null;
		_label_buy_count = null;
		_label_buy_time = null;
		_boxCollider = null;

		AllUpdate.RemoveUpdate(this);
	}

	public void ZUpdate() {
		if (index >= 10 && ALDAREX.GameDataMgr.vipData.msgNeedList.Count > 0)
		{
			// Shows the seconds until nextReshTime plus 30, clamped at zero: with nextReshTime
			// 1000 and server time 1010 it shows 20.
			_label_buy_time.text = JSUtil.FormatStrTime(ALDAREX.GameDataMgr.vipData.msgNeedList[index - 10].nextReshTime + 30 >= TimeMgr.serverTime ?
	                                       (int)(ALDAREX.GameDataMgr.vipData.msgNeedList[index - 10].nextReshTime + 30 - TimeMgr.serverTime) : 0);
		}
	}
}
