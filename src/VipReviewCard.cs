/*
 * Recharge card for a movable card list: UpdateItem fills price, gold and bonus texts from the
 * recharge config of a card id, or hides the card when the id is below 1. UpdateOnMoveMode sets
 * each widget's depth and starts a scale tween from the card's position, and a click sends a
 * recharge request for the stored id.
 */
using UnityEngine;
using DRARIRO;
using UI;

public class VipReviewCard : ItemBase {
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

	private UISprite _sp_main_bg;

	private UISprite _sp_item_img;

	private UISprite _sp_corner;

	private BoxCollider _boxCollider;

	public TweenPosition twPos;			//位移动画

	public TweenScale twScale;			//缩放动画
	
	private int cardId;

	public override void OnAwake(GameObject viewGO) {
		base.OnAwake(viewGO);

		// Start scale 0.8 equals the scale UpdateOnMoveMode gives index 0.
		mTransform.localScale = new Vector3(0.8f, 0.8f, 1.0f);

		//初始化缓动
		twPos = viewGO.AddComponent<TweenPosition>();
		// Both tweens are added disabled so they run only after UpdateOnMoveMode or other callers
		// configure them.
		twPos.enabled = false;

		twScale = viewGO.AddComponent<TweenScale>();
		twScale.enabled = false;
		
		_lable_reward = mTransform.Find("Label_reward").GetComponent<UILabel>();
		_label_buyed = mTransform.Find("Label_buyed").GetComponent<UILabel>();
		_label_rmb = mTransform.Find("Label_rmb").GetComponent<UILabel>();
		_label_buy_count = mTransform.Find("Sprite_corner/Label_buy_count").GetComponent<UILabel>();

		_sp_main_bg = mTransform.GetComponent<UISprite>();
		_sp_item_img = mTransform.Find("Sprite_image").GetComponent<UISprite>();
		_sp_corner = mTransform.Find("Sprite_corner").GetComponent<UISprite>();
		_boxCollider = mTransform.GetComponent<BoxCollider>();

		// Replaces the press scale effect with a colour effect: pressed turns white at 30% alpha.
		GameObject.Destroy(viewGO.GetComponent<UIButtonScale>());
		UIButtonColor b = viewGO.AddComponent<UIButtonColor>();
		Color c = Color.white;
		c.a = 0.3f;
		b.pressed = c;

		Transform corner = mTransform.Find("Sprite_corner");
		Vector3 position = corner.localPosition;
		position.x = -52f;
		corner.localPosition = position;
		
		UIEventListener.Get(viewGO).onClick = OnRecharge;
	}

	private void OnRecharge(GameObject go) {
		MsgVip.Instance.ReqRecharge((uint)cardId);
	}

	public void UpdateItem(int id) {
		cardId = id;

		if (id < 1) {
			mTransform.gameObject.SetActive(false);
			return;
		}

		mTransform.gameObject.SetActive(true);
		JSCVipRechargeCfg cfg = CfgMgr.Instance.GetVipRechargeCfg(cardId);
		_label_rmb.text = JSUtil.ConvertFormatUIString(3511, cfg.rmb);

		_label_buyed.text = JSUtil.FormatUIString(3525, cfg.gold);
		_lable_reward.text = JSUtil.FormatUIString(3515, cfg.reward_num);
		
		//buy count 
		VipUnit cur_unit = ALDAREX.GameDataMgr.vipData.GetVipUnit(ALDAREX.GameDataMgr.playerData.VipLevel);
		// Remaining bonus buys are the VIP level's rechargeDoubleCount minus this card's
		// recharges: 3 minus 1 shows 2; at zero or below the corner and the reward label are
		// hidden.
		int buyCount = cur_unit.cfg.rechargeDoubleCount - ALDAREX.GameDataMgr.vipData.GetRechargeCount((uint)cardId);
		
		if (buyCount > 0) {
			_label_buy_count.text = buyCount.ToString();
			_label_buy_count.transform.parent.gameObject.SetActive(true);
			_lable_reward.gameObject.SetActive(true);
		} else {
			_label_buy_count.transform.parent.gameObject.SetActive(false);
			_lable_reward.gameObject.SetActive(false);
		}
		
		_boxCollider.enabled = true;
	}

	public override void OnDestroy() {
		base.OnDestroy();

		_lable_reward = null;
		_label_buyed = null;
		_label_rmb = null;
		_label_buy_count = null;
		_boxCollider = null;

		twPos = null;
		twScale = null;

		_sp_main_bg = null;
		_sp_item_img = null;
		_sp_corner = null;
	}

	public void UpdateOnMoveMode(int index, int maxNum) {
		int gapDepth = 3;

		int depth = 0;
		float scale = 0.0f;

		// In the first half depth grows with index; otherwise it counts from the far end. With
		// maxNum 6, index 2 gives depth 6 and scale 0.72, while index 5 gives depth 3 and scale
		// 0.76.
		if (index % maxNum <= maxNum / 2d) {
			depth = index * gapDepth;
			scale = 0.8f - (float)index * 0.04f;
		} else {
			depth = ((maxNum - index)) * gapDepth;
			scale = 0.8f - ((float)(maxNum - index)) * 0.04f;
		}

		// Labels sit at -depth, images one lower and the background two lower, so cards with
		// smaller depth draw on top.
		_lable_reward.depth = 0 - depth;
		_label_buyed.depth = 0 - depth;
		_label_rmb.depth = 0 - depth;
		_label_buy_count.depth = 0 - depth;

		_sp_item_img.depth = -1 - depth;
		_sp_corner.depth = -1 - depth;
		_sp_main_bg.depth = -2 - depth;

		twScale.from = mTransform.localScale;
		twScale.to = new Vector3(scale, scale, scale);
		// The scale tween lasts as long as a running position tween; with no move running it jumps
		// at once.
		twScale.duration = twPos.enabled == true ? twPos.duration : 0;
		twScale.ResetToBeginning();
		twScale.enabled = true;
	}
}
