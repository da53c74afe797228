/*
 * Drives the pet gain window. OpenWindow subscribes to item clicks and server responses, then
 * builds or reuses one UIGainItem per gain config and one UIBoxItem per box config under their
 * grids; CloseWindow unsubscribes and resets state. A tier click goes through GAIN_CLICK_EVENT to
 * MsgPet, and the EV_PET_GAIN response refreshes tiers, boxes and rewards. The isOnceGain mode
 * repeats requests: each response schedules ReqGain one second later, until GianPet fails or the
 * mode is turned off.
 */
using ZMG;
public partial class PetGainWindow : UI.ItemBase
{
	public const string PATH = "UI/PetsUI/PetGain/PetGainWindow.prefab";
	private PetGainWindowPanel view = new PetGainWindowPanel();

	private System.Collections.Generic.List<UIGainItem> gainItemList = new System.Collections.Generic.List<UIGainItem>();

	private System.Collections.Generic.List<UIBoxItem> boxItemList = new System.Collections.Generic.List<UIBoxItem>();

	public const float ONECE_GAIN_WAIT_TIME = 1f;

	/// <summary>
	/// 0 means no repeating, 1 repeats on the last open tier and 2 on the last open copper-cost
	/// tier; always assign through isOnceGain so labels, pending delays and item locks follow.
	/// </summary>
	private int _isOnceGain;

	private uint reqGainDelayId;

	private System.Collections.Generic.List<uint> delayList = new System.Collections.Generic.List<uint>();

