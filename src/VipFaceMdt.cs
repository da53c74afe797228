/*
 * Drives a VIP panel with two modes chosen by _openWay. Mode 0 browses one VIP level's privileges
 * and lets the player buy that level's discounted reward bag. Mode 1 shows recharge cards. When
 * vipData.isiOSReviewRecharge is set, mode 1 instead places review cards on an ellipse, and
 * ZUpdate turns horizontal mouse drags into one-step rotations. OnInit wraps the view's child
 * objects once. OnOpen registers events and calls UpdatePanel, which refreshes everything and
 * swaps event listeners by mode. Recharge entries from index 10 onward appear as gift cards built
 * from an asynchronously loaded prefab.
 */
using System;
using System.Collections.Generic;
using CEvent;
using Loader;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;
using UI;
using UnityEngine;

public class VipFaceMdt : MediatorBase<VipUIView>, IZUpdate
{
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.VipFace);
		}
	}

	public override int needPanelNum
	{
		get
		{
			return 4;
		}
	}

	/// <summary>
	/// A lookLv of 0 means "use the player's current VIP level", so level 0 cannot be requested
	/// explicitly through this method.
	/// </summary>
	public void SetData(int type, uint lookLv = 0u)
	{
		this._openWay = type;
		if (lookLv == 0u)
		{
			this._lookVipLv = ALDAREX.GameDataMgr.playerData.VipLevel;
		}
		else
		{
			this._lookVipLv = lookLv;
		}
	}

	public override void OnInit()
	{
		// Creates one reward wrapper per child of the grid. UpdataVipPanel fills them by index, so
		// the child count caps how many rewards can be shown.
		for (int i = 0; i < this.view.Grid_reward_grd.transform.childCount; i++)
		{
			vip_reward vip_reward = new vip_reward();
			vip_reward.OnAwake(this.view.Grid_reward_grd.transform.GetChild(i).gameObject);
			this._rewardList.Add(vip_reward);
		}
		// The wrapper at each position takes its child's index. UpdataRechargePanel reads
		// _cardList[0..9] whenever vipData._cardList has that many entries, so this object is
		// expected to have at least ten children.
		for (int j = 0; j < this.view.Obj_recharge_go.transform.childCount; j++)
		{
			vip_card vip_card = new vip_card();
			vip_card.OnAwake(this.view.Obj_recharge_go.transform.GetChild(j).gameObject);
			vip_card.index = j;
			this._cardList.Add(vip_card);
		}
		if (ALDAREX.GameDataMgr.vipData.isiOSReviewRecharge)
		{
			// Each review card is cloned from the fourth recharge card, so at least four recharge
			// children must exist here.
			GameObject cardTemplate = this._cardList[3].mTransform.gameObject;
			int[] iosReviewRechargeIDS = ALDAREX.GameDataMgr.vipData.iosReviewRechargeIDS;
			float radiusY = 210f;
			float radiusX = 500f;
			int cardCount = iosReviewRechargeIDS.Length;
			for (int k = 0; k < cardCount; k++)
			{
				GameObject reviewCardGO = NGUITools.AddChild(this.view.itemWrapGO, cardTemplate);
				VipReviewCard vipReviewCard = new VipReviewCard();
				vipReviewCard.OnAwake(reviewCardGO);
				this._reviewCardList.Add(vipReviewCard);
				// The slot angle is 360/n*k - 90 degrees, converted to radians. Slot 0 therefore
				// sits at the bottom of the ellipse, at (0, -210). With n=4, slot 1 lands at (500,
				// 0) and slot 2 at (0, 210). posDic keeps these positions as tween targets for
				// MoveModePos.
				float slotAngle = (360f / (float)iosReviewRechargeIDS.Length * (float)k - 90f) * 0.017453292f;
				Vector3 zero = Vector3.zero;
				zero.x = radiusX * Mathf.Cos(slotAngle);
				zero.y = radiusY * Mathf.Sin(slotAngle);
				this.posDic.Add(k, zero);
				reviewCardGO.transform.localPosition = zero;
			}
			for (int l = 0; l < cardCount; l++)
			{
				// Maps slot l to the card that belongs there after MoveSpacing steps; adding cardCount
				// keeps the index non-negative while MoveSpacing is below cardCount in size, e.g. l=0,
				// n=4, spacing 1 gives card 3.
				int moveIndex = (l + cardCount - this.MoveSpacing % cardCount) % cardCount;
				this._reviewCardList[moveIndex].UpdateOnMoveMode(l, cardCount);
			}
			// The background stays disabled unless the texture loads. UpdatePanel checks
			// reviewBGTex.enabled to choose between this texture and spriteBGGO.
			this.view.reviewBGTex.enabled = false;
			string bgPath = PathUtil.streamingDataPath + ALDAREX.GameDataMgr.reviewData.recharge_bg;
			Texture2D texture2D = JSUtil.ReadTexture2D(bgPath);
			if (null != texture2D)
			{
				this.view.reviewBGTex.mainTexture = texture2D;
				this.view.reviewBGTex.enabled = true;
			}
		}
		else
		{
			// The callback first clears previous gift wrappers, then adds 8 inactive cards that
			// LoadItem later shows. They are appended to _cardList after the recharge children, so
			// _cardList[10..17] line up with vipData._cardList[10..17] when there are exactly ten
			// recharge children.
			AssetMgr.LoadAssetAsync("UI/VipUI/VipCardItem.prefab", delegate(ABLoadOperation.AssetOperation ao)
			{
				ItemBase.ClearItemBase<vip_card>(this.itemDic);
				GameObject cardPrefab = (GameObject)ao.GetAsset();
				for (int m = 0; m < 8; m++)
				{
					GameObject cardGO = NGUITools.AddChild(this.view.VIPIcon_go, cardPrefab.gameObject);
					vip_card giftCard = new vip_card();
					giftCard.OnAwake(cardGO);
					this.itemDic.Add(cardGO, giftCard);
					cardGO.SetActive(false);
					this._cardList.Add(giftCard);
				}
				this.view.VIPIconWarp.LieShu = 4f;
				this.view.VIPIconWarp.maxIndex = 0;
				this.view.VIPIconWarp.enabled = true;
				this.view.VIPIconWarp.cullContent = false;
				// This evaluates to -1, giving the wrap a range of -1 to 0.
				this.view.VIPIconWarp.minIndex = -(Mathf.CeilToInt(2f) - 1);
				this.view.VIPIconWarp.ResetAllItem(false);
				this.view.VIPIcon_sv.ResetPosition();
			});
		}
		UIEventListener.Get(this.view.Button_vip_go).onClick = new Action<GameObject>(this.OnOpenVipPanel);
		UIEventListener.Get(this.view.Button_recharge_go).onClick = new Action<GameObject>(this.OnOpenRechargePanel);
		UIEventListener.Get(this.view.Button_buy_go).onClick = new Action<GameObject>(this.OnBuyVipRewards);
		UIEventListener.Get(this.view.Button_left_go.gameObject, 225).onClick = new Action<GameObject>(this.OnMoveLeft);
		UIEventListener.Get(this.view.Button_right_go.gameObject, 225).onClick = new Action<GameObject>(this.OnMoveRight);
		UIEventListener.Get(this.view.Btn_jumpcur_go.gameObject).onClick = new Action<GameObject>(this.OnCutGift);
		UIEventListener.Get(this.view.Btn_jumpother_go.gameObject).onClick = new Action<GameObject>(this.OnJump);
	}

	/// <summary>
	/// Toggles between the recharge cards and the gift list. The owned-privilege request is sent
	/// only when switching to the gift list.
	/// </summary>
	private void OnCutGift(GameObject go)
	{
		this.isCutGift = !this.isCutGift;
		if (this.isCutGift)
		{
			MsgVip.Instance.ReqCurOwnPrivilege();
		}
		this.UpdateLoadState();
	}

	/// <summary>
	/// The jump buttons appear only in recharge mode outside review. The gift panel and the
	/// recharge cards are mutually exclusive, and the labels and sprite swap with isCutGift.
	/// </summary>
	private void UpdateLoadState()
	{
		this.view.Btn_jumpcur_go.SetActive(this._openWay == 1 && !ALDAREX.GameDataMgr.vipData.isiOSReviewRecharge);
		this.view.Btn_jumpother_go.SetActive(this._openWay == 1 && !ALDAREX.GameDataMgr.vipData.isiOSReviewRecharge);
		this.view.VIPIcon_pn.gameObject.SetActive(this._openWay == 1 && this.isCutGift);
		this.view.Obj_recharge_go.SetActive(this._openWay == 1 && !this.isCutGift && !ALDAREX.GameDataMgr.vipData.isiOSReviewRecharge);
		this.view.Label_buyed_txt.text = ((!this.isCutGift) ? JSUtil.FormatUIString(600031, new object[0]) : JSUtil.FormatUIString(600032, new object[0]));
		this.view.Label_reward_txt.text = ((!this.isCutGift) ? JSUtil.FormatUIString(600034, new object[0]) : JSUtil.FormatUIString(600033, new object[0]));
		this.view.Btn_jumpcur_go.GetComponent<UISprite>().spriteName = ((!this.isCutGift) ? "meiritehuilibao" : "yuanbaochogzhi");
	}

	private void OnJump(GameObject go)
	{
		ALDAREX.FaceCenter.OpenHuoDong(ActitityType.YK);
	}

	/// <summary>
	/// Sub-panel depths are set relative to the main panel so they draw above it. ZUpdate is
	/// registered only in review mode, which OnClose mirrors.
	/// </summary>
	public override void OnOpen()
	{
		CEvent.ZEventCenter.AddEventListener("EV_VIP_CREATE_LOAD", new CEvent.EventFunc<CEvent.ZEvent>(this.LoadItem));
		CEvent.ZEventCenter.AddEventListener("EV_VIP_UPDATE_ITEM", new CEvent.EventFunc<CEvent.ZEvent>(this.UpdateGiftFace));
		this.AllList = ALDAREX.GameDataMgr.vipData._cardList;
		this.view.Panel_des_pn.depth = this.view.panel.depth + 1;
		this.view.VIPIcon_pn.depth = this.view.panel.depth + 2;
		this.view.high_pn.depth = this.view.panel.depth + 3;
		this.view.reviewRechargePanel.depth = this.view.panel.depth + 1;
		this.touching = false;
		this.isCutGift = false;
		if (ALDAREX.GameDataMgr.vipData.isiOSReviewRecharge)
		{
			AllUpdate.AddUpdate(this);
		}
		this.UpdatePanel(null);
	}

	/// <summary>
	/// Removes every listener this mediator may have added, including the mode-dependent ones from
	/// UpdatePanel and the purchase reply from OnBuyVipRewards.
	/// </summary>
	public override void OnClose()
	{
		if (ALDAREX.GameDataMgr.vipData.isiOSReviewRecharge)
		{
			AllUpdate.RemoveUpdate(this);
		}
		CEvent.ZEventCenter.RemoveEventListener("EV_PLAYER_INFO", new CEvent.EventFunc<CEvent.ZEvent>(this.UpdatePanel));
		CEvent.ZEventCenter.RemoveEventListener("EV_VIP_UPDATE_ITEM", new CEvent.EventFunc<CEvent.ZEvent>(this.UpdateGiftFace));
		CEvent.ZEventCenter.RemoveEventListener("EV_VIP_CREATE_LOAD", new CEvent.EventFunc<CEvent.ZEvent>(this.LoadItem));
		CEvent.ZEventCenter.RemoveEventListener("EV_VIP_PUSH_VIP", new CEvent.EventFunc<CEvent.ZEvent>(this.PusVipInfo));
		CEvent.ZEventCenter.RemoveEventListener("EV_VIP_BUY_REWARD_BAG", new CEvent.EventFunc<CEvent.ZEvent>(this.ResBuyVipRewards));
		// AllList refers to the same List object as vipData._cardList, so this trims the shared
		// data back to its first ten entries.
		for (int i = this.AllList.Count - 1; i >= 10; i--)
		{
			this.AllList.RemoveAt(i);
		}
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		this.itemDic.Clear();
		ItemBase.ClearItemBase<vip_card>(this.itemDic);
		ItemBase.ClearItemBase<vip_card>(this._cardList);
		ItemBase.ClearItemBase<vip_reward>(this._rewardList);
		ItemBase.ClearItemBase<VipReviewCard>(this._reviewCardList);
		this.posDic.Clear();
	}

	/// <summary>
	/// Runs only in recharge mode. Input is ignored while a rotation tween runs.
	/// </summary>
	public void ZUpdate()
	{
		if (this._openWay != 1)
		{
			return;
		}
		if (this.isMoveing)
		{
			// Card 0 stands in for all cards, because every card's tween starts together with the
			// same 0.23s duration. Once it is within 0.01 of its target, the move ends.
			float tweenDistance = Vector3.Distance(this._reviewCardList[0].twPos.to, this._reviewCardList[0].mTransform.localPosition);
			if (tweenDistance <= 0.01f)
			{
				this.touching = false;
				this.isMoveing = false;
			}
			return;
		}
		if (Input.GetKeyDown(KeyCode.Mouse0) && !this.touching && !this.isMoveing)
		{
			this.touching = true;
			this.beginPos = Input.mousePosition;
		}
		if (Input.GetKeyUp(KeyCode.Mouse0) && this.touching && !this.isMoveing)
		{
			this.touching = false;
			this.endPos = Input.mousePosition;
			// Sensitivity is 10% of the screen width. At width 1280 it is 128, so a release 200
			// pixels right of the press steps +1 and one 200 pixels left steps -1.
			float dragDistance = this.endPos.x - this.beginPos.x;
			if (dragDistance >= this.sensitivity)
			{
				this.MoveModePos(1);
			}
			if (-dragDistance >= this.sensitivity)
			{
				this.MoveModePos(-1);
			}
		}
	}

	/// <summary>
	/// Maps a wrap slot to a list position. For example, realIndex -1 and wrapIndex 6 give 4 + 2 =
	/// 6, and positions past AllList's end are hidden.
	/// </summary>
	private void UpdataLadGiftItem(GameObject go, int wrapIndex, int realIndex)
	{
		vip_card vip_card = this.itemDic[go];
		int listIndex = Mathf.Abs(realIndex * 4) + wrapIndex % 4;
		if (listIndex >= this.AllList.Count)
		{
			go.SetActive(false);
			return;
		}
		if (!go.activeSelf)
		{
			go.SetActive(true);
		}
	}

	/// <summary>
	/// Does nothing until the gift cards exist. It re-reads the data list and re-inits only entries
	/// from index 10, guarded by the wrapper count.
	/// </summary>
	private void UpdateGiftFace(CEvent.ZEvent ev)
	{
		if (this.view.VIPIcon_go.transform.childCount <= 0)
		{
			return;
		}
		this.AllList = ALDAREX.GameDataMgr.vipData._cardList;
		for (int i = 0; i < this.AllList.Count; i++)
		{
			if (i >= 10 && this._cardList.Count >= this.AllList.Count)
			{
				this._cardList[i].Init(this.AllList[i], false);
			}
		}
	}

	/// <summary>
	/// Assigns the 8 gift slots to data entries from index 10 onward. With 13 entries, slots 0-2
	/// become indexes 10-12 and slots 3-7 are hidden.
	/// </summary>
	private void LoadItem(CEvent.ZEvent ev)
	{
		if (this.view.VIPIcon_go.transform.childCount <= 0)
		{
			return;
		}
		for (int i = 0; i < 8; i++)
		{
			if (i < this.AllList.Count - 10)
			{
				GameObject cardGO = this.view.VIPIcon_go.transform.GetChild(i).gameObject;
				cardGO.SetActive(true);
				this.itemDic[cardGO].index = i + 10;
			}
			else
			{
				GameObject cardGO = this.view.VIPIcon_go.transform.GetChild(i).gameObject;
				cardGO.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Rejects new moves until ZUpdate sees the current tween finish. Each call shifts MoveSpacing
	/// by one and retargets every card.
	/// </summary>
	private void MoveModePos(int MoveType)
	{
		if (this.isMoveing)
		{
			return;
		}
		this.isMoveing = true;
		if (MoveType == -1)
		{
			this.MoveSpacing--;
		}
		else if (MoveType == 1)
		{
			this.MoveSpacing++;
		}
		for (int cardCount = this._reviewCardList.Count, j = 0; j < cardCount; j++)
		{
			// The % keeps MoveSpacing's remainder below n in size, even when MoveSpacing is
			// negative. With n=4 and MoveSpacing -1, slot 0 gets card (0+4+1)%4 = 1. With n=0 the
			// loop body never runs.
			int moveIndex = (j + cardCount - this.MoveSpacing % cardCount) % cardCount;
			this.MoveTweenPos(moveIndex, this._reviewCardList[moveIndex].mTransform.localPosition, this.posDic[j], 0f, 0.23f);
			this._reviewCardList[moveIndex].UpdateOnMoveMode(j, cardCount);
		}
	}

	/// <summary>
	/// ResetToBeginning runs before enabling so the tween restarts from the given start position
	/// rather than continuing.
	/// </summary>
	private void MoveTweenPos(int moveIndex, Vector3 from, Vector3 to, float delayTime = 0f, float durationTime = 0.23f)
	{
		this._reviewCardList[moveIndex].twPos.from = from;
		this._reviewCardList[moveIndex].twPos.to = to;
		this._reviewCardList[moveIndex].twPos.delay = delayTime;
		this._reviewCardList[moveIndex].twPos.duration = durationTime;
		this._reviewCardList[moveIndex].twPos.ResetToBeginning();
		this._reviewCardList[moveIndex].twPos.enabled = true;
	}

	public void OnOpenVipPanel(GameObject go)
	{
		this._openWay = 0;
		this.UpdatePanel(null);
	}

	public void OnOpenRechargePanel(GameObject go)
	{
		this._openWay = 1;
		this.UpdatePanel(null);
	}

	/// <summary>
	/// This parameterless overload serves as the dialog action in OnBuyVipRewards.
	/// </summary>
	public void OnOpenRechargePanel()
	{
		this._openWay = 1;
		this.UpdatePanel(null);
	}

	/// <summary>
	/// If gold is below the discounted price, a dialog offers to switch to recharge mode, with
	/// button labels from str.
	/// </summary>
	private void OnBuyVipRewards(GameObject go)
	{
		if (ALDAREX.GameDataMgr.playerData.Gold < (long)((ulong)this._lookVip.cfg.off_money))
		{
			ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(20008, new object[0]), DialogType.None, new Action[]
			{
				new Action(this.OnOpenRechargePanel)
			}, this.str, false, false, 0, 0, false);
			return;
		}
		ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
		// The reply listener is added just before the request and removed in ResBuyVipRewards, so
		// each purchase handles one reply.
		CEvent.ZEventCenter.AddEventListener("EV_VIP_BUY_REWARD_BAG", new CEvent.EventFunc<CEvent.ZEvent>(this.ResBuyVipRewards));
		MsgVip.Instance.ReqBuyViplvReward(this._lookVip.vipLv);
	}

	/// <summary>
	/// GetVipLv clamps the result to [0, VIP_MAX_LV]. UpdataVipPanel hides this button when the
	/// browsed level is 0.
	/// </summary>
	private void OnMoveLeft(GameObject go)
	{
		VipFaceMdt vipFaceMdt = this;
		VipFaceMdt vipFaceMdt2 = this;
		uint nextLv = this._lookVipLv - 1u;
		vipFaceMdt2._lookVipLv = nextLv;
		vipFaceMdt._lookVipLv = this.GetVipLv(nextLv);
		this._lookVip = ALDAREX.GameDataMgr.vipData.GetVipUnit(this._lookVipLv);
		this.UpdataVipPanel();
	}

	/// <summary>
	/// The clamp stops at VIP_MAX_LV. This button is shown only below max and when IsVipCanAct
	/// allows the level.
	/// </summary>
	private void OnMoveRight(GameObject go)
	{
		VipFaceMdt vipFaceMdt = this;
		VipFaceMdt vipFaceMdt2 = this;
		uint nextLv = this._lookVipLv + 1u;
		vipFaceMdt2._lookVipLv = nextLv;
		vipFaceMdt._lookVipLv = this.GetVipLv(nextLv);
		this._lookVip = ALDAREX.GameDataMgr.vipData.GetVipUnit(this._lookVipLv);
		this.UpdataVipPanel();
	}

	private void PusVipInfo(CEvent.ZEvent e)
	{
		this.UpdateVipRewardBtnState();
	}

	/// <summary>
	/// The event argument is the VIP level bought. Its rewards are rebuilt from config and queued
	/// before the rewards face opens.
	/// </summary>
	private void ResBuyVipRewards(CEvent.ZEvent ev)
	{
		CEvent.ZEventCenter.RemoveEventListener("EV_VIP_BUY_REWARD_BAG", new CEvent.EventFunc<CEvent.ZEvent>(this.ResBuyVipRewards));
		List<Items> vipRewards = this.GetVipRewards((uint)ev.arg);
		for (int i = 0; i < vipRewards.Count; i++)
		{
			PropUnit propUnit = new PropUnit();
			propUnit.id = vipRewards[i].id;
			propUnit.num = vipRewards[i].num;
			ALDAREX.GameDataMgr.propData.AddRewardsList(propUnit);
		}
		ALDAREX.FaceCenter.AutoOpenRewardsFace();
	}

	/// <summary>
	/// _curVip follows the player's real level, while _lookVip is the clamped browsed level.
	/// </summary>
	private void UpdatePanel(CEvent.ZEvent ev)
	{
		this._curVip = ALDAREX.GameDataMgr.vipData.GetVipUnit(ALDAREX.GameDataMgr.playerData.VipLevel);
		this._lookVip = ALDAREX.GameDataMgr.vipData.GetVipUnit(this.GetVipLv(this._lookVipLv));
		this.view.Sprite_cur_lv_sp.spriteName = EString.EFormat("vip{0}", new object[]
		{
			this._curVip.cfg.vip_level
		});
		// Below max, the current level's vip_exp acts as the target. Credit 300 against exp 1000
		// shows 700 needed, a slider at 0.3 and "300/1000".
		if ((ulong)this._curVip.vipLv < (ulong)ALDAREX.GameDataMgr.vipData.VIP_MAX_LV)
		{
			this.view.Obj_need_go.SetActive(true);
			this.view.Label_need_num_txt.text = EString.EFormat("{0}", new object[]
			{
				this._curVip.cfg.vip_exp - ALDAREX.GameDataMgr.playerData.CreditGoldNum
			});
			this.view.Label_next_lv_txt.text = ALDAREX.GameDataMgr.vipData.GetVipUnit(this._curVip.vipLv + 1u).cfg.vip_name;
			this.view.Slider_recharge_sdr.value = 1f * (float)ALDAREX.GameDataMgr.playerData.CreditGoldNum / (float)this._curVip.cfg.vip_exp;
			this.view.Label_recharge_num_txt.text = EString.EFormat("{0}/{1}", new object[]
			{
				ALDAREX.GameDataMgr.playerData.CreditGoldNum,
				this._curVip.cfg.vip_exp
			});
		}
		else
		{
			this.view.Obj_need_go.SetActive(false);
			this.view.Label_next_lv_txt.text = "";
			this.view.Slider_recharge_sdr.value = 1f;
			this.view.Label_recharge_num_txt.text = EString.EFormat("{0}/{1}", new object[]
			{
				ALDAREX.GameDataMgr.playerData.CreditGoldNum,
				"Max"
			});
		}
		this.view.Button_vip_go.SetActive(this._openWay == 1);
		this.view.Obj_privilege_go.SetActive(this._openWay == 0);
		this.view.Obj_recharge_go.SetActive(this._openWay == 1 && !ALDAREX.GameDataMgr.vipData.isiOSReviewRecharge);
		this.view.Obj_review_recharge_go.SetActive(this._openWay == 1 && ALDAREX.GameDataMgr.vipData.isiOSReviewRecharge);
		// The texture background replaces the sprite background only in review recharge mode and
		// only when the texture loaded.
		if (this._openWay == 1 && ALDAREX.GameDataMgr.vipData.isiOSReviewRecharge && this.view.reviewBGTex.enabled)
		{
			this.view.reviewBGTex.gameObject.SetActive(true);
			this.view.spriteBGGO.SetActive(false);
		}
		else
		{
			this.view.reviewBGTex.gameObject.SetActive(false);
			this.view.spriteBGGO.SetActive(true);
		}
		this.view.Button_recharge_go.SetActive(this._openWay == 0);
		// Mode 1 listens for player info to refresh progress after recharging. Mode 0 listens for
		// VIP pushes to refresh the buy button, and each mode drops the other's listener.
		if (this._openWay != 0)
		{
			if (this._openWay == 1)
			{
				CEvent.ZEventCenter.AddEventListener("EV_PLAYER_INFO", new CEvent.EventFunc<CEvent.ZEvent>(this.UpdatePanel));
				CEvent.ZEventCenter.RemoveEventListener("EV_VIP_PUSH_VIP", new CEvent.EventFunc<CEvent.ZEvent>(this.PusVipInfo));
				if (ALDAREX.GameDataMgr.vipData.isiOSReviewRecharge)
				{
					this.UpdataReviewRechargePanel();
				}
				else
				{
					this.UpdataRechargePanel();
				}
			}
		}
		else
		{
			CEvent.ZEventCenter.AddEventListener("EV_VIP_PUSH_VIP", new CEvent.EventFunc<CEvent.ZEvent>(this.PusVipInfo));
			CEvent.ZEventCenter.RemoveEventListener("EV_PLAYER_INFO", new CEvent.EventFunc<CEvent.ZEvent>(this.UpdatePanel));
			this.UpdataVipPanel();
		}
		this.UpdateLoadState();
	}

	/// <summary>
	/// The arrows, labels and prices all follow _lookVip.
	/// </summary>
	private void UpdataVipPanel()
	{
		this.view.Button_left_go.SetActive(this._lookVip.vipLv != 0u);
		this.view.Button_right_go.SetActive((ulong)this._lookVip.vipLv < (ulong)ALDAREX.GameDataMgr.vipData.VIP_MAX_LV && ALDAREX.GameDataMgr.vipData.IsVipCanAct(this._lookVip.vipLv));
		this.view.Sprite_des_lv_sp.spriteName = EString.EFormat("vip{0}", new object[]
		{
			this._lookVip.cfg.vip_level
		});
		this.view.Label_des_txt.text = this._lookVip.privilegeDes;
		this.view.Panel_des_pn.transform.GetComponent<UIScrollView>().ResetPosition();
		this.view.Label_reward_tip_txt.text = JSUtil.FormatUIString(3505, new object[]
		{
			this._lookVip.cfg.vip_name
		});
		// The original price is wrapped in NGUI strike-through markup, next to the discounted
		// price.
		this.view.Label_yuanjia_txt.text = EString.EFormat("[s]{0}[/s]", new object[]
		{
			this._lookVip.cfg.money
		});
		this.view.Label_xianjia_txt.text = EString.EFormat("{0}", new object[]
		{
			this._lookVip.cfg.off_money
		});
		this.UpdateVipRewardBtnState();
		List<Items> vipRewards = this.GetVipRewards(this._lookVip.vipLv);
		// Rewards fill slots in order and leftover slots are cleared. Rewards beyond the slot
		// count are not shown.
		for (int i = 0; i < this._rewardList.Count; i++)
		{
			if (i < vipRewards.Count)
			{
				this._rewardList[i].Refresh(vipRewards[i].id, vipRewards[i].num);
			}
			else
			{
				this._rewardList[i].Clear();
			}
		}
	}

	/// <summary>
	/// Cards are matched to IDs by index, and cards beyond the ID array get 0.
	/// </summary>
	private void UpdataReviewRechargePanel()
	{
		int[] iosReviewRechargeIDS = ALDAREX.GameDataMgr.vipData.iosReviewRechargeIDS;
		for (int i = 0; i < this._reviewCardList.Count; i++)
		{
			if (i < iosReviewRechargeIDS.Length)
			{
				this._reviewCardList[i].UpdateItem(iosReviewRechargeIDS[i]);
			}
			else
			{
				this._reviewCardList[i].UpdateItem(0);
			}
		}
	}

	private void UpdataRechargePanel()
	{
		this.AllList = ALDAREX.GameDataMgr.vipData._cardList;
		for (int i = 0; i < this.AllList.Count; i++)
		{
			if (i < 10)
			{
				this._cardList[i].UpdateItem();
			}
			else if (i >= 10 && this._cardList.Count >= this.AllList.Count)
			{
				this._cardList[i].Init(this.AllList[i], true);
			}
		}
		// This one-shot flag opens the gift view once, then is cleared so later refreshes don't
		// toggle it back.
		if (ALDAREX.GameDataMgr.vipData.isCanMainOpenGift)
		{
			this.OnCutGift(null);
			ALDAREX.GameDataMgr.vipData.isCanMainOpenGift = false;
		}
	}

	/// <summary>
	/// There are three states. An active level with rewardState 0 is buyable: white, clickable,
	/// with a red point. An active level with another state shows text 3509, disabled. An inactive
	/// level shows text 3508 but is disabled.
	/// </summary>
	private void UpdateVipRewardBtnState()
	{
		if (this._lookVip.isActive)
		{
			if (this._lookVip.rewardState == 0u)
			{
				this.view.Label_buy_txt.text = JSUtil.FormatUIString(3508, new object[0]);
				this.view.Button_buy_go.transform.GetComponent<UISprite>().color = new Color(1f, 1f, 1f);
				this.view.Button_buy_go.transform.GetComponent<BoxCollider>().enabled = true;
				this.view.Sprite_redPoint_go.SetActive(true);
			}
			else
			{
				this.view.Label_buy_txt.text = JSUtil.FormatUIString(3509, new object[0]);
				this.view.Button_buy_go.transform.GetComponent<UISprite>().color = new Color(0f, 1f, 1f);
				this.view.Button_buy_go.transform.GetComponent<BoxCollider>().enabled = false;
				this.view.Sprite_redPoint_go.SetActive(false);
			}
		}
		else
		{
			this.view.Label_buy_txt.text = JSUtil.FormatUIString(3508, new object[0]);
			this.view.Button_buy_go.transform.GetComponent<UISprite>().color = new Color(0f, 1f, 1f);
			this.view.Button_buy_go.transform.GetComponent<BoxCollider>().enabled = false;
			this.view.Sprite_redPoint_go.SetActive(false);
		}
	}

	/// <summary>
	/// The award string is ';'-separated "id,num" pairs; "101,5;102,1" yields (101,5) and (102,1).
	/// An empty entry, such as one from a trailing ';', makes uint.Parse throw.
	/// </summary>
	private List<global::Items> GetVipRewards(uint vipLv)
	{
		List<global::Items> rewards = new List<global::Items>();
		VipUnit vipUnit = ALDAREX.GameDataMgr.vipData.GetVipUnit(vipLv);
		string[] entries = vipUnit.cfg.award.Split(new char[]
		{
			';'
		});
		foreach (string entry in entries)
		{
			string[] fields = entry.Split(new char[]
			{
				','
			});
			rewards.Add(new global::Items(uint.Parse(fields[0]), uint.Parse(fields[1])));
		}
		return rewards;
	}

	/// <summary>
	/// The clamp goes through float. With VIP_MAX_LV 15, an input of 16 returns 15.
	/// </summary>
	private uint GetVipLv(uint lv)
	{
		return (uint)Mathf.Clamp((float)lv, 0f, (float)ALDAREX.GameDataMgr.vipData.VIP_MAX_LV);
	}

	/// <summary>
	/// 0 selects the privilege view and 1 the recharge view. UpdatePanel shows Obj_privilege_go and
	/// the recharge parts by these values.
	/// </summary>
	private int _openWay;

	private uint _lookVipLv;

	private VipUnit _curVip;

	private VipUnit _lookVip;

	private string[] str = new string[]
	{
		JSUtil.FormatUIString(1006, new object[0]),
		JSUtil.FormatUIString(1007, new object[0])
	};

	private List<vip_reward> _rewardList = new List<vip_reward>();

	/// <summary>
	/// Holds the recharge-child wrappers first, then the 8 gift wrappers appended by the prefab
	/// load.
	/// </summary>
	private List<vip_card> _cardList = new List<vip_card>();

	private List<RechargeCardUnit> AllList;

	private List<VipReviewCard> _reviewCardList = new List<VipReviewCard>();

	/// <summary>
	/// Maps each slot index to its ellipse position.
	/// </summary>
	private Dictionary<int, Vector3> posDic = new Dictionary<int, Vector3>();

	/// <summary>
	/// Maps a gift card object to its wrapper so LoadItem can set its index.
	/// </summary>
	private Dictionary<GameObject, vip_card> itemDic = new Dictionary<GameObject, vip_card>();

	private bool isCutGift;

	/// <summary>
	/// Evaluated once when the mediator is constructed.
	/// </summary>
	private float sensitivity = (float)Screen.width * 0.1f;

	/// <summary>
	/// The net number of rotation steps; it can go negative.
	/// </summary>
	private int MoveSpacing;

	private Vector3 beginPos;

	private Vector3 endPos;

	private bool touching;

	private bool isMoveing;

	private const float defRotationTime = 0.23f;
}