	private int isOnceGain
	{
		get
		{
			return _isOnceGain;
		}
		set
		{
			// Mode 1 or 2 changes only that mode's button label; 0 cancels a pending delayed
			// ReqGain and restores both labels. Every tier item is then locked whenever the mode
			// is non-zero.
			_isOnceGain = value;
			if (_isOnceGain == 1)
			{
				view.Label_onceGain_txt.text = JSUtil.FormatUIString(5354);
			}
			else if (_isOnceGain == 2)
			{
				view.Label_onceGain_copper_txt.text = JSUtil.FormatUIString(5354);
			}
			else
			{
				// Stopping here keeps a ReqGain scheduled before the mode was turned off from
				// firing under a mode chosen again within the delay.
				BehaviourUtil.StopCoroutine(reqGainDelayId);
				reqGainDelayId = 0u;
				view.Label_onceGain_txt.text = JSUtil.FormatUIString(5351);
				view.Label_onceGain_copper_txt.text = JSUtil.FormatUIString(5356);
			}
			for (int i = 0; i < gainItemList.Count; i++)
			{
				gainItemList[i].SetLockState(isOnceGain != 0);
			}
		}
	}

	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		base.OnAwake(viewGO);
		view.OnAwake(mTransform.gameObject);
		UIEventListener.Get(view.Button_onceGain_go).onClick = OnClickOnceGainBtn;
		UIEventListener.Get(view.Button_onceOpen_go).onClick = OnClickOnceOpenBtn;
		UIEventListener.Get(view.Button_onceGain_copper_go).onClick = OnClickOnceGainCopperBtn;
		UIEventListener.Get(view.Button_preview_go).onClick = OnClickPreviewBtn;
	}

	/// <summary>
	/// Can run more than once: item lists are only grown, and existing items keep the config from
	/// their first Init and are just refreshed.
	/// </summary>
	public void OpenWindow(int depth)
	{
		CEvent.ZEventCenter.AddEventListener("GAIN_CLICK_EVENT", OnClickGainEvent);
		CEvent.ZEventCenter.AddEventListener("ONCLICK_EVENT", OnClickBoxEvent);
		CEvent.ZEventCenter.AddEventListener("EV_PET_GAIN", ResGainPet);
		CEvent.ZEventCenter.AddEventListener("EV_CHAPTER_PUSH_BOX", ResReceiveBox);
		view.panel.depth = depth;
		mTransform.gameObject.SetActive(true);
		System.Collections.Generic.List<JSCPetGainBoxCfg> boxList = ALDAREX.GameDataMgr.petsData.GetPetGainBoxCfgList();
		System.Collections.Generic.List<JSCPetGainCfg> gainList = ALDAREX.GameDataMgr.petsData.GetPetGainCfgList();
		isOnceGain = 0;
		// The open-cost display uses the config of GoodOpenGainType, the same tier the one-click
		// open button requests.
		JSCPetGainCfg openCfg = CfgMgr.Instance.GetPetGainCfg(ALDAREX.GameDataMgr.petsData.GoodOpenGainType);
		view.Sprite_openCost_sp.spriteName = CfgMgr.Instance.GetItemCfg(openCfg.open_cost_item).largeIcon;
		view.Label_openCost_txt.text = openCfg.open_cost_item_num.ToString();
		for (int i = 0; i < gainList.Count; i++)
		{
			if (i >= gainItemList.Count)
			{
				UnityEngine.GameObject gainItemGO = GameObject_Instantiate.Instantiate(view.Obj_gainItem_go);
				gainItemGO.SetActive(true);
				GameObject_Hierarchy.ChangeParent(gainItemGO, view.Grid_gainList_grd.gameObject, true);
				UIGainItem gainItem = new UIGainItem();
				gainItem.OnAwake(gainItemGO);
				gainItem.Init(gainList[i]);
				gainItemList.Add(gainItem);
			}
			gainItemList[i].UpdateItem(0);
		}
		view.Grid_gainList_grd.repositionNow = true;
		// The one-click open button is active only while the last tier in the list is still
		// closed.
		SetOneOpenBtnState(!gainItemList[gainItemList.Count - 1].IsOpening);
		// Box items are not refreshed in this loop; ResReceiveBox(null) at the end refreshes them
		// and sets the progress bar.
		for (int j = 0; j < boxList.Count; j++)
		{
			if (j >= boxItemList.Count)
			{
				UnityEngine.GameObject boxItemGO = GameObject_Instantiate.Instantiate(view.Obj_boxItem_go);
				boxItemGO.SetActive(true);
				GameObject_Hierarchy.ChangeParent(boxItemGO, view.Grid_boxList_grd.gameObject, true);
				UIBoxItem boxItem = new UIBoxItem();
				boxItem.OnAwake(boxItemGO);
				boxItem.Init(boxList[j]);
				boxItemList.Add(boxItem);
			}
		}
		view.Grid_boxList_grd.repositionNow = true;
		ResReceiveBox(null);
	}

	private void ResGainPet(CEvent.ZEvent ev)
	{
		Response15609 response15609 = (Response15609)ev.arg;
		for (int i = 0; i < gainItemList.Count; i++)
		{
			// Passing newGainType replays the burst effect on the tier that this gain just opened.
			gainItemList[i].UpdateItem((int)response15609.newGainType);
		}
		SetOneOpenBtnState(!gainItemList[gainItemList.Count - 1].IsOpening);
		ResReceiveBox(null);
		if (response15609.items != null)
		{
			int[] itemIds = new int[response15609.items.Length];
			int[] itemNums = new int[response15609.items.Length];
			int petId = 0;
			LuckyRewardIconUnit luckyRewardIconUnit = new LuckyRewardIconUnit(itemIds, itemNums);
			// The loop stops at the first item whose config type equals 32 and shows that pet's
			// compose face instead of the lucky draw reward.
			for (int j = 0; j < response15609.items.Length; j++)
			{
				if (CfgMgr.Instance.GetItemCfg((int)response15609.items[j].itemID).type == 32)
				{
					petId = CfgMgr.Instance.GetItemCfg((int)response15609.items[j].itemID).hero_id;
					break;
				}
				itemIds[j] = (int)response15609.items[j].itemID;
				itemNums[j] = (int)response15609.items[j].itemNum;
			}
			if (petId != 0)
			{
				ALDAREX.FaceCenter.OpenPetComposeFace(CfgMgr.Instance.GetPetsCfg(petId));
			}
			else
			{
				ALDAREX.GameDataMgr.luckyDrawData.OpenLuckyDrawReward(luckyRewardIconUnit);
			}
		}
		if (isOnceGain != 0)
		{
			// The handle is kept so that setting isOnceGain to 0 can cancel this pending request.
			reqGainDelayId = BehaviourUtil.DelayCall(1f, ReqGain);
		}
	}

	private void ResReceiveBox(CEvent.ZEvent ev)
	{
		for (int i = 0; i < boxItemList.Count; i++)
		{
			boxItemList[i].UpdateItem();
		}
		uint gainCount = ALDAREX.GameDataMgr.petsData.GetGainCount((uint)boxItemList[boxItemList.Count - 1].data.lock_term);
		int par = boxItemList[boxItemList.Count - 1].data.par;
		// Multiplying by 1f forces float division; e.g. 6 gains against par 20 gives 0.3, where
		// integer division would give 0 until par is reached. This method does not clamp the
		// result.
		view.Sprite_forground_sp.fillAmount = 1f * gainCount / par;
	}

	private void ResOpenGainType(CEvent.ZEvent ev)
	{
		// Removes itself on the first reply, since OnClickOnceOpenBtn registers it only when it
		// sends a request.
		CEvent.ZEventCenter.RemoveEventListener("EV_PET_OPEN_GAIN_TYPE", ResOpenGainType);
		for (int i = 0; i < gainItemList.Count; i++)
		{
			gainItemList[i].UpdateItem(ALDAREX.GameDataMgr.petsData.GoodOpenGainType);
		}
		SetOneOpenBtnState(!gainItemList[gainItemList.Count - 1].IsOpening);
	}

	public void CloseWindow()
	{
		CEvent.ZEventCenter.RemoveEventListener("GAIN_CLICK_EVENT", OnClickGainEvent);
		CEvent.ZEventCenter.RemoveEventListener("ONCLICK_EVENT", OnClickBoxEvent);
		CEvent.ZEventCenter.RemoveEventListener("EV_CHAPTER_PUSH_BOX", ResReceiveBox);
		CEvent.ZEventCenter.RemoveEventListener("EV_PET_GAIN", ResGainPet);
		CEvent.ZEventCenter.RemoveEventListener("EV_PET_OPEN_GAIN_TYPE", ResOpenGainType);
		mTransform.gameObject.SetActive(false);
		for (int i = 0; i < delayList.Count; i++)
		{
			BehaviourUtil.StopCoroutine(delayList[i]);
		}
		delayList.Clear();
		// Setting the mode to 0 last cancels a pending delayed ReqGain and unlocks the tier items.
		isOnceGain = 0;
	}

	private void OnClickOnceOpenBtn(UnityEngine.GameObject go)
	{
		if (isOnceGain != 0)
		{
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG, 0, JSUtil.FormatUIString(5355));
			return;
		}
		// Sends the open request only if gold covers the open cost of the GoodOpenGainType tier.
		JSCPetGainCfg petGainCfg = CfgMgr.Instance.GetPetGainCfg(ALDAREX.GameDataMgr.petsData.GoodOpenGainType);
		if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)petGainCfg.open_cost_item_num))
		{
			return;
		}
		CEvent.ZEventCenter.AddEventListener("EV_PET_OPEN_GAIN_TYPE", ResOpenGainType);
		MsgPet.Instance.ReqOpenGainType((uint)petGainCfg.id);
	}

	private void OnClickOnceGainBtn(UnityEngine.GameObject go)
	{
		// The two mode buttons toggle: the active mode's button turns it off, the other one only
		// shows a message, and either starts its mode with an immediate ReqGain when off.
		if (isOnceGain == 2)
		{
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG, 0, JSUtil.FormatUIString(5355));
		}
		else if (isOnceGain != 0)
		{
			isOnceGain = 0;
		}
		else
		{
			isOnceGain = 1;
			ReqGain();
		}
	}

	private void OnClickOnceGainCopperBtn(UnityEngine.GameObject go)
	{
		if (isOnceGain == 1)
		{
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG, 0, JSUtil.FormatUIString(5355));
		}
		else if (isOnceGain != 0)
		{
			isOnceGain = 0;
		}
		else
		{
			isOnceGain = 2;
			ReqGain();
		}
	}

	private void OnClickGainEvent(CEvent.ZEvent ev)
	{
		// arg is the tier id and arg1 the cost type (1 copper, 2 gold, 0 otherwise), as dispatched
		// by UIGainItem.GianPet.
		uint gainType = (uint)ev.arg;
		uint resType = (uint)ev.arg1;
		MsgPet.Instance.ReqGain(gainType, resType);
	}

	private void OnClickBoxEvent(CEvent.ZEvent ev)
	{
		if (isOnceGain != 0)
		{
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG, 0, JSUtil.FormatUIString(5355));
			return;
		}
		// Opens the box rewards face titled with the current gains against par for this box.
		JSCPetGainBoxCfg jSCPetGainBoxCfg = (JSCPetGainBoxCfg)ev.arg;
		int gainCount = (int)ALDAREX.GameDataMgr.petsData.GetGainCount((uint)jSCPetGainBoxCfg.lock_term);
		string title = JSUtil.FormatUIString(5352, gainCount, jSCPetGainBoxCfg.par);
		ALDAREX.FaceCenter.OpenBoxRewardsFace((uint)jSCPetGainBoxCfg.box_id, title, (uint)jSCPetGainBoxCfg.id, 0u, false);
	}

	private void OnClickPreviewBtn(UnityEngine.GameObject go)
	{
		if (isOnceGain != 0)
		{
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG, 0, JSUtil.FormatUIString(5355));
		}
		else
		{
			ALDAREX.FaceCenter.OpenPetPreviewFace();
		}
	}

	public override void OnDestroy()
	{
		if (null != mTransform)
		{
			UnityEngine.Object.Destroy(mTransform.gameObject);
		}
		base.OnDestroy();
		view.OnDestroy();
		ClearItemBase(gainItemList);
		ClearItemBase(boxItemList);
	}

	private void FloatRewards(object id, object num)
	{
		ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ITEM_WITH_NUM, 0, id, num);
	}

	private void ReqGain()
	{
		if (isOnceGain == 1)
		{
			// Walks from the end of the list toward the start, so the last open tier is used; a
			// false GianPet result sets the mode to 0, ending the repeats.
			for (int tierIndex = gainItemList.Count - 1; tierIndex >= 0; tierIndex--)
			{
				if (gainItemList[tierIndex].IsOpening)
				{
					isOnceGain = (gainItemList[tierIndex].GianPet() ? 1 : 0);
					break;
				}
			}
			return;
		}
		if (isOnceGain != 2)
		{
			return;
		}
		// Same walk for mode 2, restricted to tiers that cost copper.
		for (int tierIndex = gainItemList.Count - 1; tierIndex >= 0; tierIndex--)
		{
			if (gainItemList[tierIndex].IsCostCopper && gainItemList[tierIndex].IsOpening)
			{
				isOnceGain = (gainItemList[tierIndex].GianPet() ? 2 : 0);
				break;
			}
		}
	}

	private void SetOneOpenBtnState(bool isState)
	{
		UIWidget[] componentsInChildren = view.Button_onceOpen_go.GetComponentsInChildren<UIWidget>();
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			if (componentsInChildren[i] is UISprite)
			{
				// A disabled button keeps sprites at zero red, tinting them cyan, and dims labels
				// to half brightness.
				componentsInChildren[i].color = new UnityEngine.Color(isState ? 1 : 0, 1f, 1f);
			}
			else if (componentsInChildren[i] is UILabel)
			{
				float brightness = (isState ? 1f : 0.5f);
				componentsInChildren[i].color = new UnityEngine.Color(brightness, brightness, brightness);
			}
		}
		view.Button_onceOpen_go.GetComponent<UnityEngine.BoxCollider>().enabled = isState;
	}
}
