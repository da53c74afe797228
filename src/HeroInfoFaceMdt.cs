/*
 * Drives a hero detail panel: it keeps the player's hero list, one current hero and one active
 * tab, and redraws the shared header plus the selected tab. Opening the panel asks the server for
 * the current hero, and the whole view is built in ChangeHero when EV_HERO_REQ_INFO answers.
 * Moving to another hero and switching tabs follow the same request-then-refresh pattern. Most
 * action buttons register a one-shot listener, clear an _is..._end guard or lock the screen, and
 * send a request; the response handler sets the guard again, plays effects on timed delays and
 * refreshes. ZUpdate runs every frame to count down skill points and animate the exp bars, and
 * OnClose stops pending delays and resets the guards.
 */
using System.Collections.Generic;
using UnityEngine;
using ZMG;

/// <summary>
/// Registering with AllUpdate in OnOpen makes ZUpdate run every frame until OnClose removes it;
/// view is the HeroInfoUIPanel this mediator controls.
/// </summary>
public class HeroInfoFaceMdt : UI.MediatorBase<HeroInfoUIPanel>, IZUpdate
{
	/// <summary>
	/// Copy of heroData's hero list taken in OnOpen and set to null in OnClose; the left and right
	/// buttons step through it by index.
	/// </summary>
	List<HeroUnit> _heroList = new List<HeroUnit>();
	/// <summary>
	/// Index of the shown hero in _heroList. It only changes after the server confirms the
	/// neighbouring hero, and is then clamped to 0..Count-1.
	/// </summary>
	int _curIndex;
	/// <summary>
	/// After ChangeHero this always equals _heroList[_curIndex]; every tab refresh and red-point
	/// check reads it, so nothing may be refreshed before the first ChangeHero.
	/// </summary>
	HeroUnit _curHero;

	/// <summary>
	/// _indexTogger is the tab on screen. _aimIndexToggle holds a clicked tab until
	/// SureChangeToggle commits it, so a confirm dialog can delay the switch without losing the
	/// target.
	/// </summary>
	HeroInfoPanelToggle _indexTogger;
	HeroInfoPanelToggle _aimIndexToggle;

	/// <summary>
	/// Tabs per page of the tab bar. After sorting by enum value, positions 0..5 form the first
	/// page and the rest the second (see SetToggleOpenState and OnClickChangeTogBtn).
	/// </summary>
	public const int SHOW_TOGGLE_LEN = 6;
	/// <summary>
	/// Maps each tab button GameObject to its MToggleItem. The key is also the click sender, so
	/// OnClickToggleBtn finds the tab from the clicked object alone.
	/// </summary>
	Dictionary<GameObject, MToggleItem> _toggleDic;

	/// <summary>
	/// True while a result animation or panel hand-off is pending; the guarded click handlers
	/// return at once while it is set, and delayed UnLockScreen calls clear it.
	/// </summary>
	bool _isLockScreen;
	/// <summary>
	/// Also reused by RefreshSkillPointNum: it is cleared when a skill-time request goes out and
	/// set again in ResSkillTime, so the countdown does not re-request every frame.
	/// </summary>
	bool _isChangeHeroEnd = true;
	/// <summary>
	/// False from SureChangeToggle until ChangeToggle runs; tab clicks, hero moves and the skill
	/// countdown in ZUpdate wait for it.
	/// </summary>
	bool _isCurTogReqEnd = true;
	#region jinhua
	/// <summary>
	/// Re-entry guard for the jinhua request: cleared when the request is sent and set again in
	/// ResJinhuaBtn, so a second click during the round trip does nothing.
	/// </summary>
	bool _isJinhua_end = true;
	List<_hero_jinhua_ani> _jinhua_item_list = new List<_hero_jinhua_ani>();
	#endregion
	#region shengxing
	bool _isShengxing_end = true;

	/// <summary>
	/// Icon slots for the shengxing tab: one shows the skill unlocked at the next star, the other
	/// the chip item with a count-based colour.
	/// </summary>
	private InstanceIconItem Obj_shengxing_skill_inicon = null;
	private InstanceIconItem Obj_shengxing1_inicon = null;

	#endregion
	#region shengji
	/// <summary>
	/// When true, ZUpdate moves _beforHeroLv/_beforHeroExp (captured in ReqHeroUpgrade before the
	/// request) toward the hero's real level and exp at _upgradeSpeed exp per second.
	/// </summary>
	bool _isPlayingUpgrade;
	List<_hero_shengji_item> _shengji_item_list = new List<_hero_shengji_item>();
	uint _beforHeroLv;
	float _beforHeroExp;
	float _upgradeSpeed;
	#endregion
	#region jineng
	List<_hero_skill_item> _skill_list = new List<_hero_skill_item>();
	/// <summary>
	/// Server time when the next skill point arrives. 0, or any time already past, makes
	/// RefreshSkillPointNum ask the server again.
	/// </summary>
	double _skill_recTime = 0;
	/// <summary>
	/// Queue of texts floated one by one after a skill upgrade. _floatAttDelayIds holds the handle
	/// of the delayed call that will show the head entry, so ClearSkillFloatAttribute can cancel
	/// both together.
	/// </summary>
	List<string> _floatAttribute = new List<string>();
	List<uint> _floatAttDelayIds = new List<uint>();
	#endregion
	#region xiangqing
	/// <summary>
	/// Fate rows are created on demand in RefreshXiangqingTag and reused for later heroes rather
	/// than rebuilt.
	/// </summary>
	List<HeroFateItem> _fateList = new List<HeroFateItem>();
	#endregion
	#region wuhun
	/// <summary>
	/// Cached by RefreshWuhunTag so the isWuhunAuto setter can pick the auto button state without
	/// reading config again.
	/// </summary>
	bool _is_wuhunLv_max;
	bool _is_wuhun_shengji_end = true;
	bool _is_wuhun_auto;
	/// <summary>
	/// Assigning also refreshes the auto button: it is clickable only while auto mode is off and
	/// the wuhun level is below max. OnClose and ChangeToggle assign false, which both stops auto
	/// mode and re-enables the button.
	/// </summary>
	bool isWuhunAuto
	{
		get { return _is_wuhun_auto; }
		set
		{
			_is_wuhun_auto = value;
			SetButtonState(view.Button_whAuto_go, !value && !_is_wuhunLv_max);
		}
	}
	#endregion
	#region peiyang
	/// <summary>
	/// Count of the last peiyang request; starts at 1, and the Large button repeats whatever count
	/// was used last.
	/// </summary>
	uint _peiyang_times = 1;
	bool _is_save_end = true;
	bool _is_peiyang_end = true;
	#endregion
	/// <summary>
	/// Handles of delayed calls that open follow-up panels, replay effects or unlock the screen;
	/// OnClose stops every one so nothing fires on a closed panel.
	/// </summary>
	List<uint> delayOpenPanelList = new List<uint>();
	/// <summary>
	/// Handle of the most recent awaken-effect delay only; ChangeHero and OnClose stop it so the
	/// star burst does not play on the wrong hero.
	/// </summary>
	uint delayID;
	/// <summary>
	/// Filled as an out value by GetPropListByLevelAndStarLevel in RefreshWarDrumTag; it picks both
	/// the drum button text and whether DrumLevelUpBtn sends a level-up or a star-up.
	/// </summary>
	bool isDrumLevel = false;
	HeroInfoSeleteAttWindow seleteAttWindow;
	HeroZhanhunTog heroZhanhunTog;
	UIPanel heroDrumAttitudePanel;   //用于调整战鼓的面板Z orderCfg
	/// <summary>
	/// Exactly five items are created in InitObject, one per attitude row of the hero's current
	/// drum star.
	/// </summary>
	List<HeroDrumAttitudeItem> heroDrumAttitudeItemList;   //英雄品质战鼓属性列表
	List<HeroDrumConsumItem> heroDrumConsumItemList;  //英雄升级消耗道具列表
	UIGrid consumGrid;         //道具列表grid

	#region loyaltySoul
	/// <summary>
	/// Views for the four wear slots, bound to children 0..3 of LoyaltyWearItemList_go and fed
	/// wearLoyaltySoulList entries 0..3.
	/// </summary>
	LoyaltySoulWearItem loyaltyPositionOne_inicon = null;
	LoyaltySoulWearItem loyaltyPositionTwo_inicon = null;
	LoyaltySoulWearItem loyaltyPositionThree_inicon = null;
	LoyaltySoulWearItem loyaltyPositionFour_inicon = null;

	/// <summary>
	/// When true, ZUpdate animates the loyalty bar from beforLoaltyHeroLv/beforLoyaltyHeroExp
	/// toward the hero's loyaltyLevel/loyaltyValue at upgradeLoyaltySpeed per second.
	/// </summary>
	bool isPlayingLoyaltyUpgrade;
	uint beforLoaltyHeroLv;
	float beforLoyaltyHeroExp;
	float upgradeLoyaltySpeed;
	#endregion
	#region 红点
	/// <summary>
	/// Red-dot markers on the tab buttons, created in RegisterRedPoint and refreshed together by
	/// RefreshRedPointState. The xiangqing tab has none.
	/// </summary>
	NotifyItem Notifyp_jinhua_tag_ny;
	NotifyItem Notifyp_shengji_tag_ny;
	NotifyItem Notifyp_skill_tag_ny;
	NotifyItem Notifyp_peiyang_tag_ny;
	NotifyItem Notifyp_shengxing_tag_ny;
	NotifyItem Notifyp_zhanhun_tag_ny;
	NotifyItem Notifyp_wardrum_tag_ny;
	NotifyItem Notifyp_loyaltysoul_tag_ny;
	#endregion
	/// <summary>
	/// Filled from the child labels of AttKeyGo_go and AttValueGo_go; RefreshShengxingTag writes
	/// awaken attribute names and values into them pairwise by index.
	/// </summary>
	UILabel[] AttKeyArr;
	UILabel[] AttValueArr;

	public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.HeroInfoFace); } }
	public override int needPanelNum { get { return 6; } }
	/// <summary>
	/// Set only by LeavePanel, after the user confirms leaving while wuhun progress is unsaved;
	/// OnClose clears it.
	/// </summary>
	bool _isSureQity;
	public override bool CanClosePanle
	{
		get
		{
			// Closing is blocked only on the wuhun tab while the hero holds soulValue above 0 and
			// leaving has not been confirmed. SendCloseEvent offers the confirm dialog, and
			// LeavePanel sets _isSureQity before closing so this check passes on that close.
			return !(_indexTogger == HeroInfoPanelToggle.hpt_wuhun && _curHero.soulValue > 0 && !_isSureQity);
		}
	}
	public override void SendCloseEvent()
	{
		// The dialog's Sure branch calls LeavePanel; Cancel leaves the panel open and the flag
		// unset.
		ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(819), DialogType.Cancel_Sure, () =>
		{
			LeavePanel();
		});
	}
	public override void OnInit()
	{
		// Runs once per mediator: item wrappers and red points first, then the tab map, then
		// button handlers. OnDestroy tears down the first two and the red points.
		InitObject();
		InitToggleDic();
		RegisterBtnClick();
	}
	public override void OnOpen()
	{
		// Order matters: listeners and data are set up before the first hero request, and the real
		// drawing happens only in ResHeroInfo.
		AllUpdate.AddUpdate(this);
		view.HeroAwakenEffectHit_go.SetActive(false);
		view.Texture_hero_fbx.Bind(UIModelDisplayType.heroModel);
		// The detail and skill scroll panels and the drum list panel sit one depth above the main
		// panel so their clipped content draws on top.
		view.Panel_xiangqing_pn.depth = view.panel.depth + 1;
		view.Panel_skill_pn.depth = view.panel.depth + 1;
		heroDrumAttitudePanel.depth = view.panel.depth + 1;
		RegisterSerEvent();


		// Both the list and the starting hero come from shared heroData, so whatever opened this
		// panel chooses the hero through CurSeleteHeroId and the tab through CurIndexTogger.
		_heroList = ALDAREX.GameDataMgr.heroData.GetHeroList();
		_curIndex = ALDAREX.GameDataMgr.heroData.GetHeroUnitIndex(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
		_indexTogger = ALDAREX.GameDataMgr.heroData.CurIndexTogger;

		// Needs _indexTogger already set, because it picks which tab page to show from it.
		SetToggleOpenState();

		// One-shot listener: ResHeroInfo removes itself before ChangeHero, so later
		// EV_HERO_REQ_INFO events for hero moves go only to the move handlers.
		CEvent.ZEventCenter.AddEventListener("EV_HERO_REQ_INFO", ResHeroInfo);
		// Asks the server for fresh data of the starting hero; the answer comes back as
		// EV_HERO_REQ_INFO.
		ALDAREX.GameDataMgr.heroData.GetHeroUnitSer(_heroList[_curIndex].id);
	}

	void ResHeroInfo(CEvent.ZEvent ev)
	{
		// Removed first so that the move handlers, which listen on the same event, are the only
		// receivers afterwards.
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_REQ_INFO", ResHeroInfo);
		ChangeHero();
	}

	public void ZUpdate()
	{
		// The skill-point countdown only runs on the skill tab and not while a hero change or a
		// tab request is in flight.
		if (_indexTogger == HeroInfoPanelToggle.hpt_jineng && _isChangeHeroEnd && _isCurTogReqEnd)
		{
			RefreshSkillPointNum();
		}
		// Each exp animation advances only while its own tab is shown; ChangeToggle clears both
		// flags, so leaving a tab ends its animation.
		if (_indexTogger == HeroInfoPanelToggle.hpt_shengji && _isPlayingUpgrade)
		{
			PlayUpgradeExpAnimation();
		}
		if (_indexTogger == HeroInfoPanelToggle.hpt_loyaltysoul && isPlayingLoyaltyUpgrade)
		{
			PlayUpgradeLoyaltyExpAnimation();
		}
	}
	public override void OnClose()
	{
		// Stops per-frame updates first so no animation touches the view while it is being reset.
		AllUpdate.RemoveUpdate(this);
		BehaviourUtil.StopCoroutine(delayID);
		view.HeroAwakenEffect_go.SetActive(false);
		view.Texture_hero_fbx.UnBind();
		// Removes every persistent and one-shot listener, including ones for requests still in
		// flight, so their responses no longer reach this panel.
		ClearSerEvent();

		// Guards are reset to their idle values so a reopen does not start with a stuck lock or a
		// blocked button.
		_heroList = null;
		_isLockScreen = false;
		_isSureQity = false;
		_isChangeHeroEnd = true;
		_isCurTogReqEnd = true;
		_isJinhua_end = true;
		_isShengxing_end = true;
		_is_wuhun_shengji_end = true;
		_is_save_end = true;
		_is_peiyang_end = true;
		_skill_recTime = 0;
		// Goes through the property setter, which also refreshes the auto button state.
		isWuhunAuto = false;

		// Cancels queued skill float texts, then every delayed panel-open and unlock call.
		ClearSkillFloatAttribute();
		for (int i = 0; i < delayOpenPanelList.Count; i++)
		{
			BehaviourUtil.StopCoroutine(delayOpenPanelList[i]);
		}
		delayOpenPanelList.Clear();
		// Tells NotifyMgr that no hero tab is current; ChangeToggle sets it to the shown tab while
		// open.
		ALDAREX.NotifyMgr.UpdateHeroToggle = (int)HeroInfoPanelToggle.hpt_none;
		ALDAREX.GameDataMgr.loyaltySoulData.IsRewardLevelUp = false;
		seleteAttWindow.CloseWindow();
	}
	public override void OnDestroy()
	{
		// Releases item wrappers before the tab map and red points; the Zhanhun tab object exists
		// only if that tab was ever shown, hence the null check.
		ClearObject();
		ClearToggleDic();
		ClearRedPoint();
		if (heroZhanhunTog != null)
		{
			heroZhanhunTog.OnDestroy();
			heroZhanhunTog = null;
		}
		seleteAttWindow.OnDestroyWindow();
		seleteAttWindow = null;
	}

	/// <summary>
	/// Shared handler for several server pushes. Callers such as HeroDrumLevelCallBack pass null,
	/// which reaches ev.arg only on the skill tab.
	/// </summary>
	void UpdatePanel(CEvent.ZEvent ev)
	{
		// On the skill tab only the affected skill rows and red dots are refreshed, and the header
		// and tab are not redrawn. ev.arg is compared as a string and ev.arg2 is cast to uint to
		// find the matching skill.
		if (_indexTogger == HeroInfoPanelToggle.hpt_jineng)
		{
			if (ev.arg is string && (string)ev.arg == "10503")
			{
				for (int i = 0; i < _skill_list.Count; i++)
				{
					if ((uint)ev.arg2 == _skill_list[i].Skill.id)
					{
						_skill_list[i].UpdateView();
						break;
					}
				}
			}
			else if (ev.arg is string && (string)ev.arg == "10505")
			{
				for (int i = 0; i < _skill_list.Count; i++)
				{
					if ((uint)ev.arg2 == _skill_list[i].Skill.id)
					{
						_skill_list[i].UpdateView();
						break;
					}
				}
			}
			else if (ev.arg is string && (string)ev.arg == "10004")
			{
				for (int i = 0; i < _skill_list.Count; i++)
				{
					_skill_list[i].UpdateCostCopper();
				}
			}
			RefreshRedPointState();
			return;
		}
		// Every other tab gets the header, the tab body and the red dots redrawn.
		RefreshCommonInfoPanel();
		RefreshTogglePanel();
		RefreshRedPointState();
	}

	/// <summary>
	/// Builds one MToggleItem per tab button with the same label offset for both states. A button
	/// added here also needs a HeroInfoPanelToggle value and a case in RefreshTogglePanel and
	/// SureChangeToggle.
	/// </summary>
	void InitToggleDic()
	{
		_toggleDic = new Dictionary<GameObject, MToggleItem>();
		MToggleItem xiangqingItem = new MToggleItem(view.Button_xiangqingi_tag_sp.gameObject, view.Sprite_xiangqing_go, (int)HeroInfoPanelToggle.hpt_xiangqing);
		xiangqingItem.SetFontPosition(new Vector3(0f, -2f, 0f), new Vector3(0f, -2f, 0f));
		_toggleDic.Add(view.Button_xiangqingi_tag_sp.gameObject, xiangqingItem);

		MToggleItem jinhuaItem = new MToggleItem(view.Button_jinhua_tag_sp.gameObject, view.Sprite_jinhua_go, (int)HeroInfoPanelToggle.hpt_jinhua);
		jinhuaItem.SetFontPosition(new Vector3(0f, -2f, 0f), new Vector3(0f, -2f, 0f));
		_toggleDic.Add(view.Button_jinhua_tag_sp.gameObject, jinhuaItem);

		MToggleItem shengxingItem = new MToggleItem(view.Button_shengxing_tag_sp.gameObject, view.Sprite_shengxing_go, (int)HeroInfoPanelToggle.hpt_shengxing);
		shengxingItem.SetFontPosition(new Vector3(0f, -2f, 0f), new Vector3(0f, -2f, 0f));
		_toggleDic.Add(view.Button_shengxing_tag_sp.gameObject, shengxingItem);

		MToggleItem shengjiItem = new MToggleItem(view.Button_shengji_tag_sp.gameObject, view.Sprite_shengji_go, (int)HeroInfoPanelToggle.hpt_shengji);
		shengjiItem.SetFontPosition(new Vector3(0f, -2f, 0f), new Vector3(0f, -2f, 0f));
		_toggleDic.Add(view.Button_shengji_tag_sp.gameObject, shengjiItem);

		MToggleItem skillItem = new MToggleItem(view.Button_jineng_tag_sp.gameObject, view.Sprite_skill_go, (int)HeroInfoPanelToggle.hpt_jineng);
		skillItem.SetFontPosition(new Vector3(0f, -2f, 0f), new Vector3(0f, -2f, 0f));
		_toggleDic.Add(view.Button_jineng_tag_sp.gameObject, skillItem);

		MToggleItem warDrumItem = new MToggleItem(view.Button_warDrum_tag_sp.gameObject, view.Sprite_wardrum_go, (int)HeroInfoPanelToggle.hpt_wardrum);
		warDrumItem.SetFontPosition(new Vector3(0f, -2f, 0f), new Vector3(0f, -2f, 0f));
		_toggleDic.Add(view.Button_warDrum_tag_sp.gameObject, warDrumItem);

		MToggleItem loyaltySoulItem = new MToggleItem(view.Button_loyaltySoul_tag_sp.gameObject, view.Sprite_loyaltysoul_go, (int)HeroInfoPanelToggle.hpt_loyaltysoul);
		loyaltySoulItem.SetFontPosition(new Vector3(0f, -2f, 0f), new Vector3(0f, -2f, 0f));
		_toggleDic.Add(view.Button_loyaltySoul_tag_sp.gameObject, loyaltySoulItem);

		MToggleItem wuhunItem = new MToggleItem(view.Button_wuhun_tag_sp.gameObject, view.Sprite_wuhun_go, (int)HeroInfoPanelToggle.hpt_wuhun);
		wuhunItem.SetFontPosition(new Vector3(0f, -2f, 0f), new Vector3(0f, -2f, 0f));
		_toggleDic.Add(view.Button_wuhun_tag_sp.gameObject, wuhunItem);

		MToggleItem peiyangItem = new MToggleItem(view.Button_peiyang_tag_sp.gameObject, view.Sprite_peiyang_go, (int)HeroInfoPanelToggle.hpt_peiyang);
		peiyangItem.SetFontPosition(new Vector3(0f, -2f, 0f), new Vector3(0f, -2f, 0f));
		_toggleDic.Add(view.Button_peiyang_tag_sp.gameObject, peiyangItem);

		MToggleItem zhanhunItem = new MToggleItem(view.Button_zhanhun_tag_sp.gameObject, view.Sprite_zhanhun_go, (int)HeroInfoPanelToggle.hpt_zhanhun);
		zhanhunItem.SetFontPosition(new Vector3(0f, -2f, 0f), new Vector3(0f, -2f, 0f));
		_toggleDic.Add(view.Button_zhanhun_tag_sp.gameObject, zhanhunItem);

		// Every tab button shares one click handler, which finds its tab through _toggleDic.
		foreach (var item in _toggleDic)
		{
			UIEventListener.Get(item.Key, 225).onClick = OnClickToggleBtn;
		}
	}

	/// <summary>
	/// Lets each MToggleItem release itself before the map is emptied.
	/// </summary>
	void ClearToggleDic()
	{
		foreach (var item in _toggleDic)
		{
			item.Value.OnDestroy();
		}
		_toggleDic.Clear();
	}

	/// <summary>
	/// Item wrappers are built from children that already exist under their grids, so the number of
	/// upgrade buttons, jinhua materials and drum cost slots follows the prefab layout.
	/// </summary>
	void InitObject()
	{
		RegisterRedPoint();
		for (int i = 0; i < view.Grid_shengji_anniu_go.transform.childCount; i++)
		{
			_hero_shengji_item item = new _hero_shengji_item();
			item.OnAwake(view.Grid_shengji_anniu_go.transform.GetChild(i).gameObject);
			_shengji_item_list.Add(item);
		}

		for (int i = 0; i < view.Obj_jinhua_mat_go.transform.childCount; i++)
		{
			_hero_jinhua_ani item = new _hero_jinhua_ani();
			item.OnAwake(view.Obj_jinhua_mat_go.transform.GetChild(i).gameObject);
			// Jinhua material items are numbered from 1, not 0.
			item.SetIndexValue((uint)(i + 1));
			_jinhua_item_list.Add(item);
		}

		Obj_shengxing_skill_inicon = new InstanceIconItem(view.Obj_shengxing_skill_inicon.transform, IconType.Icon_skill);
		Obj_shengxing1_inicon = new InstanceIconItem(view.Obj_shengxing1_inicon.transform, IconType.Icon_goods);

		seleteAttWindow = new HeroInfoSeleteAttWindow(view.mTransform.gameObject);
		// The attribute-select window starts closed; peiyang results open it when an attribute
		// still needs choosing.
		seleteAttWindow.CloseWindow();

		AttKeyArr = view.AttKeyGo_go.GetComponentsInChildren<UILabel>();
		AttValueArr = view.AttValueGo_go.GetComponentsInChildren<UILabel>();
		heroDrumAttitudePanel = view.HeroDrumAttitudeList_scl.GetComponent("UIPanel") as UIPanel;
		heroDrumAttitudeItemList = new List<HeroDrumAttitudeItem>();
		heroDrumConsumItemList = new List<HeroDrumConsumItem>();
		consumGrid = view.HeroDrumConsum_go.GetComponent("UIGrid") as UIGrid;
		isDrumLevel = false;
		// Exactly five attitude rows are cloned from a template item, matching the five config
		// rows per drum star read in RefreshWarDrumTag.
		for (int i = 0; i < 5; i++)
		{
			GameObject item = NGUITools.AddChild(view.Grid_HeroDrumAttitude_go, view.HeroDrumAttitudeItem_go);
			HeroDrumAttitudeItem hdaitem = new HeroDrumAttitudeItem();
			item.SetActive(true);
			hdaitem.OnAwake(item);
			heroDrumAttitudeItemList.Add(hdaitem);
		}
		for (int i = 0; i < view.HeroDrumConsum_go.transform.childCount; i++)
		{
			HeroDrumConsumItem item = new HeroDrumConsumItem();
			item.OnAwake(view.HeroDrumConsum_go.transform.GetChild(i).gameObject);
			heroDrumConsumItemList.Add(item);
		}
		#region loyaltySoul
		loyaltyPositionOne_inicon = new LoyaltySoulWearItem();
		// Slots are bound by child index 0..3, so the prefab needs at least four children under
		// LoyaltyWearItemList_go.
		loyaltyPositionOne_inicon.OnAwake(view.LoyaltyWearItemList_go.transform.GetChild(0).gameObject);

		loyaltyPositionTwo_inicon = new LoyaltySoulWearItem();
		loyaltyPositionTwo_inicon.OnAwake(view.LoyaltyWearItemList_go.transform.GetChild(1).gameObject);

		loyaltyPositionThree_inicon = new LoyaltySoulWearItem();
		loyaltyPositionThree_inicon.OnAwake(view.LoyaltyWearItemList_go.transform.GetChild(2).gameObject);

		loyaltyPositionFour_inicon = new LoyaltySoulWearItem();
		loyaltyPositionFour_inicon.OnAwake(view.LoyaltyWearItemList_go.transform.GetChild(3).gameObject);
		#endregion
	}

	void ClearObject()
	{
		// Releases every item list and icon created in InitObject or lazily, then nulls references
		// so OnDestroy leaves nothing bound to the view.
		UI.ItemBase.ClearItemBase(_jinhua_item_list);
		UI.ItemBase.ClearItemBase(_shengji_item_list);
		UI.ItemBase.ClearItemBase(_skill_list);
		UI.ItemBase.ClearItemBase(_fateList);
		UI.ItemBase.ClearItemBase(heroDrumAttitudeItemList);
		UI.ItemBase.ClearItemBase(heroDrumConsumItemList);

		Obj_shengxing1_inicon.Clear();
		Obj_shengxing1_inicon = null;

		Obj_shengxing_skill_inicon.Clear();
		Obj_shengxing_skill_inicon = null;

		loyaltyPositionOne_inicon.OnDestroy();
		loyaltyPositionTwo_inicon.OnDestroy();
		loyaltyPositionThree_inicon.OnDestroy();
		loyaltyPositionFour_inicon.OnDestroy();

		loyaltyPositionOne_inicon = null;
		loyaltyPositionTwo_inicon = null;
		loyaltyPositionThree_inicon = null;
		loyaltyPositionFour_inicon = null;

		AttKeyArr = null;
		AttValueArr = null;
		heroDrumAttitudePanel = null;
		consumGrid = null;
		isDrumLevel = false;
	}

	void RegisterBtnClick()
	{
		UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
		UIEventListener.Get(view.Button_changeTog_go).onClick = OnClickChangeTogBtn;
		// The left and right buttons are registered with an extra argument passed to
		// UIEventListener.Get, as are the tab buttons and the jinhua button.
		UIEventListener.Get(view.Button_left_go, 0.5f).onClick = OnClickMoveLeftBtn;
		UIEventListener.Get(view.Button_right_go, 0.5f).onClick = OnClickMoveRightBtn;
		UIEventListener.Get(view.Button_jinhua_go, 242).onClick = OnClickJinhuaOperateBtn;
		UIEventListener.Get(view.Obj_shengxing_skill_inicon.gameObject).onClick = OnClickShengxingSkillInfoBtn;
		UIEventListener.Get(view.Button_shengxing_go).onClick = OnClickShengxingOperateBtn;
		UIEventListener.Get(view.Button_exchangeHeroChip_go).onClick = OnClickShengxingChicpGotoBtn;
		UIEventListener.Get(view.Button_exchange_go).onClick = OnClickShengxingExchangeChipBtn;
		UIEventListener.Get(view.Button_one_go).onClick = OnClickUpgradeOneBtn;
		UIEventListener.Get(view.Button_five_go).onClick = OnClickUpgradeFiveBtn;
		UIEventListener.Get(view.Button_buy_skillPoint_go).onClick = OnClickRestSkillOperateBtn;
		UIEventListener.Get(view.Button_peiyang_one_go).onClick = OnClickPeiyangOneOperateBtn;
		UIEventListener.Get(view.Button_peiyang_ten_go).onClick = OnClickPeiyangTenOperateBtn;
		UIEventListener.Get(view.Button_peiyang_hundred_go).onClick = OnClickPeiyangHundredOperateBtn;
		UIEventListener.Get(view.Button_peiyang_large_go).onClick = OnClickPeiyangLargeOperateBtn;
		UIEventListener.Get(view.Button_pyguding_large_go).onClick = OnClickGudingOperateBtn;
		// This button uses ButtonClickState rather than UIEventListener; its callback receives a
		// bool that OnClickWuhunOperateBtn requires to be true.
		view.Button_wuhun_go.GetComponent<ButtonClickState>().onClick = OnClickWuhunOperateBtn;
		UIEventListener.Get(view.Button_whAuto_go).onClick = OnClickWuhunAutoBtn;
		UIEventListener.Get(view.Button_AwakenInfo_go).onClick = HeroAwakenInfoBtn;
		UIEventListener.Get(view.Button_DrumLevel_go).onClick = DrumLevelUpBtn;
		UIEventListener.Get(view.Button_LoyaltyLevel_go).onClick = LoyaltyLevelUpBtn;
		UIEventListener.Get(view.Button_OnKeyLoyaltyLevel_go).onClick = LoyaltyOneKeyLevelUpBtn;
		UIEventListener.Get(view.Button_LoyaltyOnKeyWear_go).onClick = LoyaltyOneKeyWearBtn;

		UIEventListener.Get(view.LoyaltyPositionOne_go).onClick = LoyaltyWearPositionOneBtn;
		UIEventListener.Get(view.LoyaltyPositionTwo_go).onClick = LoyaltyWearPositionTwoBtn;
		UIEventListener.Get(view.LoyaltyPositionThree_go).onClick = LoyaltyWearPositionThreeBtn;
		UIEventListener.Get(view.LoyaltyPositionFour_go).onClick = LoyaltyWearPositionFourBtn;
		UIEventListener.Get(view.Button_LoyaltySoulDescription_go).onClick = OnClickLoyaltySoulHelp;
	}

	/// <summary>
	/// One NotifyItem per tab red dot; the skill dot wraps Notifyp_jineng_tag_ny and the drum dot
	/// Notifyp_warDrum_tag_ny.
	/// </summary>
	void RegisterRedPoint()
	{
		Notifyp_jinhua_tag_ny = new NotifyItem(view.Notifyp_jinhua_tag_ny.transform);
		Notifyp_shengxing_tag_ny = new NotifyItem(view.Notifyp_shengxing_tag_ny.transform);
		Notifyp_shengji_tag_ny = new NotifyItem(view.Notifyp_shengji_tag_ny.transform);
		Notifyp_skill_tag_ny = new NotifyItem(view.Notifyp_jineng_tag_ny.transform);
		Notifyp_peiyang_tag_ny = new NotifyItem(view.Notifyp_peiyang_tag_ny.transform);
		Notifyp_zhanhun_tag_ny = new NotifyItem(view.Notifyp_zhanhun_tag_ny.transform);
		Notifyp_wardrum_tag_ny = new NotifyItem(view.Notifyp_warDrum_tag_ny.transform);
		Notifyp_loyaltysoul_tag_ny = new NotifyItem(view.Notifyp_loyaltySoul_tag_ny.transform);
	}

	void RefreshRedPointState()
	{
		// Each dot asks heroData whether the current hero can take that action now. The shengxing
		// dot also lights when awakening is possible.
		Notifyp_jinhua_tag_ny.SetShowState(ALDAREX.GameDataMgr.heroData.CanJinhuaHero(_curHero.id));
		Notifyp_shengxing_tag_ny.SetShowState(ALDAREX.GameDataMgr.heroData.CanShengxingHero(_curHero.id) || ALDAREX.GameDataMgr.heroData.CanAwakenHeroAndProp(_curHero.id));
		Notifyp_shengji_tag_ny.SetShowState(ALDAREX.GameDataMgr.heroData.CanShengjiHero(_curHero.id));
		Notifyp_skill_tag_ny.SetShowState(ALDAREX.GameDataMgr.heroData.CanSkillUpgradeHero(_curHero.id));
		Notifyp_peiyang_tag_ny.SetShowState(ALDAREX.GameDataMgr.heroData.CanPeiyangHero(_curHero.id));
		Notifyp_zhanhun_tag_ny.SetShowState(ALDAREX.GameDataMgr.heroData.CanZhanhunUpgrade(_curHero.id));
		Notifyp_wardrum_tag_ny.SetShowState(ALDAREX.GameDataMgr.heroData.CanWarDrumUpdate(_curHero.id));
		Notifyp_loyaltysoul_tag_ny.SetShowState(ALDAREX.GameDataMgr.heroData.CanLoyaltySoulUpdate(_curHero.id));
	}

	void ClearRedPoint()
	{
		Notifyp_jinhua_tag_ny.Clear();
		Notifyp_jinhua_tag_ny = null;
		Notifyp_shengji_tag_ny.Clear();
		Notifyp_shengji_tag_ny = null;
		Notifyp_skill_tag_ny.Clear();
		Notifyp_skill_tag_ny = null;
		Notifyp_peiyang_tag_ny.Clear();
		Notifyp_peiyang_tag_ny = null;
		Notifyp_shengxing_tag_ny.Clear();
		Notifyp_shengxing_tag_ny = null;
		Notifyp_zhanhun_tag_ny.Clear();
		Notifyp_zhanhun_tag_ny = null;
		Notifyp_wardrum_tag_ny.Clear();
		Notifyp_wardrum_tag_ny = null;
		Notifyp_loyaltysoul_tag_ny.Clear();
		Notifyp_loyaltysoul_tag_ny = null;
	}

	/// <summary>
	/// EV_HERO_LEARN_SKILL goes to both UpdatePanel and LoadSkillWindow. EV_HERO_WUHUN and
	/// EV_HERO_PEIYANG finish tab switches that SureChangeToggle started with a server request.
	/// </summary>
	void RegisterSerEvent()
	{
		CEvent.ZEventCenter.AddEventListener("EV_HERO_INFO", UpdatePanel);
		CEvent.ZEventCenter.AddEventListener("EV_HERO_ATTRIBUTE", UpdatePanel);
		CEvent.ZEventCenter.AddEventListener("EV_PLAYER_INFO", UpdatePanel);
		CEvent.ZEventCenter.AddEventListener("EV_HERO_LEARN_SKILL", UpdatePanel);
		CEvent.ZEventCenter.AddEventListener("USING_PROP", UpdatePanel);
		CEvent.ZEventCenter.AddEventListener("EV_HERO_ZHANHUN_PUSH", UpdatePanel);
		CEvent.ZEventCenter.AddEventListener("EV_HERO_LOYALTYSOUL_UPDATA", UpdatePanel);

		CEvent.ZEventCenter.AddEventListener("EV_HERO_LEARN_SKILL", LoadSkillWindow);
		CEvent.ZEventCenter.AddEventListener("EV_HERO_DRUM_UPDATE", HeroDrumLevelCallBack);
		CEvent.ZEventCenter.AddEventListener("EV_HERO_SKILL_TIME", ResSkillTime);
		CEvent.ZEventCenter.AddEventListener("EV_HERO_WUHUN", ChangeToggle);
		CEvent.ZEventCenter.AddEventListener("EV_HERO_PEIYANG", ChangeToggle);
		CEvent.ZEventCenter.AddEventListener("SELETE_NOTIFY", RefreshPeiyangAddAtt);
	}

	void ClearSerEvent()
	{
		// Besides the persistent listeners, this also removes every one-shot listener the click
		// handlers may have added and not yet seen answered.
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_INFO", UpdatePanel);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_ATTRIBUTE", UpdatePanel);
		CEvent.ZEventCenter.RemoveEventListener("EV_PLAYER_INFO", UpdatePanel);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_LEARN_SKILL", UpdatePanel);
		CEvent.ZEventCenter.RemoveEventListener("USING_PROP", UpdatePanel);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_ZHANHUN_PUSH", UpdatePanel);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_LOYALTYSOUL_UPDATA", UpdatePanel);

		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_LEARN_SKILL", LoadSkillWindow);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_DRUM_UPDATE", HeroDrumLevelCallBack);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_SKILL_TIME", ResSkillTime);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_WUHUN", ChangeToggle);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_PEIYANG", ChangeToggle);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_REQ_INFO", ResHeroInfo);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_REQ_INFO", ResMoveLeftHeroModel);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_REQ_INFO", ResMoveRightHeroModel);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_JINHUA_SHENGJI", ResJinhuaBtn);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_JINHUA_SHENGXING", ResShengxingBtn);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_INFO", LoadShengxingWindow);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_INFO", LoadAwakenWindow);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_SHENGJI", LoadShengjiWindow);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_WUHUN_SHENGJI", ResWuhunShengjiBtn);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_INFO", LoadWuhunshengjiWindow);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_PEIYANG_SAVE", ResPeiyangSave);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_PEIYANG_PROP", ResPeiyangBtn);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_PEIYANG_YUANBAO", ResPeiyangBtn);
		CEvent.ZEventCenter.RemoveEventListener("SELETE_NOTIFY", RefreshPeiyangAddAtt);
	}
	/// <summary>
	/// The index is not changed here; ResMoveLeftHeroModel decrements it only after the server
	/// answers with a non-null hero. The left button is hidden at index 0 by RefreshMoveBtn, which
	/// keeps the neighbour lookup in range.
	/// </summary>
	void OnMoveLeft()
	{
		_isChangeHeroEnd = false;
		CEvent.ZEventCenter.AddEventListener("EV_HERO_REQ_INFO", ResMoveLeftHeroModel);
		ALDAREX.GameDataMgr.heroData.GetHeroUnitSer(_heroList[_curIndex - 1].id);
	}

	/// <summary>
	/// Mirror of OnMoveLeft; the right button is hidden at the last index.
	/// </summary>
	void OnMoveRight()
	{
		_isChangeHeroEnd = false;
		CEvent.ZEventCenter.AddEventListener("EV_HERO_REQ_INFO", ResMoveRightHeroModel);
		ALDAREX.GameDataMgr.heroData.GetHeroUnitSer(_heroList[_curIndex + 1].id);
	}

	void SureChangeToggle()
	{
		// Blocks further tab clicks and hero moves until ChangeToggle runs.
		_isCurTogReqEnd = false;
		_indexTogger = _aimIndexToggle;
		switch (_indexTogger)
		{
			case HeroInfoPanelToggle.hpt_xiangqing:
				ChangeToggle(null);
				break;
			case HeroInfoPanelToggle.hpt_jinhua:
				ChangeToggle(null);
				break;
			case HeroInfoPanelToggle.hpt_shengxing:
				ChangeToggle(null);
				break;
			case HeroInfoPanelToggle.hpt_shengji:
				ChangeToggle(null);
				break;
			case HeroInfoPanelToggle.hpt_jineng:
				ChangeToggle(null);
				break;
			// Wuhun and peiyang need fresh hero data first: the request's EV_HERO_WUHUN or
			// EV_HERO_PEIYANG reply calls ChangeToggle through RegisterSerEvent. Every other tab
			// switches at once.
			case HeroInfoPanelToggle.hpt_wuhun:
				MsgHero.Instance.ReqHeroWuhun(_curHero.id);
				break;
			case HeroInfoPanelToggle.hpt_peiyang:
				MsgHero.Instance.ReqHeroPeiyang(_curHero.id);
				break;
			case HeroInfoPanelToggle.hpt_zhanhun:
				ChangeToggle(null);
				break;
			case HeroInfoPanelToggle.hpt_wardrum:
				ChangeToggle(null);
				break;
			case HeroInfoPanelToggle.hpt_loyaltysoul:
				ChangeToggle(null);
				break;
		}
	}

	/// <summary>
	/// Called directly with null or as the handler of the wuhun and peiyang replies. It publishes
	/// the tab to heroData and NotifyMgr, redraws, and stops any float texts or exp animation from
	/// the previous tab.
	/// </summary>
	void ChangeToggle(CEvent.ZEvent ev)
	{
		seleteAttWindow.CloseWindow();
		view.Texture_hero_fbx.gameObject.SetActive(true);
		// Marks the tab request as finished, which re-enables tab clicks, hero moves and the skill
		// countdown.
		_isCurTogReqEnd = true;
		ALDAREX.GameDataMgr.heroData.CurIndexTogger = _indexTogger;
		ALDAREX.NotifyMgr.UpdateHeroToggle = (int)_indexTogger;
		if (heroZhanhunTog != null)
		{
			heroZhanhunTog.ClearLineState();
		}
		RefreshToggleState(_indexTogger);
		RefreshTogglePanel();
		ClearSkillFloatAttribute();
		_isPlayingUpgrade = false;

		//LoyaltySoul
		isPlayingLoyaltyUpgrade = false;

		// Any tab change stops wuhun auto mode through the setter.
		isWuhunAuto = false;
		if (heroZhanhunTog != null)
		{
			heroZhanhunTog.RestScrollView();
		}
		RefreshRedPointState();
		// If peiyang is unlocked but this hero's peiyang data has not been loaded, request it; the
		// reply comes back as EV_HERO_PEIYANG and runs ChangeToggle again.
		if (ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FUNCTION_OPEN_ID.FOID_PEIYANG, false) && !_curHero.isPeiyangInit)
		{
			MsgHero.Instance.ReqHeroPeiyang(_curHero.id);
		}
	}

	/// <summary>
	/// Dispatches to the redraw for _indexTogger only; a value with no case, such as hpt_none,
	/// draws no tab body.
	/// </summary>
	void RefreshTogglePanel()
	{
		switch (_indexTogger)
		{
			case HeroInfoPanelToggle.hpt_xiangqing:
				RefreshXiangqingTag();
				break;
			case HeroInfoPanelToggle.hpt_jinhua:
				RefreshJinhuaTag();
				break;
			case HeroInfoPanelToggle.hpt_shengxing:
				RefreshShengxingTag();
				break;
			case HeroInfoPanelToggle.hpt_shengji:
				RefreshShengjiTag();
				break;
			case HeroInfoPanelToggle.hpt_jineng:
				RefreshJinengTag();
				break;
			case HeroInfoPanelToggle.hpt_wuhun:
				RefreshWuhunTag();
				break;
			case HeroInfoPanelToggle.hpt_peiyang:
				RefreshPeiyangTag();
				break;
			case HeroInfoPanelToggle.hpt_zhanhun:
				RefreshZhanhunTag();
				break;
			case HeroInfoPanelToggle.hpt_wardrum:
				RefreshWarDrumTag();
				break;
			case HeroInfoPanelToggle.hpt_loyaltysoul:
				RefreshLoyaltySoulTag();
				break;
		}
	}

	void RefreshJinhuaTag()
	{
		// Max means the quality number equals HERO_MAX_JINHUA_LEVEL; then the next-quality name is
		// replaced by a configured message and the title and tip are emptied.
		bool max = (int)_curHero.quatily == ALDAREX.GameDataMgr.heroData.HERO_MAX_JINHUA_LEVEL;
		if (max)
		{
			view.Label_jinhua_tile_txt.text = "";
			view.Label_jinhua_hero_name_txt.text = JSUtil.FormatUIString(808);
			view.Label_jinhua_tip_txt.text = "";
		}
		else
		{
			view.Label_jinhua_tile_txt.text = JSUtil.FormatUIString(920);
			view.Label_jinhua_hero_name_txt.text = _curHero.GetQutilyName((int)_curHero.quatily + 1);

			JSCHeroEvolveCfg cfg = _curHero.HeroEvolveCfg;
			// Below the configured openLevel the tip shows a red message formatted with that
			// level; at or above it the tip is empty.
			if (_curHero.lv >= cfg.openLevel)
			{
				view.Label_jinhua_tip_txt.text = "";
			}
			else
			{
				view.Label_jinhua_tip_txt.text = JSUtil.GetRedTxt(JSUtil.FormatUIString(820, cfg.openLevel));
			}
		}

		// 刷新材料信息栏
		for (int i = 0; i < _jinhua_item_list.Count; i++)
		{
			_jinhua_item_list[i].RefreshItem();
		}

		// The glow particle and the button both follow the same check; the particle is started
		// only if it is not already playing, so repeated refreshes do not restart it.
		bool canJinhua = ALDAREX.GameDataMgr.heroData.CanJinhuaHero(_curHero.id, false);
		view.ui_jinhua_ps.gameObject.SetActive(canJinhua);
		if (canJinhua && !view.ui_jinhua_ps.isPlaying)
		{
			view.ui_jinhua_ps.Play();
		}
		SetButtonState(view.Button_jinhua_go, canJinhua);
	}

	void RefreshShengxingTag()
	{
		// Two caps decide this tab: star level at HERO_MAX_STAR and awaken level at
		// HERO_MAX_AWAKEN. The level shown is starLevel + heroAwakeLv; for example star 5 and
		// awaken 2 show 7 now and 8 next.
		bool max = _curHero.starLevel == ALDAREX.GameDataMgr.heroData.HERO_MAX_STAR;
		bool maxAwaken = _curHero.heroAwakeLv == ALDAREX.GameDataMgr.heroData.HERO_MAX_AWAKEN;

		view.Label_shengxing_curLv_txt.text = JSUtil.FormatUIString(922, _curHero.starLevel + _curHero.heroAwakeLv);
		// Nothing follows only when stars are maxed and awakening is either maxed or not available
		// for this hero; then the next level shows a configured message.
		if (max && (maxAwaken || !_curHero.isHaveAwaken()))
		{
			view.Label_shengxing_nextLv_txt.text = JSUtil.FormatUIString(808);
		}
		else
		{
			view.Label_shengxing_nextLv_txt.text = JSUtil.FormatUIString(922, _curHero.starLevel + 1 + _curHero.heroAwakeLv);
		}

		view.Button_AwakenInfo_go.SetActive(max && _curHero.isHaveAwaken());

		if (max && (maxAwaken || !_curHero.isHaveAwaken()))
		{
			string unfull = JSUtil.FormatUIString(808);
			view.Label_shengxing_nextAtt_txt.text = EString.EFormat("{0}\n{1}\n{2}\n{3}", unfull, unfull, unfull, unfull);
		}
		else
		{
			// Next-level stats use the same Formula.ComputStarUpGrowUp call as the current stats
			// below, one level higher, with the hero's Intelligence and the per-stat growth from
			// HeroUpgradeCfg.
			float nextAttack = Formula.ComputStarUpGrowUp(_curHero.starLevel + 1 + _curHero.heroAwakeLv, _curHero.Intelligence, _curHero.HeroUpgradeCfg.attack_add);
			float nextHp = Formula.ComputStarUpGrowUp(_curHero.starLevel + 1 + _curHero.heroAwakeLv, _curHero.Intelligence, _curHero.HeroUpgradeCfg.hp_add);
			float nextPhyDef = Formula.ComputStarUpGrowUp(_curHero.starLevel + 1 + _curHero.heroAwakeLv, _curHero.Intelligence, _curHero.HeroUpgradeCfg.phy_def_add);
			float nextMagDef = Formula.ComputStarUpGrowUp(_curHero.starLevel + 1 + _curHero.heroAwakeLv, _curHero.Intelligence, _curHero.HeroUpgradeCfg.mag_def_add);
			view.Label_shengxing_nextAtt_txt.text = EString.EFormat("{0}\n{1}\n{2}\n{3}", nextAttack, nextHp, nextPhyDef, nextMagDef);
		}

		float curAttack = Formula.ComputStarUpGrowUp(_curHero.starLevel + _curHero.heroAwakeLv, _curHero.Intelligence, _curHero.HeroUpgradeCfg.attack_add);
		float curHp = Formula.ComputStarUpGrowUp(_curHero.starLevel + _curHero.heroAwakeLv, _curHero.Intelligence, _curHero.HeroUpgradeCfg.hp_add);
		float curPhyDef = Formula.ComputStarUpGrowUp(_curHero.starLevel + _curHero.heroAwakeLv, _curHero.Intelligence, _curHero.HeroUpgradeCfg.phy_def_add);
		float curMagDef = Formula.ComputStarUpGrowUp(_curHero.starLevel + _curHero.heroAwakeLv, _curHero.Intelligence, _curHero.HeroUpgradeCfg.mag_def_add);
		view.Label_shengxing_curAtt_txt.text = EString.EFormat("{0}\n{1}\n{2}\n{3}", curAttack, curHp, curPhyDef, curMagDef);

		//详情面板觉醒显示
		int starSkill = _curHero.GetStarActiveSkill(_curHero.starLevel + 1);
		float skillY = view.Label_shengxing_skill_tile_txt.transform.localPosition.y;

		view.HeroAwaken_go.SetActive(false);

		// starSkill is the skill unlocked at the next star, 0 if none. At max stars, or without
		// such a skill, the title is centred and the skill icon cleared; the awaken block may take
		// its place.
		if (max || starSkill == 0)
		{
			view.Label_shengxing_skill_tile_txt.transform.localPosition = new Vector3(0, skillY, 0);
			view.Label_shengxing_skill_tile_txt.text = JSUtil.GetGreenTxt(JSUtil.FormatUIString((max) ? 927 : 928));

			if (!maxAwaken && _curHero.isHaveAwaken())
			{
				view.HeroAwaken_go.SetActive(true);
				view.AwakenLv_txt.text = JSUtil.FormatUIString(40905, _curHero.heroAwakeLv);
				view.Label_shengxing_skill_tile_txt.text = "";

				string[] attKeyArr;
				attKeyArr = _curHero.GetHeroAwakenAtt((int)_curHero.heroAwakeLv);
				// Both loops run over the panel's label arrays, so the arrays from
				// GetHeroAwakenAtt and GetHeroAwakenAttValue must be at least as long as AttKeyArr
				// and AttValueArr.
				for (int i = 0; i < AttKeyArr.Length; i++)
				{
					AttKeyArr[i].text = attKeyArr[i];
				}
				attKeyArr = _curHero.GetHeroAwakenAttValue((int)_curHero.heroAwakeLv);
				for (int i = 0; i < AttValueArr.Length; i++)
				{
					AttValueArr[i].text = attKeyArr[i];
				}

			}
			Obj_shengxing_skill_inicon.Clear();
			view.Label_shengxing_skill_name_txt.text = "";
		}
		else
		{
			// With a skill to show, the title moves left to make room for the icon and skill name.
			view.Label_shengxing_skill_tile_txt.transform.localPosition = new Vector3(-194, skillY, 0);
			view.Label_shengxing_skill_tile_txt.text = JSUtil.GetColorTxt(JSUtil.FormatUIString(923), "BAA27BFF");
			// The icon is only set when it already has a skill icon or is not loading, so a
			// refresh during a load does not start a second load.
			if (Obj_shengxing_skill_inicon.SkillIcon != null || Obj_shengxing_skill_inicon.IsIconLoading == false)
			{
				Obj_shengxing_skill_inicon.SetIconType((uint)starSkill);
			}
			view.Label_shengxing_skill_name_txt.text = CfgMgr.Instance.GetSkillCfg(starSkill).name;

		}


		JSCHeroStarCfg sxCfg = CfgMgr.Instance.GetHeroStarCfg((int)_curHero.id);
		// Chips owned vs chips needed. Normally the star cost applies; at max star with awakening
		// left, the next awaken level's chip_number applies instead.
		int varChipNum = (int)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)sxCfg.piece).num;
		int maxChipNum = _curHero.GetStarCostChipNum();
		if (max && (maxAwaken || !_curHero.isHaveAwaken()))
		{
			string chipText = EString.EFormat("{0}/{1}", varChipNum.ToString(), JSUtil.FormatUIString(926));
			view.Label_shengxing_num01_txt.text = JSUtil.GetGreenTxt(chipText);
			view.Sprite_shengxing_chipNum_sp.fillAmount = 1;
		}
		else
		{
			if (max)
			{
				maxChipNum = _curHero.GetHeroAwakenCfg((int)_curHero.heroAwakeLv + 1).chip_number;
			}
			string chipText = EString.EFormat("{0}/{1}", varChipNum.ToString(), maxChipNum.ToString());
			view.Label_shengxing_num01_txt.text = varChipNum >= maxChipNum ? JSUtil.GetGreenTxt(chipText) : JSUtil.GetRedTxt(chipText);
			// Fill is owned/needed clamped to 0..1: 30 of 50 gives 0.6, and 80 of 50 gives 1.
			view.Sprite_shengxing_chipNum_sp.fillAmount = Mathf.Clamp((float)varChipNum / maxChipNum, 0, 1);
		}

		// Same loading guard as the skill icon; the callback re-reads the chip count, so the grey
		// or normal colour reflects the count at the time the icon is ready.
		if (Obj_shengxing1_inicon.GoodsIcon != null || Obj_shengxing1_inicon.IsIconLoading == false)
		{
			Obj_shengxing1_inicon.SetIconType(() =>
			{
				int varNum = (int)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)sxCfg.piece).num;
				Obj_shengxing1_inicon.GoodsIcon.Initialize((uint)sxCfg.piece);
				Obj_shengxing1_inicon.GoodsIcon.SetColor(varNum > 0);
			});
		}

		view.HeroAwakenEffect_go.SetActive(false);
		// At max stars with IntelligenceTip of 5 or more the button drives awakening, using
		// CanAwakenHero; otherwise it drives star-up, using CanShengxingHero. In both branches the
		// particle plays only while the action is possible.
		if (max && _curHero.IntelligenceTip >= 5)
		{
			view.Label_shengxing_txt.text = maxAwaken ? JSUtil.FormatUIString(803) : JSUtil.FormatUIString(40908);
			if (ALDAREX.GameDataMgr.heroData.CanAwakenHero(_curHero.id, false))
			{
				view.HeroAwakenEffect_go.SetActive(true);
				SetButtonState(view.Button_shengxing_go, true);
				if (!view.ui_jinhua_shengxing_ps.isPlaying)
				{
					view.ui_jinhua_shengxing_ps.Play();
				}
			}
			else
			{
				SetButtonState(view.Button_shengxing_go, false);
				view.ui_jinhua_shengxing_ps.Stop();
			}
		}
		else
		{
			view.Label_shengxing_txt.text = max ? JSUtil.FormatUIString(803) : JSUtil.FormatUIString(802);
			if (ALDAREX.GameDataMgr.heroData.CanShengxingHero(_curHero.id, false))
			{
				SetButtonState(view.Button_shengxing_go, true);
				if (!view.ui_jinhua_shengxing_ps.isPlaying)
				{
					view.ui_jinhua_shengxing_ps.Play();
				}
			}
			else
			{
				SetButtonState(view.Button_shengxing_go, false);
				view.ui_jinhua_shengxing_ps.Stop();
			}
		}
	}

	void RefreshXiangqingTag()
	{
		// Scroll is reset so each hero's details start at the top.
		view.Panel_xiangqing_pn.GetComponent<UIScrollView>().ResetPosition();
		view.Label_xiangqing_power_txt.text = EString.EFormat("{0}", _curHero.power);
		view.Label_xq_level_txt.text = EString.EFormat("{0}", _curHero.lv);

		HeroData.SetGrade(view.Sprite_zizhi1_sp, view.Sprite_zizhi2_sp, _curHero.IntelligenceTip);
		view.Label_attributValue1_txt.text = EString.EFormat("{0}\n{1}", _curHero.attack, _curHero.hp);
		view.Label_attributValue4_txt.text = EString.EFormat("{0}\n{1}", _curHero.phy_def, _curHero.mag_def);
		// Fate rows are created lazily from the HeroFate prefab when the hero has more fates than
		// rows exist; the first WithEage.Length rows are re-initialised.
		for (int i = 0; i < _curHero.WithEage.Length; i++)
		{
			if (i >= _fateList.Count)
			{
				GameObject fateObject = GameObject_Instantiate.Instantiate(Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/Hero/HeroInfo/HeroFate.prefab"));
				GameObject_Hierarchy.ChangeParent(fateObject, view.Grid_heroFate_grd.gameObject, true);
				HeroFateItem item = new HeroFateItem();
				item.OnAwake(fateObject);
				_fateList.Add(item);
			}
			_fateList[i].Init(_curHero.WithEage[i]);
		}
		view.Grid_heroFate_grd.repositionNow = true;
		// The intro block is placed under the fates: grid y minus (fates + 0.5) row heights. With
		// the grid at y 0, 3 fates and 40-unit cells it lands at -140.
		float lext = view.Grid_heroFate_grd.transform.localPosition.y - (_curHero.WithEage.Length + 0.5f) * view.Grid_heroFate_grd.cellHeight;
		view.Obj_jianjie_go.transform.localPosition = new Vector3(view.Obj_jianjie_go.transform.localPosition.x, lext, 0f);
		view.Label_jianjie_txt.text = _curHero.Resume;
	}

	void RefreshShengjiTag()
	{
		// At HERO_MAX_LEVEL the right column shows a configured message; otherwise it shows
		// current stats plus the per-level gains for the current level.
		bool max = _curHero.lv == ALDAREX.GameDataMgr.heroData.HERO_MAX_LEVEL;
		view.Label_sjLevel_txt.text = _curHero.lv.ToString();
		if (max)
		{
			view.Label_sjValueL_txt.text = EString.EFormat("{0}\n{1}\n{2}\n{3}\n",
			_curHero.attack, _curHero.hp, _curHero.phy_def, _curHero.mag_def);
			string unfull = JSUtil.FormatUIString(808);
			view.Label_sjValueR_txt.text = EString.EFormat("{0}\n{1}\n{2}\n{3}", unfull, unfull, unfull, unfull);
		}
		else
		{
			view.Label_sjValueL_txt.text = EString.EFormat("{0}\n{1}\n{2}\n{3}\n",
			_curHero.attack, _curHero.hp, _curHero.phy_def, _curHero.mag_def);
			int attack = (int)_curHero.attack + _curHero.GetUpgradeAddAtack(_curHero.lv);
			int hp = (int)_curHero.hp + _curHero.GetUpgradeAddHp(_curHero.lv);
			int phyDef = (int)_curHero.phy_def + _curHero.GetUpgradeAddPhyDef(_curHero.lv);
			int magDef = (int)_curHero.mag_def + _curHero.GetUpgradeAddMagDef(_curHero.lv);
			view.Label_sjValueR_txt.text = EString.EFormat("{0}\n{1}\n{2}\n{3}\n", attack, hp, phyDef, magDef);
		}
		// Upgrade item i shows SHENGJI_PROP_ARR[i], so that array must have an entry for every
		// child of Grid_shengji_anniu_go.
		for (int i = 0; i < _shengji_item_list.Count; i++)
		{
			_shengji_item_list[i].UpdateProp(ALDAREX.GameDataMgr.heroData.SHENGJI_PROP_ARR[i]);
		}
	}

	void RefreshJinengTag()
	{
		for (int i = 0; i < _skill_list.Count; i++)
		{
			_skill_list[i].UpdateView();
		}
	}

	void RefreshWuhunTag()
	{
		// Caches the max state for the isWuhunAuto setter before any button state is set below.
		bool max = (int)_curHero.soulLevel == ALDAREX.GameDataMgr.heroData.HERO_MAX_WUHUN_LEVEL;
		_is_wuhunLv_max = max;
		view.Label_whtileL_txt.text = JSUtil.FormatUIString(817, _curHero.soulLevel);
		if (max)
		{
			view.Label_whtileR_txt.text = JSUtil.FormatUIString(808);
		}
		else
		{
			view.Label_whtileR_txt.text = JSUtil.FormatUIString(817, _curHero.soulLevel + 1);
		}

		JSCWuhunCfg curCfg = CfgMgr.Instance.GetWuhunCfg((int)_curHero.soulLevel);
		// Config bonuses are stored as hundredths of a percent here: 250 * 0.01 formatted "F2"
		// shows "2.50%".
		view.Label_whValue1_txt.text = EString.EFormat("{0}%\n{1}%\n{2}%\n{3}%",
		(curCfg.attack_add * 0.01f).ToString("F2"), (curCfg.hp_add * 0.01f).ToString("F2"),
		(curCfg.phydef_add * 0.01f).ToString("F2"), (curCfg.magdef_add * 0.01f).ToString("F2"));
		if (max)
		{
			string unfull = JSUtil.FormatUIString(808);
			view.Label_whValue2_txt.text = EString.EFormat("{0}\n{1}\n{2}\n{3}\n", unfull, unfull, unfull, unfull);
		}
		else
		{
			JSCWuhunCfg nextCfg = CfgMgr.Instance.GetWuhunCfg((int)_curHero.soulLevel + 1);
			view.Label_whValue2_txt.text = EString.EFormat("{0}%\n{1}%\n{2}%\n{3}%",
			(nextCfg.attack_add * 0.01f).ToString("F2"), (nextCfg.hp_add * 0.01f).ToString("F2"),
			(nextCfg.phydef_add * 0.01f).ToString("F2"), (nextCfg.magdef_add * 0.01f).ToString("F2"));
		}

		// The tip is picked by the first threshold soulValue does not exceed, checked from
		// low_prob up to max_prob.
		if (_curHero.soulValue <= curCfg.low_prob)
		{
			view.Label_whtip_txt.text = JSUtil.FormatUIString(813);
		}
		else if (_curHero.soulValue <= curCfg.medium_prob)
		{
			view.Label_whtip_txt.text = JSUtil.FormatUIString(814);
		}
		else if (_curHero.soulValue <= curCfg.high_prob)
		{
			view.Label_whtip_txt.text = JSUtil.FormatUIString(815);
		}
		else if (_curHero.soulValue <= curCfg.max_prob)
		{
			view.Label_whtip_txt.text = JSUtil.FormatUIString(816);
		}

		uint ownedCount = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)curCfg.item_id).num;
		view.Label_whSum_txt.text = ownedCount.ToString();
		if (max)
		{
			view.Label_whtip_txt.text = "";
			view.Label_whCount_txt.text = EString.EFormat("{0}/Max", curCfg.wuhun_maximum);

			view.Slider_wuhun_sdr.value = 1;
			view.Label_whCost_txt.transform.parent.gameObject.SetActive(false);
		}
		else
		{
			view.Label_whCount_txt.text = EString.EFormat("{0}/{1}", _curHero.soulValue, curCfg.wuhun_maximum);
			// Bar fill is soulValue / wuhun_maximum, e.g. 30 of 120 gives 0.25; at max the bar is
			// full and the cost row hidden.
			view.Slider_wuhun_sdr.value = 1f * _curHero.soulValue / curCfg.wuhun_maximum;

			view.Label_whCost_txt.transform.parent.gameObject.SetActive(true);
			// The cost turns green when the owned count reaches item_use, red otherwise;
			// OnClickWuhunOperateBtn does the same check before sending.
			view.Label_whCost_txt.text = (ownedCount >= curCfg.item_use) ? JSUtil.GetGreenTxt(curCfg.item_use.ToString()) : JSUtil.GetRedTxt(curCfg.item_use.ToString());
		}

		view.Label_wuhun_button_txt.text = max ? JSUtil.FormatUIString(808) : "";
		SetButtonState(view.Button_wuhun_go, !max);
		view.ui_wuhun_go.SetActive(!max);
		SetButtonState(view.Button_whAuto_go, !max && !isWuhunAuto);
	}

	void RefreshPeiyangTag()
	{
		// Train config row 1 supplies the item cost used when Toggle_pydanyao is on, and row 5 the
		// item-plus-yuanbao cost used otherwise, matching ReqPeiyang.
		JSCHeroTrainCfg propCfg = CfgMgr.Instance.GetHeroTrainCfg(1);
		JSCHeroTrainCfg propGoldCfg = CfgMgr.Instance.GetHeroTrainCfg(5);
		uint varNum = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)propCfg.item).num;
		view.Label_py_surplusSum_txt.text = varNum.ToString();
		view.Label_py_surplus_txt.text = propCfg.itemnum.ToString();
		view.Label_py_yuanbao_surplus_txt.text = propGoldCfg.yuanbao.ToString();
		view.Label_py_peiyangdan_surplus_txt.text = propGoldCfg.itemnum.ToString();

		view.Sprite_pyYuanbao_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)ItemData.GOLD).largeIcon;
		view.Sprite_pyYuanbao_sp.MakePixelPerfect();
		view.Sprite_peiyangdan01_sp.spriteName = CfgMgr.Instance.GetItemCfg(propGoldCfg.item).largeIcon;
		view.Sprite_peiyangdan01_sp.MakePixelPerfect();
		view.Sprite_peiyangdan02_sp.spriteName = CfgMgr.Instance.GetItemCfg(propGoldCfg.item).largeIcon;
		view.Sprite_peiyangdan02_sp.MakePixelPerfect();
		view.Sprite_peiyangdan03_sp.spriteName = CfgMgr.Instance.GetItemCfg(propGoldCfg.item).largeIcon;
		view.Sprite_peiyangdan03_sp.MakePixelPerfect();

		// An unsaved peiyang result shows its gains and the save controls. If an attribute still
		// has to be picked, the select window opens and the hero model is hidden so it does not
		// draw over the window.
		if (_curHero.IsTrianUnAddAttribute)
		{
			if (_curHero.IsTrianUnSeleteAttribute)
			{
				seleteAttWindow.OpenWindow(view.panel.depth + 1, _curHero.GetTrainAttList());
				view.Texture_hero_fbx.gameObject.SetActive(false);
			}
			else
			{
				seleteAttWindow.CloseWindow();
				view.Texture_hero_fbx.gameObject.SetActive(true);
			}
			RefreshPeiyangAddAtt(null);
			RefreshPeiyangAtt();
		}
		else
		{
			// With nothing pending, the plain bars and the 1/10/100 buttons are shown instead.
			RefreshPeiyangSaveAtt();
		}
	}

	void RefreshZhanhunTag()
	{
		// The prefab is loaded on every refresh, but the tab object is instantiated only the first
		// time; later calls just pass the current hero and depth to UpdateItem.
		Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/Hero/HeroZhanhun/HeroZhanhuiTog.prefab", (op) =>
		{
			if (heroZhanhunTog == null)
			{
				heroZhanhunTog = new HeroZhanhunTog();
				GameObject zhanhunObject = GameObject_Instantiate.Instantiate((GameObject)op.GetAsset());
				GameObject_Hierarchy.ChangeParent(zhanhunObject, view.Sprite_zhanhun_go, true);
				zhanhunObject.transform.localPosition = new Vector3(486, 5.1f, 0);
				heroZhanhunTog.OnAwake(zhanhunObject);
			}
			heroZhanhunTog.UpdateItem(_curHero, view.panel.depth + 1);
		});
	}

	void RefreshWarDrumTag()
	{
		//初始化英雄战功相关数据
		ALDAREX.GameDataMgr.drumSystemData.InitHeroZhanguData();
		//设置界面显示
		view.Label_warDrum_tile_txt.text = JSUtil.FormatUIString(400196, _curHero.name, _curHero.drumStar, _curHero.drumLevel);
		view.Label_Drum_curAtt_txt.text = ALDAREX.GameDataMgr.drumSystemData.GetHeroDrumAttitudeValue((int)_curHero.drumLevel, _curHero.IntelligenceTip);
		view.Label_Drum_nextAtt_txt.text = ALDAREX.GameDataMgr.drumSystemData.GetHeroDrumAttitudeValue((int)_curHero.drumLevel + 1, _curHero.IntelligenceTip);

		for (int i = 0; i < heroDrumAttitudeItemList.Count; i++)
		{
			// Config rows come five per drum star: star 2 with i = 0..4 reads indices 5..9 of the
			// hero quality's list.
			heroDrumAttitudeItemList[i].UpdateView(ALDAREX.GameDataMgr.drumSystemData.GetHeroZhanGuCfgListByQuality(_curHero.IntelligenceTip)[((int)_curHero.drumStar - 1) * 5 + i], _curHero.id);
		}
		// Also sets isDrumLevel, which the button text below and DrumLevelUpBtn both depend on.
		List<PropUnit> consumList = ALDAREX.GameDataMgr.drumSystemData.GetPropListByLevelAndStarLevel(_curHero.IntelligenceTip, (int)_curHero.drumLevel,
			(int)_curHero.drumStar, out isDrumLevel);
		// Slots beyond the cost list are passed null and false; the grid is repositioned
		// afterwards to pack the visible ones.
		for (int i = 0; i < heroDrumConsumItemList.Count; i++)
		{
			if (i < consumList.Count)
			{
				heroDrumConsumItemList[i].UpdateView(consumList[i], true);
			}
			else
			{
				heroDrumConsumItemList[i].UpdateView(null, false);
			}
		}
		consumGrid.repositionNow = true;
		view.HeroDrumLevelUpBtn_txt.text = isDrumLevel ? JSUtil.FormatUIString(400198) : JSUtil.FormatUIString(400197);
	}

	void PlayDrumLevelUp(bool playBurst)
	{
		// The burst is moved to lightPos and switched off first, so switching it on again restarts
		// the effect even if it was already active.
		view.UI_shenjiang_feisheng_boom_go.transform.position = ALDAREX.GameDataMgr.drumSystemData.lightPos;
		view.UI_shenjiang_feisheng_boom_go.SetActive(false);
		if (playBurst)
		{
			view.UI_shenjiang_feisheng_boom_go.SetActive(true);
		}
	}

	/// <summary>
	/// Reply to a drum level or star request: redraw with a null event, play the level-up particle,
	/// and show the burst only if ev.arg is the bool true.
	/// </summary>
	void HeroDrumLevelCallBack(CEvent.ZEvent ev)
	{
		UpdatePanel(null);
		view.ui_renwu_shengji_ps.Play();
		PlayDrumLevelUp(ev.arg != null && (bool)ev.arg);
	}

	void RefreshLoyaltySoulTag()
	{
		// The hero's worn-soul array is read at indices 0..3 without a length check, one per slot
		// view.
		LoyaltySoulUnit[] wornSouls = _curHero.wearLoyaltySoulList;
		loyaltyPositionOne_inicon.UpdataView(wornSouls[0], 0);
		loyaltyPositionTwo_inicon.UpdataView(wornSouls[1], 1);
		loyaltyPositionThree_inicon.UpdataView(wornSouls[2], 2);
		loyaltyPositionFour_inicon.UpdataView(wornSouls[3], 3);

		UpdataLoyaltySoulExpView();

		view.LoyaltyJinDuName_txt.text = JSUtil.FormatUIString(400221, _curHero.loyaltyLevel);
	}

	void RefreshStars()
	{
		// With any awaken level the stars turn red and their count equals heroAwakeLv; otherwise
		// plain stars count starLevel.
		if (_curHero.heroAwakeLv > 0)
		{
			// 当英雄觉醒等级大于0即变成红星
			for (int i = 0; i < view.Grid_star_list.Count; i++)
			{
				// Stars fill from the end of Grid_star_list: with starLevel 3, entries Count-1,
				// Count-2 and Count-3 are shown.
				view.Grid_star_list[view.Grid_star_list.Count - 1 - i].GetComponent<UISprite>().spriteName = "star(red)";
				view.Grid_star_list[view.Grid_star_list.Count - 1 - i].SetActive(i < _curHero.heroAwakeLv);
			}
		}
		else
		{
			// 显示星的等级等于`starLevel`
			for (int i = 0; i < view.Grid_star_list.Count; i++)
			{
				view.Grid_star_list[view.Grid_star_list.Count - 1 - i].GetComponent<UISprite>().spriteName = "star";
				view.Grid_star_list[view.Grid_star_list.Count - 1 - i].SetActive(i < _curHero.starLevel);
			}
		}
	}

	void RefreshCommonInfoPanel()
	{
		view.Label_name_txt.text = _curHero.NameQty;
		view.Sprite_camp_sp.spriteName = HeroData.GetHeroCountry(_curHero.Country);
		view.Sprite_attribut_sp.spriteName = HeroData.GetHeroElement(_curHero.HeroElement);
		view.Sprite_attack_sp.spriteName = HeroData.GetHeroType(_curHero.HeroType);
		// The type icon is resized to its sprite's native size after the sprite name changes.
		view.Sprite_attack_sp.GetComponent<UISprite>().MakePixelPerfect();
	}

	void CreateHeroModel()
	{
		// The model loads asynchronously; shader, transform, spin and animation are applied in
		// LoadModelFinish once it is attached.
		UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.heroModel, (int)_curHero.id, LoadModelFinish, true);
	}

	void LoadModelFinish()
	{
		UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.heroModel, (int)_curHero.id);
		UIModelDisplayMgr.Instance.SetTransform(_curHero.OffsetPos, _curHero.OffsetRot, UIModelDisplayType.heroModel, (int)_curHero.id);
		UIModelDisplayMgr.Instance.RelationSpin(view.Texture_hero_fbx.transform.GetComponent<SpinWithMouse>(), UIModelDisplayType.heroModel, (int)_curHero.id);
		UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.heroModel, (int)_curHero.id, AnimationRunner.AniType.Auto);
		// Model clicks are hooked only after loading, so OnClickModel always has a model to query.
		UIEventListener.Get(view.Texture_hero_fbx.gameObject).onClick = OnClickModel;
	}

	void RefreshUpgradeExp(uint exp, uint upExp)
	{
		// At max level the bar shows empty and "0/0"; otherwise exp/upExp, e.g. 150/600 fills a
		// quarter.
		if (_curHero.lv == ALDAREX.GameDataMgr.heroData.HERO_MAX_LEVEL)
		{
			view.Slider_hero_exp_sdr.value = 0;
			view.Label_shengjiExp_txt.text = EString.EFormat("{0}/{1}", 0, 0);
		}
		else
		{
			view.Label_shengjiExp_txt.text = EString.EFormat("{0}/{1}", exp, upExp);
			view.Slider_hero_exp_sdr.value = 1f * exp / upExp;
		}
	}

	void RefreshUpLevelLoyalty(uint exp, uint upExp)
	{
		// At max loyalty level the bar is full and shows a configured message instead of numbers.
		if (_curHero.loyaltyLevel == ALDAREX.GameDataMgr.loyaltySoulData.loyaltyLevelMax)
		{
			view.Slider_LoyaltyJinDu_sdr.value = 1;
			view.Label_LoyaltyJinDuValue_txt.text = JSUtil.FormatUIString(400333);
		}
		else
		{
			view.Label_LoyaltyJinDuValue_txt.text = EString.EFormat("{0}/{1}", exp, upExp);
			view.Slider_LoyaltyJinDu_sdr.value = 1f * exp / upExp;
		}
	}

	void CreatSkillItemList()
	{
		// Only skills of type Master, Otfg, ZhudongSkill and JinengKapai get a row; the others are
		// left out of the list.
		List<SkillData> showSkillList = new List<SkillData>();
		for (int i = 0; i < _curHero.skillList.Count; i++)
		{
			SkillData skillData = _curHero.skillList[i];
			if (skillData.cfg.type == SkillType.Master || skillData.cfg.type == SkillType.Otfg || skillData.cfg.type == SkillType.ZhudongSkill || skillData.cfg.type == SkillType.JinengKapai)
			{
				showSkillList.Add(skillData);
			}
		}
		// Extra rows from a previous hero are destroyed from the end until the row count matches.
		for (int i = _skill_list.Count - 1; i >= showSkillList.Count; i--)
		{
			_skill_list[i].OnDestroy();
			_skill_list.RemoveAt(i);
		}

		// Missing rows are cloned from the Skill_item prefab; every row is then re-bound to its
		// skill, so row i always shows showSkillList[i].
		for (int i = 0; i < showSkillList.Count; i++)
		{
			if (_skill_list.Count <= i)
			{
				GameObject prefab = Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/Hero/HeroInfo/Skill_item.prefab");
				GameObject item = GameObject_Instantiate.Instantiate(prefab);
				GameObject_Hierarchy.ChangeParent(item, view.Grid_skill_grd.gameObject, true);
				_hero_skill_item tempItem = new _hero_skill_item();
				tempItem.OnAwake(item);
				_skill_list.Add(tempItem);
			}
			_skill_list[i].Init(showSkillList[i]);
			_skill_list[i].UpdateView();
		}

		view.Grid_skill_grd.repositionNow = true;
		view.Panel_skill_pn.GetComponent<UIScrollView>().ResetPosition();
	}

	#region AwakenShengxing
	void LoadAwakenWindow(CEvent.ZEvent ev)
	{
		// Listens on the general EV_HERO_INFO push and acts only when arg1 is the bool true; other
		// pushes leave the listener in place.
		if (ev.arg1 != null && ev.arg1 is bool && (bool)ev.arg1)
		{
			CEvent.ZEventCenter.RemoveEventListener("EV_HERO_INFO", LoadAwakenWindow);
			if (_curHero.heroAwakeLv > 0)
			{
				// The burst is placed on the star at index 7 minus the new awaken level. It
				// appears after 0.5 s together with the red-star redraw and hides 0.5 s later;
				// delayID is overwritten each step so ChangeHero or OnClose can stop the pending
				// one.
				view.HeroAwakenBoomEffect_go.transform.localPosition = view.Grid_star_list[7 - (int)_curHero.heroAwakeLv].transform.localPosition;
				delayID = BehaviourUtil.DelayCall(0.5f, () =>
				{
					view.HeroAwakenBoomEffect_go.SetActive(true);

					RefreshStars();

					delayID = BehaviourUtil.DelayCall(0.5f, () =>
					{
						view.HeroAwakenBoomEffect_go.SetActive(false);
					});
				}
				);
			}
		}
	}
	void LoadShengxingWindow(CEvent.ZEvent ev)
	{
		// One-shot: after the star-up push, open the result panel and unlock the screen 3 s later;
		// both handles go into delayOpenPanelList so OnClose can cancel them.
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_INFO", LoadShengxingWindow);
		delayOpenPanelList.Add(BehaviourUtil.JSDelayCall(3f, ALDAREX.FaceCenter.OpenHeroShengxingFace));
		delayOpenPanelList.Add(BehaviourUtil.JSDelayCall(3f, UnLockScreen));
	}

	#endregion

	#region shengji
	void LoadShengjiWindow(CEvent.ZEvent ev)
	{
		// Reply to ReqHeroUpgrade: starts the bar animation that ZUpdate then drives.
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_SHENGJI", LoadShengjiWindow);
		view.shengji_changtiaoguang_chang_ps.Play();
		view.ui_renwu_shengji_ps.Play();
		SoundMgr.PlaySound((int)SoundType.SOUND_RECHARGE);
		float time = 0.8f;
		int targetExp = 0;
		// The target sums the exp cost of every level from the old level to the new one inclusive.
		// Old level 10 with 50 exp, now 11, costs 100 and 120: target 220 and speed (220 - 50) /
		// 0.8 = 212.5 exp per second.
		for (int i = (int)_beforHeroLv; i <= (int)_curHero.lv; i++)
		{
			targetExp += _curHero.GetHeroUpgraeCfg(i).exp;
		}
		_upgradeSpeed = (targetExp - _beforHeroExp) / time;
		_isPlayingUpgrade = true;
	}

	void LoadLoyaltyLevelView()
	{
		view.Loyalty_changtiaoguang_chang_ps.Play();
		SoundMgr.PlaySound((int)SoundType.SOUND_RECHARGE);
		// The target level is loyaltyLevel + 1, capped at loyaltyLevelMax; its loyal_total minus
		// beforLoyaltyHeroExp is spread over 0.8 s.
		int beginLevel = (int)((_curHero.loyaltyLevel + 1) > ALDAREX.GameDataMgr.loyaltySoulData.loyaltyLevelMax ? (uint)ALDAREX.GameDataMgr.loyaltySoulData.loyaltyLevelMax : _curHero.loyaltyLevel + 1);
		float targetExp = CfgMgr.Instance.GetZCLoyalLevelCfg(beginLevel).loyal_total - beforLoyaltyHeroExp;
		upgradeLoyaltySpeed = targetExp / 0.8f;
		isPlayingLoyaltyUpgrade = true;
	}

	#endregion
	#region jineng
	void LoadSkillWindow(CEvent.ZEvent ev)
	{
		// The event is shared by all heroes; replies for another hero are ignored.
		if ((uint)ev.arg1 != _curHero.id)
		{
			return;
		}

		SkillData skillData = _curHero.GetSkillInfo((uint)ev.arg2);
		if (skillData == null)
		{
			EDebug.Log("当前操作的技能对象为空_hero_skill_item.skill == null");
			return;
		}
		for (int i = 0; i < _skill_list.Count; i++)
		{
			if (skillData.id == _skill_list[i].Skill.id)
			{
				// The upgrade particle is moved onto the icon of the upgraded skill's row before
				// playing.
				view.ui_jinengshengji01_ps.transform.position = _skill_list[i].Icon.mTransform.position;
				view.ui_jinengshengji01_ps.Play();
				break;
			}
		}

		// If the queue was empty no float chain is running, so one is started at the end;
		// otherwise the running chain shows the new entries after the current ones.
		bool isStartAttribute = _floatAttribute.Count <= 0;
		int skillLevel = (int)skillData.level;
		// Each entry is the difference between the upgrade config at vipData.SkillLvBefore and at
		// the new level; the first entry shows the level gain itself.
		_floatAttribute.Add(JSUtil.FormatUIString(821, skillLevel - ALDAREX.GameDataMgr.vipData.SkillLvBefore));
		JSCSkillUpgradeCfg cfgBefore = skillData.GetUpgradeCfg((int)ALDAREX.GameDataMgr.vipData.SkillLvBefore);
		JSCSkillUpgradeCfg cfgNow = skillData.GetUpgradeCfg(skillLevel);
		if (cfgNow.damage_add_text - cfgBefore.damage_add_text > 0)
		{
			int idxTemp = skillData.cfg.fun_type == SkillCfg.FUNTYPE.CURE ? 840 : 822;
			// Heal-type skills use different text ids (840/841) from damage skills (822/823) for
			// the same fields.
			_floatAttribute.Add(JSUtil.FormatUIString(idxTemp, JSUtil.GetPercentValue(cfgNow.damage_add_text - cfgBefore.damage_add_text, 100)));
		}
		if (cfgNow.damage_add_text1 - cfgBefore.damage_add_text1 > 0)
		{
			int idxTemp = skillData.cfg.fun_type == SkillCfg.FUNTYPE.CURE ? 841 : 823;
			_floatAttribute.Add(JSUtil.FormatUIString(idxTemp, (cfgNow.damage_add_text1 - cfgBefore.damage_add_text1).ToString()));
		}
		if (cfgNow.up_ratio && cfgNow.ratio_add - cfgBefore.ratio_add > 0)
		{
			_floatAttribute.Add(JSUtil.FormatUIString(824, (cfgNow.ratio_add - cfgBefore.ratio_add).ToString()));
		}

		if (cfgNow.att_add_num1 > 0)
		{
			// damage_bonus and damage_reduce gains are shown as percentages through
			// GetPercentValue; every other attribute as a plain difference.
			if (cfgNow.att_add1 == "damage_bonus" || cfgNow.att_add1 == "damage_reduce")
			{
				_floatAttribute.Add(EString.EFormat("{0}+{1}%",
					JSUtil.GetAttributeName(cfgNow.att_add1), JSUtil.GetPercentValue(cfgNow.att_add_num1 - cfgBefore.att_add_num1, 100)));
			}
			else
			{
				_floatAttribute.Add(EString.EFormat("{0}+{1}",
					JSUtil.GetAttributeName(cfgNow.att_add1), (cfgNow.att_add_num1 - cfgBefore.att_add_num1).ToString()));
			}
		}
		if (cfgNow.att_add_per1 > 0)
		{
			_floatAttribute.Add(EString.EFormat("{0}+{1}%",
				JSUtil.GetAttributeName(cfgNow.att_add1), JSUtil.GetPercentValue(cfgNow.att_add_per1 - cfgBefore.att_add_per1, 100)));
		}
		if (cfgNow.att_add_num2 > 0)
		{
			if (cfgNow.att_add2 == "damage_bonus" || cfgNow.att_add2 == "damage_reduce")
			{
				_floatAttribute.Add(EString.EFormat("{0}+{1}%",
					JSUtil.GetAttributeName(cfgNow.att_add2), JSUtil.GetPercentValue(cfgNow.att_add_num2 - cfgBefore.att_add_num2, 100)));
			}
			else
			{
				_floatAttribute.Add(EString.EFormat("{0}+{1}",
				JSUtil.GetAttributeName(cfgNow.att_add2), (cfgNow.att_add_num2 - cfgBefore.att_add_num2).ToString()));
			}
		}
		if (cfgNow.att_add_per2 > 0)
		{
			_floatAttribute.Add(EString.EFormat("{0}+{1}%",
				JSUtil.GetAttributeName(cfgNow.att_add2), JSUtil.GetPercentValue(cfgNow.att_add_per2 - cfgBefore.att_add_per2, 100)));
		}
		if (cfgNow.att_add_num3 > 0)
		{
			if (cfgNow.att_add3 == "damage_bonus" || cfgNow.att_add3 == "damage_reduce")
			{
				_floatAttribute.Add(EString.EFormat("{0}+{1}%",
					JSUtil.GetAttributeName(cfgNow.att_add3), JSUtil.GetPercentValue(cfgNow.att_add_num3 - cfgBefore.att_add_num3, 100)));
			}
			else
			{
				_floatAttribute.Add(EString.EFormat("{0}+{1}",
					JSUtil.GetAttributeName(cfgNow.att_add3), (cfgNow.att_add_num3 - cfgBefore.att_add_num3).ToString()));
			}
		}
		if (cfgNow.att_add_per3 > 0)
		{
			_floatAttribute.Add(EString.EFormat("{0}+{1}%",
				JSUtil.GetAttributeName(cfgNow.att_add3), JSUtil.GetPercentValue(cfgNow.att_add_per3 - cfgBefore.att_add_per3, 100)));
		}
		if (cfgNow.att_add_num4 > 0)
		{
			if (cfgNow.att_add4 == "damage_bonus" || cfgNow.att_add4 == "damage_reduce")
			{
				_floatAttribute.Add(EString.EFormat("{0}+{1}%",
					JSUtil.GetAttributeName(cfgNow.att_add4), JSUtil.GetPercentValue(cfgNow.att_add_num4 - cfgBefore.att_add_num4, 100)));
			}
			else
			{
				_floatAttribute.Add(EString.EFormat("{0}+{1}",
					JSUtil.GetAttributeName(cfgNow.att_add4), (cfgNow.att_add_num4 - cfgBefore.att_add_num4).ToString()));
			}
		}
		if (cfgNow.att_add_per4 > 0)
		{
			_floatAttribute.Add(EString.EFormat("{0}+{1}%",
				JSUtil.GetAttributeName(cfgNow.att_add4), JSUtil.GetPercentValue(cfgNow.att_add_per4 - cfgBefore.att_add_per4, 100)));
		}

		if (cfgNow.callAttributeValue1 - cfgBefore.callAttributeValue1 > 0)
		{
			_floatAttribute.Add(JSUtil.FormatUIString(834,
				JSUtil.GetAttributeName(cfgNow.callAttributeId1), (cfgNow.callAttributeValue1 - cfgBefore.callAttributeValue1).ToString()));
		}
		if (cfgNow.callAttributeValue2 - cfgBefore.callAttributeValue2 > 0)
		{
			_floatAttribute.Add(JSUtil.FormatUIString(834,
				JSUtil.GetAttributeName(cfgNow.callAttributeId1), (cfgNow.callAttributeValue2 - cfgBefore.callAttributeValue2).ToString()));
		}
		if (cfgNow.sputter_radius - cfgBefore.sputter_radius > 0)
		{
			// Float gains are scaled by 10000 and cut to int before GetPercentValue(..., 10000);
			// the same scaling is used for sputter damage and cooldown below.
			int radiusGain = (int)((cfgNow.sputter_radius - cfgBefore.sputter_radius) * 10000);
			_floatAttribute.Add(JSUtil.FormatUIString(835, JSUtil.GetPercentValue(radiusGain, 10000)));
		}
		if (cfgNow.sputter_num - cfgBefore.sputter_num > 0)
		{
			_floatAttribute.Add(JSUtil.FormatUIString(836, (cfgNow.sputter_num - cfgBefore.sputter_num).ToString()));
		}
		if (cfgNow.sputter_hurt - cfgBefore.sputter_hurt > 0f)
		{
			int sputterHurtGain = (int)((cfgNow.sputter_hurt - cfgBefore.sputter_hurt) * 10000);
			_floatAttribute.Add(JSUtil.FormatUIString(837, JSUtil.GetPercentValue(sputterHurtGain, 10000)));
		}

		if (cfgNow.buff_per > 0)
		{
			// A buff whose key equals UI string 40896 is shown without the percent sign; other
			// buff keys get one.
			if (cfgNow.buff_key == JSUtil.FormatUIString(40896))
			{
				_floatAttribute.Add(EString.EFormat("{0}+{1}", cfgNow.buff_key
					, JSUtil.GetPercentValue(cfgNow.buff_per - cfgBefore.buff_per, 100)));
			}
			else
			{
				_floatAttribute.Add(EString.EFormat("{0}+{1}%", cfgNow.buff_key
					, JSUtil.GetPercentValue(cfgNow.buff_per - cfgBefore.buff_per, 100)));
			}
		}
		if (cfgNow.buff_value > 0)
		{
			_floatAttribute.Add(EString.EFormat("{0}+{1}", cfgNow.buff_key
				, (cfgNow.buff_value - cfgBefore.buff_value).ToString()));
		}
		if (cfgNow.buff_per1 > 0)
		{
			_floatAttribute.Add(EString.EFormat("{0}+{1}%", cfgNow.buff_key1
				, JSUtil.GetPercentValue(cfgNow.buff_per1 - cfgBefore.buff_per1, 100)));
		}
		if (cfgNow.buff_value1 > 0)
		{
			_floatAttribute.Add(EString.EFormat("{0}+{1}", cfgNow.buff_key1
				, (cfgNow.buff_value1 - cfgBefore.buff_value1).ToString()));
		}
		if (cfgNow.buff_per2 > 0)
		{
			_floatAttribute.Add(EString.EFormat("{0}+{1}%", cfgNow.buff_key2
				, JSUtil.GetPercentValue(cfgNow.buff_per2 - cfgBefore.buff_per2, 100)));
		}
		if (cfgNow.buff_value2 > 0)
		{
			_floatAttribute.Add(EString.EFormat("{0}+{1}", cfgNow.buff_key2
				, (cfgNow.buff_value2 - cfgBefore.buff_value2).ToString()));
		}
		// Only a cooldown that went down is shown, as before minus now, so the shown amount is
		// positive.
		if (cfgNow.up_cd && cfgNow.cd - cfgBefore.cd < 0)
		{
			int cdReduction = (int)((cfgBefore.cd - cfgNow.cd) * 10000);
			_floatAttribute.Add(JSUtil.FormatUIString(838, JSUtil.GetPercentValue(cdReduction, 10000)));
		}
		// The first entry is shown after GetFloatSkillUpgradeWaitTime; its handle is kept so
		// ClearSkillFloatAttribute can cancel it.
		if (isStartAttribute)
		{
			_floatAttDelayIds.Add(BehaviourUtil.DelayCall(GetFloatSkillUpgradeWaitTime(), PlayFloatAttribute));
		}
	}

	/// <summary>
	/// Runs on the first EV_HERO_INFO push after a wuhun request and stops auto mode. The screen
	/// stays locked and the wuhun button inactive until the timed steps below.
	/// </summary>
	void LoadWuhunshengjiWindow(CEvent.ZEvent ev)
	{
		isWuhunAuto = false;
		LockScreen();
		ButtonClickState buttonClickState = view.Button_wuhun_go.GetComponent<ButtonClickState>();
		buttonClickState.value = false;
		buttonClickState.SetFunctionState(false);

		// Timeline: particle at 1 s, result panel and unlock at 1.5 s, button function back at 1.6
		// s; all handles are cancelled by OnClose.
		delayOpenPanelList.Add(BehaviourUtil.JSDelayCall(1f, PlayEffect_renwushengji));
		delayOpenPanelList.Add(BehaviourUtil.JSDelayCall(1.6f, OpenFunctionState));
		delayOpenPanelList.Add(BehaviourUtil.JSDelayCall(1.5f, ALDAREX.FaceCenter.OpenHeroWuhunFace));
		delayOpenPanelList.Add(BehaviourUtil.JSDelayCall(1.5f, UnLockScreen));
	}
	void PlayEffect_renwushengji()
	{
		view.ui_renwu_shengji_ps.Play();
	}

	void OpenFunctionState()
	{
		ButtonClickState buttonClickState = view.Button_wuhun_go.GetComponent<ButtonClickState>();
		buttonClickState.SetFunctionState(true);
	}

	void ResJinhuaBtn(CEvent.ZEvent ev)
	{
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_JINHUA_SHENGJI", ResJinhuaBtn);
		_isJinhua_end = true;
		// ev.arg is the success flag; on failure only the lock is released, with no effects or
		// panel.
		if (!(bool)ev.arg)
		{
			UnLockScreen();
			return;
		}

		// On success the result panel and unlock come 2 s later; the release effect is parented to
		// the button and destroyed after 2.2 s.
		delayOpenPanelList.Add(BehaviourUtil.JSDelayCall(2f, ALDAREX.FaceCenter.OpenHeroJinhuaFace));
		delayOpenPanelList.Add(BehaviourUtil.JSDelayCall(2f, UnLockScreen));
		Ixlarel.Asset.AssetMgr.LoadAssetAsync("Effect/ui_jinhua_shifang.prefab", ao =>
		{
			GameObject effectObject = GameObject_Instantiate.Instantiate((GameObject)ao.GetAsset());
			GameObject_Hierarchy.ChangeParent(effectObject, view.Button_jinhua_go, true);
			UnityEngine.Object.Destroy(effectObject, 2.2f);
		});
		// Not tracked in delayOpenPanelList, so OnClose does not cancel it.
		BehaviourUtil.DelayCall(1.3f, view.ui_renwu_shengji_ps.Play);
	}

	void ResShengxingBtn(CEvent.ZEvent ev)
	{
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_JINHUA_SHENGXING", ResShengxingBtn);
		_isShengxing_end = true;
		// On failure the lock is released and no effect plays.
		if (!(bool)ev.arg)
		{
			UnLockScreen();
			return;
		}

		SoundMgr.PlaySound((int)SoundType.SOUND_RETURN_EQUIP);
		view.ui_shengxing_tuowei01_ps.transform.position = view.Obj_shengxing1_inicon.transform.position;
		view.ui_shengxing_ps.Play();
		BehaviourUtil.DelayCall(0.5f, view.ui_shengxing01_ps.Play);
		BehaviourUtil.DelayCall(0.8f, view.ui_shengxing_tuowei01_ps.Play);

		// Target is the star RefreshStars lights for the new starLevel: with starLevel 4 that is
		// entry Count-4, matching Count-1-i for i = 3.
		Vector3 pos = view.Grid_star_list[view.Grid_star_list.Count - (int)_curHero.starLevel].transform.position;
		// Timeline: trail moves over 0.5 s after 0.8 s, stops at 1.4 s when the star effect plays,
		// level-up particle at 2.5 s, star redraw at 2.8 s.
		iTween.MoveTo(view.ui_shengxing_tuowei01_ps.gameObject, iTween.Hash(
			"position", pos, "time", 0.5f, "delay", 0.8f));
		BehaviourUtil.DelayCall(0.8f + 0.5f + 0.1f, view.ui_shengxing_tuowei01_ps.Stop);
		view.ui_shengxing_xing_ps.transform.position = pos;
		BehaviourUtil.DelayCall(0.8f + 0.5f + 0.1f, view.ui_shengxing_xing_ps.Play);
		BehaviourUtil.DelayCall(0.8f + 0.5f + 0.5f + 0.7f, () => view.ui_renwu_shengji_ps.Play());
		BehaviourUtil.DelayCall(0.8f + 0.5f + 0.5f + 1.0f, RefreshStars);
	}
	void ResSkillTime(CEvent.ZEvent ev)
	{
		// Sets again the flag RefreshSkillPointNum cleared when it sent this request, allowing the
		// next request once this time runs out.
		_isChangeHeroEnd = true;
		_skill_recTime = TimeMgr.serverTime + ALDAREX.GameDataMgr.playerData.SkillPointTime;
	}
	#endregion
	#region wuhun
	void ResWuhunShengjiBtn(CEvent.ZEvent ev)
	{
		// Removes both listeners the wuhun request added, whichever event arrives first.
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_INFO", LoadWuhunshengjiWindow);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_WUHUN_SHENGJI", ResWuhunShengjiBtn);
		_is_wuhun_shengji_end = true;
		if (!(bool)ev.arg)
		{
			return;
		}

		view.ui_wuhun_bao_ps.Clear();
		view.ui_wuhun_bao_ps.Play();
		view.ui_wuhun_tuowei_ps.transform.localPosition = Vector3.zero;
		view.ui_wuhun_tuowei_ps.Clear();
		view.ui_wuhun_tuowei_ps.Play();
		iTween.MoveTo(view.ui_wuhun_tuowei_ps.gameObject, view.Slider_wuhun_sdr.transform.position, 0.5f);
		BehaviourUtil.DelayCall(0.5f, view.ui_wuhun_tuowei_ps.Stop);
		view.ui_wuhun_tiao_bao_ps.Clear();
		BehaviourUtil.DelayCall(0.5f, view.ui_wuhun_tiao_bao_ps.Play);

		// ev.arg1 is the gained amount passed to text 828.
		FloatTextMgr.FloatText(FLOAT_TEXT_ID.ATTRIBUTE_CHANGE_CRYSTAL_TEXTURE, new Vector3(378, -50, 0)
			, JSUtil.FormatUIString(828, (uint)ev.arg1));
		RefreshWuhunTag();
		// In auto mode the next upgrade is sent straight away with confirm set to true, so the
		// loop continues until it is switched off or items run out.
		if (isWuhunAuto)
		{
			OnClickWuhunOperateBtn(null, true);
		}
	}
	#endregion
	#region peiyang
	void ResPeiyangBtn(CEvent.ZEvent ev)
	{
		_is_peiyang_end = true;
		// Either listener may have been added by ReqPeiyang, so both are removed.
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_PEIYANG_PROP", ResPeiyangBtn);
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_PEIYANG_YUANBAO", ResPeiyangBtn);
		// Shows the select window when the new result still has unchosen attributes; the hero
		// model is hidden while it is open.
		if (_curHero.IsTrianUnSeleteAttribute)
		{
			seleteAttWindow.OpenWindow(view.panel.depth + 1, _curHero.GetTrainAttList());
			view.Texture_hero_fbx.gameObject.SetActive(false);
		}
		else
		{
			seleteAttWindow.CloseWindow();
			view.Texture_hero_fbx.gameObject.SetActive(true);
		}
		RefreshPeiyangAddAtt(null);
	}
	void ResPeiyangSave(CEvent.ZEvent ev)
	{
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_PEIYANG_SAVE", ResPeiyangSave);
		_is_save_end = true;
		// On failure the guard is set again but the view stays as it was.
		if (!(bool)ev.arg)
		{
			return;
		}

		seleteAttWindow.CloseWindow();
		view.Texture_hero_fbx.gameObject.SetActive(true);
		RefreshPeiyangSaveAtt();
		RefreshRedPointState();
	}
	#endregion
	void ResMoveLeftHeroModel(CEvent.ZEvent ev)
	{
		_isChangeHeroEnd = true;
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_REQ_INFO", ResMoveLeftHeroModel);
		// A null hero in the reply leaves the index and view unchanged; the guard was already set
		// again above.
		if ((HeroUnit)ev.arg == null)
		{
			return;
		}
		_curIndex--;
		// Clamp keeps the index inside the list even if the list changed meanwhile.
		_curIndex = Mathf.Clamp(_curIndex, 0, _heroList.Count - 1);
		ChangeHero();
	}
	void ResMoveRightHeroModel(CEvent.ZEvent ev)
	{
		_isChangeHeroEnd = true;
		CEvent.ZEventCenter.RemoveEventListener("EV_HERO_REQ_INFO", ResMoveRightHeroModel);
		if ((HeroUnit)ev.arg == null)
		{
			return;
		}
		_curIndex++;
		_curIndex = Mathf.Clamp(_curIndex, 0, _heroList.Count - 1);
		ChangeHero();
	}

	void ChangeHero()
	{
		// Cancels a pending awaken burst and hides both bursts so effects for the old hero do not
		// show on the new one.
		BehaviourUtil.StopCoroutine(delayID);
		view.HeroAwakenBoomEffect_go.SetActive(false);
		view.UI_shenjiang_feisheng_boom_go.SetActive(false);

		isWuhunAuto = false;
		_curHero = _heroList[_curIndex];
		// Publishes the selection so other panels and the next open start from this hero.
		ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = _curHero.id;
		RefreshStars();
		CreateHeroModel();
		RefreshCommonInfoPanel();
		CreatSkillItemList();
		// The exp bar starts from the real values; an animation for the old hero is cut off by the
		// ChangeToggle that follows.
		RefreshUpgradeExp(_curHero.exp, (uint)_curHero.GetHeroUpgraeCfg((int)_curHero.lv).exp);
		// Re-commits the same tab so its data is reloaded for the new hero, including the server
		// request for wuhun or peiyang.
		_aimIndexToggle = _indexTogger;
		SureChangeToggle();
		RefreshMoveBtn();
		RefreshRedPointState();
	}

	void SetToggleOpenState()
	{
		var enumer = _toggleDic.GetEnumerator();
		List<MToggleItem> items = new List<MToggleItem>();
		int openToggle = 0;
		while (enumer.MoveNext())
		{
			// Tabs without an explicit unlock check count as open. The drum tab also needs
			// IsOpenDrum; the IsOpenFunction calls pass false here, while OnClickToggleBtn passes
			// true.
			bool isFunctionOpen = true;
			if (enumer.Current.Value.ToggleValue == (int)HeroInfoPanelToggle.hpt_wuhun)
			{
				isFunctionOpen = ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FUNCTION_OPEN_ID.FOID_WUHUN_LV, false);
			}
			else if (enumer.Current.Value.ToggleValue == (int)HeroInfoPanelToggle.hpt_peiyang)
			{
				isFunctionOpen = ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FUNCTION_OPEN_ID.FOID_PEIYANG, false);
			}
			else if (enumer.Current.Value.ToggleValue == (int)HeroInfoPanelToggle.hpt_zhanhun)
			{
				isFunctionOpen = ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FUNCTION_OPEN_ID.FOID_LEGION, false);
			}
			else if (enumer.Current.Value.ToggleValue == (int)HeroInfoPanelToggle.hpt_wardrum)
			{
				isFunctionOpen = ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FUNCTION_OPEN_ID.FOID_WAR_DRUM, false) && ALDAREX.GameDataMgr.drumSystemData.IsOpenDrum;
			}
			else if (enumer.Current.Value.ToggleValue == (int)HeroInfoPanelToggle.hpt_loyaltysoul)
			{
				isFunctionOpen = ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FUNCTION_OPEN_ID.FOID_LOYALTY_SOUL, false);
			}
			if (isFunctionOpen)
			{
				openToggle++;
			}
			enumer.Current.Value.IsFunctionActive = isFunctionOpen;
			items.Add(enumer.Current.Value);
		}
		// Sorting by enum value fixes the page order: jinhua, shengxing, shengji, jineng,
		// xiangqing, peiyang at positions 0..5, then wuhun, zhanhun, wardrum, loyaltysoul.
		items.Sort((a, b) => { return a.ToggleValue.CompareTo(b.ToggleValue); });
		for (int i = 0; i < items.Count; i++)
		{
			GameObject toggleObject = items[i].mTransform.gameObject;
			// The page holding the current tab is shown: tabs with values below hpt_wuhun are on
			// the first page, the rest on the second. Locked tabs stay hidden on either page.
			if (_indexTogger < HeroInfoPanelToggle.hpt_wuhun)
			{
				toggleObject.SetActive(i < SHOW_TOGGLE_LEN && _toggleDic[toggleObject].IsFunctionActive);
			}
			else
			{
				toggleObject.SetActive(i >= SHOW_TOGGLE_LEN && _toggleDic[toggleObject].IsFunctionActive);
			}
		}
		// The page switch button appears only when more than six tabs are unlocked.
		view.Button_changeTog_go.SetActive(openToggle > SHOW_TOGGLE_LEN);
		view.GridTag1_go.transform.GetComponent<UIGrid>().repositionNow = true;
	}

	void ChangeToggleSortTrainAndDrum(List<MToggleItem> toggles)
	{
		// Swaps the list positions of the peiyang and drum tabs when both exist and both are
		// unlocked; otherwise the list is left as is.
		MToggleItem peiyangToggle = toggles.Find(x => x.ToggleValue == (int)HeroInfoPanelToggle.hpt_peiyang);
		MToggleItem drumToggle = toggles.Find(x => x.ToggleValue == (int)HeroInfoPanelToggle.hpt_wardrum);
		if (peiyangToggle == null || drumToggle == null)
		{
			return;
		}
		if (peiyangToggle.IsFunctionActive)
		{
			if (!drumToggle.IsFunctionActive)
			{
				return;
			}
			int index = toggles.IndexOf(drumToggle);
			toggles[toggles.IndexOf(peiyangToggle)] = drumToggle;
			toggles[index] = peiyangToggle;
		}
	}

	void RefreshToggleState(HeroInfoPanelToggle index)
	{
		var enumer = _toggleDic.GetEnumerator();
		while (enumer.MoveNext())
		{

			// Highlights the item whose ToggleValue equals the given tab and shows all the others
			// as unselected.
			enumer.Current.Value.UpdateView((int)index == enumer.Current.Value.ToggleValue);
		}
	}

	void RefreshMoveBtn()
	{
		// Hides the arrow at each end of the list, which keeps OnMoveLeft and OnMoveRight inside
		// the list bounds.
		view.Button_left_go.SetActive(_curIndex > 0);
		view.Button_right_go.SetActive(_curIndex < _heroList.Count - 1);
	}

	/// <summary>
	///  设置btn的样式.
	/// </summary>
	/// <param name="go">要操作btn的GameObject对象.</param>
	/// <param name="isActive">true可点击绿色,false不可点击灰色.</param>
	void SetButtonState(GameObject go, bool isActive)
	{
		// The collider, and so clickability, follows isActive; a UIButton gets the Normal or
		// Disabled state, and a plain sprite is tinted instead.
		go.GetComponent<BoxCollider>().enabled = isActive;
		UIButton ue = go.transform.GetComponent<UIButton>();
		if (ue != null)
		{
			ue.disabledColor = new Color(0, 1, 1);
			ue.SetState(isActive ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled, true);
			return;
		}

		go.GetComponent<UISprite>().color = new Color(isActive ? 1 : 0, 1, 1);
	}

	/// <summary>
	/// Variant that sets clickability (isClick) apart from the look (isActive), so a button can
	/// look disabled yet still take clicks, or the reverse.
	/// </summary>
	void SetButtonState(GameObject go, bool isActive, bool isClick)
	{
		go.GetComponent<BoxCollider>().enabled = isClick;
		UIButton ue = go.transform.GetComponent<UIButton>();
		if (ue != null)
		{
			ue.disabledColor = new Color(0, 1, 1);
			ue.SetState(isActive ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled, true);
			return;
		}

		go.GetComponent<UISprite>().color = new Color(isActive ? 1 : 0, 1, 1);
	}

	void LockScreen() { _isLockScreen = true; }

	void UnLockScreen() { _isLockScreen = false; }

	bool IsLockScreen() { return _isLockScreen; }

	/// <summary>
	/// Shows the head of the queue as green float text, drops it and the handle of the call now
	/// running (index 0), and schedules the next entry only if more remain.
	/// </summary>
	void PlayFloatAttribute()
	{
		if (_floatAttribute.Count <= 0)
		{
			return;
		}
		FloatTextMgr.FloatText(FLOAT_TEXT_ID.MERIDIAN_UPGRADE, -200, JSUtil.GetGreenTxt(_floatAttribute[0]));
		_floatAttribute.RemoveAt(0);
		_floatAttDelayIds.RemoveAt(0);
		if (_floatAttribute.Count > 0)
		{
			_floatAttDelayIds.Add(BehaviourUtil.DelayCall(GetFloatSkillUpgradeWaitTime(), PlayFloatAttribute));
		}
	}

	float GetFloatSkillUpgradeWaitTime()
	{
		// Fixed 0.15 s spacing between floated skill upgrade texts.
		return 0.15f;
	}

	void ClearSkillFloatAttribute()
	{
		// Clears the text queue and stops every scheduled show, so no leftover text floats after a
		// tab or hero change.
		_floatAttribute.Clear();
		for (int i = 0; i < _floatAttDelayIds.Count; i++)
		{
			BehaviourUtil.StopCoroutine(_floatAttDelayIds[i]);
		}
		_floatAttDelayIds.Clear();
	}

	void RefreshSkillPointNum()
	{
		// At or above the VIP cap only the point count is shown and no timer runs.
		if (ALDAREX.GameDataMgr.playerData.SkillPoint >= ALDAREX.GameDataMgr.vipData.GetMaxSkillPointCount())
		{
			view.Label_skillnum_txt.text = JSUtil.FormatUIString(811, ALDAREX.GameDataMgr.playerData.SkillPoint);
			return;
		}
		int time = 0;
		// While the stored time is in the future the remaining seconds count down. Once it passes,
		// one ReqSkillTime is sent and the guard blocks repeats until ResSkillTime sets a new
		// time; meanwhile 0 is shown.
		if (_skill_recTime - TimeMgr.serverTime > 0)
		{
			time = (int)(_skill_recTime - TimeMgr.serverTime);
		}
		else if (_isChangeHeroEnd)
		{
			_isChangeHeroEnd = false;
			time = 0;
			MsgHero.Instance.ReqSkillTime();
		}
		view.Label_skillnum_txt.text = JSUtil.FormatUIString(805, ALDAREX.GameDataMgr.playerData.SkillPoint, JSUtil.GetTime02(time));
	}

	void ReqHeroUpgrade(uint lv)
	{
		// Checks run in order: hero at max level, hero level not below player level, then enough
		// exp from the upgrade items.
		if (_curHero.lv == ALDAREX.GameDataMgr.heroData.HERO_MAX_LEVEL)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.HINT_TIP_COMMON, 0, JSUtil.FormatUIString(10026));
			return;
		}
		if (_curHero.lv >= ALDAREX.GameDataMgr.playerData.Level)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.HINT_TIP_COMMON, 0, JSUtil.FormatUIString(10027));
			return;
		}
		// 判断道具是否足够
		uint sum = 0;
		// Total item exp is count × add_value over all items: 2 × 500 plus 1 × 1000 is 2000; with
		// 300 exp and a 2500 cost, 2300 falls short and the get-item panel opens for the first
		// item.
		for (int i = 0; i < _shengji_item_list.Count; i++)
		{
			sum += _shengji_item_list[i].propUnit.num * (uint)_shengji_item_list[i].propUnit.config.add_value;
		}
		if ((sum + _curHero.exp) < _curHero.GetHeroUpgraeCfg((int)_curHero.lv).exp)
		{
			ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, _shengji_item_list[0].ID);
			ALDAREX.FaceCenter.OpenPropGetwayFace();
			return;
		}
		// Level and exp are captured before the request so LoadShengjiWindow and the bar animation
		// start from the old values.
		_beforHeroLv = _curHero.lv;
		_beforHeroExp = _curHero.exp;
		CEvent.ZEventCenter.AddEventListener("EV_HERO_SHENGJI", LoadShengjiWindow);
		MsgHero.Instance.ReqHeroShengji(_curHero.id, lv);
	}

	/// <summary>
	///  升级动画处理.
	/// </summary>
	void PlayUpgradeExpAnimation()
	{
		// Coefficient is the exp cost of the level the animation has reached, and the bar shows
		// progress against it.
		int upgradeCoefficient = _curHero.GetHeroUpgraeCfg((int)_beforHeroLv).exp;
		// While behind the real level, exp grows each frame and the animated level steps up when
		// exp reaches the current cost.
		if (_beforHeroLv < _curHero.lv)
		{
			_beforHeroExp += _upgradeSpeed * Time.deltaTime;
			if (_beforHeroExp >= upgradeCoefficient)
			{
				_beforHeroLv++;
			}
		}
		else
		{
			// At the real level exp keeps growing until it reaches the hero's exp; then the values
			// snap to the real ones and the animation stops.
			if (_beforHeroLv == _curHero.lv && _beforHeroExp < (int)_curHero.exp)
			{
				_beforHeroExp += _upgradeSpeed * Time.deltaTime;
			}
			else
			{
				_isPlayingUpgrade = false;
				_beforHeroLv = _curHero.lv;
				_beforHeroExp = _curHero.exp;
			}
		}
		RefreshUpgradeExp((uint)_beforHeroExp, (uint)upgradeCoefficient);
	}

	/// <summary>
	///  忠诚等级升级动画处理.
	/// </summary>
	void PlayUpgradeLoyaltyExpAnimation()
	{
		int maxLevel = ALDAREX.GameDataMgr.loyaltySoulData.loyaltyLevelMax;
		// Bar target is loyal_need of the next level, capped at loyaltyLevelMax so the top level
		// reads a valid config row.
		int upgradeCoefficient = CfgMgr.Instance.GetZCLoyalLevelCfg((int)(beforLoaltyHeroLv + 1) > maxLevel ? maxLevel : (int)beforLoaltyHeroLv + 1).loyal_need;
		if (beforLoaltyHeroLv < _curHero.loyaltyLevel)
		{
			beforLoyaltyHeroExp += upgradeLoyaltySpeed * Time.deltaTime;
			if (beforLoyaltyHeroExp >= upgradeCoefficient)
			{
				beforLoaltyHeroLv++;
			}
		}
		else
		{
			// Same scheme as the exp bar: catch up level by level, then run to loyaltyValue, then
			// snap to the real values and stop.
			if (beforLoaltyHeroLv == _curHero.loyaltyLevel && beforLoyaltyHeroExp < (int)_curHero.loyaltyValue)
			{
				beforLoyaltyHeroExp += upgradeLoyaltySpeed * Time.deltaTime;
			}
			else
			{
				isPlayingLoyaltyUpgrade = false;
				beforLoaltyHeroLv = _curHero.loyaltyLevel;
				beforLoyaltyHeroExp = _curHero.loyaltyValue;
			}
		}
		RefreshUpLevelLoyalty((uint)beforLoyaltyHeroExp, (uint)upgradeCoefficient);
	}

	void UpdataLoyaltySoulExpView()
	{
		// IsRewardLevelUp, set elsewhere after a reward, chooses the animated bar; otherwise the
		// bar is set directly. The flag is cleared either way so it animates only once.
		if (ALDAREX.GameDataMgr.loyaltySoulData.IsRewardLevelUp)
		{
			LoadLoyaltyLevelView();
		}
		else
		{
			int maxLevel = ALDAREX.GameDataMgr.loyaltySoulData.loyaltyLevelMax;
			RefreshUpLevelLoyalty(_curHero.loyaltyValue, (uint)CfgMgr.Instance.GetZCLoyalLevelCfg((int)(_curHero.loyaltyLevel + 1) > maxLevel ? maxLevel : (int)_curHero.loyaltyLevel + 1).loyal_need);
		}
		ALDAREX.GameDataMgr.loyaltySoulData.IsRewardLevelUp = false;
	}

	bool IsPeiyangValueMan(int index = -1)
	{
		// Caps come from train config rows 1 (attack), 4 (hp), 2 (physical defence) and 3 (magic
		// defence), scaled by player level and the hero's own limit through
		// ComputHeroTrainUpperlimit.
		JSCHeroTrainCfg atkCfg = CfgMgr.Instance.GetHeroTrainCfg(1);
		JSCHeroTrainCfg hpCfg = CfgMgr.Instance.GetHeroTrainCfg(4);
		JSCHeroTrainCfg phyDefCfg = CfgMgr.Instance.GetHeroTrainCfg(2);
		JSCHeroTrainCfg magDefCfg = CfgMgr.Instance.GetHeroTrainCfg(3);
		int limitAtk = Formula.ComputHeroTrainUpperlimit(atkCfg.limit, ALDAREX.GameDataMgr.playerData.Level, _curHero.GetPeiyangLimit(1));
		int limitHp = Formula.ComputHeroTrainUpperlimit(hpCfg.limit, ALDAREX.GameDataMgr.playerData.Level, _curHero.GetPeiyangLimit(4));
		int limitPhyDef = Formula.ComputHeroTrainUpperlimit(phyDefCfg.limit, ALDAREX.GameDataMgr.playerData.Level, _curHero.GetPeiyangLimit(2));
		int limitMagDef = Formula.ComputHeroTrainUpperlimit(magDefCfg.limit, ALDAREX.GameDataMgr.playerData.Level, _curHero.GetPeiyangLimit(3));
		// index -1 asks whether all four values are at their caps; 0..3 ask about attack, hp,
		// physical and magic defence alone; any other index returns false.
		if (index == -1)
		{
			if (_curHero.py_attack >= limitAtk && _curHero.py_hp >= limitHp && _curHero.py_phy_def >= limitPhyDef && _curHero.py_mag_def >= limitMagDef)
			{
				return true;
			}
		}
		else if (index == 0)
		{
			if (_curHero.py_attack >= limitAtk)
			{
				return true;
			}
		}
		else if (index == 1)
		{
			if (_curHero.py_hp >= limitHp)
			{
				return true;
			}
		}
		else if (index == 2)
		{
			if (_curHero.py_phy_def >= limitPhyDef)
			{
				return true;
			}
		}
		else if (index == 3)
		{
			if (_curHero.py_mag_def >= limitMagDef)
			{
				return true;
			}
		}
		return false;
	}

	private string SetPeiyangAddAttributeShow(int value, int index)
	{
		if (index == 0)
		{
			// Exactly one of the red, green or zero markers is shown for an attribute below its
			// cap, chosen by the sign of value; a capped attribute shows none.
			view.ui_red01_go.SetActive((value < 0 && !IsPeiyangValueMan(index)));
			view.ui_greend01_go.SetActive((value > 0 && !IsPeiyangValueMan(index)));
			view.ui_zero01_go.SetActive((value == 0 && !IsPeiyangValueMan(index)));
		}
		if (index == 1)
		{
			view.ui_red02_go.SetActive((value < 0 && !IsPeiyangValueMan(index)));
			view.ui_greend02_go.SetActive((value > 0 && !IsPeiyangValueMan(index)));
			view.ui_zero02_go.SetActive((value == 0 && !IsPeiyangValueMan(index)));
		}
		if (index == 2)
		{
			view.ui_red03_go.SetActive((value < 0 && !IsPeiyangValueMan(index)));
			view.ui_greend03_go.SetActive((value > 0 && !IsPeiyangValueMan(index)));
			view.ui_zero03_go.SetActive((value == 0 && !IsPeiyangValueMan(index)));
		}
		if (index == 3)
		{
			view.ui_red04_go.SetActive((value < 0 && !IsPeiyangValueMan(index)));
			view.ui_greend04_go.SetActive((value > 0 && !IsPeiyangValueMan(index)));
			view.ui_zero04_go.SetActive((value == 0 && !IsPeiyangValueMan(index)));
		}
		// Below the cap, negative values are red ("-12") and zero or positive are green with a
		// plus ("+0", "+8"); at the cap the text is empty.
		if (value < 0 && !IsPeiyangValueMan(index))
		{
			return JSUtil.GetRedTxt(EString.EFormat("{0}", value));
		}
		else if (value >= 0 && !IsPeiyangValueMan(index))
		{
			return JSUtil.GetGreenTxt(EString.EFormat("+{0}", value));
		}
		else
		{
			return "";
		}
	}

	/// <summary>
	/// Also the SELETE_NOTIFY handler, so changes in the select window redraw the pending gains; ev
	/// is not read.
	/// </summary>
	void RefreshPeiyangAddAtt(CEvent.ZEvent ev)
	{
		view.Label_pyAttckAdd_txt.text = SetPeiyangAddAttributeShow(_curHero.py_add_attack, 0);
		view.Label_pyLifeAdd_txt.text = SetPeiyangAddAttributeShow(_curHero.py_add_hp, 1);
		view.Label_pyWdefenseAdd_txt.text = SetPeiyangAddAttributeShow(_curHero.py_add_phy_def, 2);
		view.Label_pyMdefenseAdd_txt.text = SetPeiyangAddAttributeShow(_curHero.py_add_mag_def, 3);

		//这里判断4条属性是否值都大于等于0，如果是就处理固定动画、红按钮
		if (_curHero.py_add_attack >= 0 &&
			_curHero.py_add_hp >= 0 &&
			_curHero.py_add_phy_def >= 0 &&
			_curHero.py_add_mag_def >= 0)
		{
			// Save mode: the 1/10/100 buttons give way to Large and Guding. When no gain is
			// negative, Large is disabled and the effect always shows.
			view.Button_peiyang_one_go.SetActive(false);
			view.Button_peiyang_ten_go.SetActive(false);
			view.Button_peiyang_hundred_go.SetActive(false);
			view.Button_peiyang_large_go.SetActive(true);
			view.Button_pyguding_large_go.SetActive(true);
			SetButtonState(view.Button_peiyang_large_go, false);
			SetButtonState(view.Button_pyguding_large_go, true);
			view.effect_peiyangGuding_go.SetActive(true);
		}
		else
		{
			view.Button_peiyang_one_go.SetActive(false);
			view.Button_peiyang_ten_go.SetActive(false);
			view.Button_peiyang_hundred_go.SetActive(false);
			view.Button_peiyang_large_go.SetActive(true);
			view.Button_pyguding_large_go.SetActive(true);
			// With a loss, Large is usable only once every attribute has been chosen, and the
			// effect shows only if IsPowerPromote says the result raises power.
			SetButtonState(view.Button_peiyang_large_go, !_curHero.IsTrianUnSeleteAttribute);
			SetButtonState(view.Button_pyguding_large_go, true);
			bool showEffet = HeroData.IsPowerPromote(_curHero, _curHero.py_add_attack, _curHero.py_add_hp, _curHero.py_add_phy_def, _curHero.py_add_mag_def);
			view.effect_peiyangGuding_go.SetActive(showEffet);
		}
	}

	void RefreshPeiyangAtt()
	{

		JSCHeroTrainCfg atkCfg = CfgMgr.Instance.GetHeroTrainCfg(1);
		JSCHeroTrainCfg hpCfg = CfgMgr.Instance.GetHeroTrainCfg(4);
		JSCHeroTrainCfg phyDefCfg = CfgMgr.Instance.GetHeroTrainCfg(2);
		JSCHeroTrainCfg magDefCfg = CfgMgr.Instance.GetHeroTrainCfg(3);
		int limitAtk = Formula.ComputHeroTrainUpperlimit(atkCfg.limit, ALDAREX.GameDataMgr.playerData.Level, _curHero.GetPeiyangLimit(1));
		int limitHp = Formula.ComputHeroTrainUpperlimit(hpCfg.limit, ALDAREX.GameDataMgr.playerData.Level, _curHero.GetPeiyangLimit(4));
		int limitPhyDef = Formula.ComputHeroTrainUpperlimit(phyDefCfg.limit, ALDAREX.GameDataMgr.playerData.Level, _curHero.GetPeiyangLimit(2));
		int limitMagDef = Formula.ComputHeroTrainUpperlimit(magDefCfg.limit, ALDAREX.GameDataMgr.playerData.Level, _curHero.GetPeiyangLimit(3));
		// Bar fill is value / cap: 150 of 600 gives 0.25. The four maxed markers follow
		// IsPeiyangValueMan for each attribute.
		view.Sprite_py_attack_sp.fillAmount = 1f * _curHero.py_attack / limitAtk;
		view.Sprite_py_hp_sp.fillAmount = 1f * _curHero.py_hp / limitHp;
		view.Sprite_py_phydef_sp.fillAmount = 1f * _curHero.py_phy_def / limitPhyDef;
		view.Sprite_py_magdef_sp.fillAmount = 1f * _curHero.py_mag_def / limitMagDef;

		view.Label_pyAttckValue_txt.text = EString.EFormat("{0}/{1}", _curHero.py_attack, limitAtk);
		view.Label_pyLifeValue_txt.text = EString.EFormat("{0}/{1}", _curHero.py_hp, limitHp);
		view.Label_pyWdefenseValue_txt.text = EString.EFormat("{0}/{1}", _curHero.py_phy_def, limitPhyDef);
		view.Label_pyMdefenseValue_txt.text = EString.EFormat("{0}/{1}", _curHero.py_mag_def, limitMagDef);

		view.ui_peiyang_red_manji_go.SetActive(IsPeiyangValueMan(0));
		view.ui_peiyang_green_manji_go.SetActive(IsPeiyangValueMan(1));
		view.ui_peiyang_yellow_manji_go.SetActive(IsPeiyangValueMan(2));
		view.ui_peiyang_blue_manji_go.SetActive(IsPeiyangValueMan(3));
	}

	void RefreshPeiyangSaveAtt()
	{
		RefreshPeiyangAtt();
		// When every attribute is capped the 1/10/100 buttons stay visible but disabled; otherwise
		// they are enabled. Save-mode buttons and gain markers are hidden either way.
		if (IsPeiyangValueMan())
		{
			view.Button_peiyang_one_go.gameObject.SetActive(true);
			view.Button_peiyang_ten_go.gameObject.SetActive(true);
			view.Button_peiyang_hundred_go.gameObject.SetActive(true);
			view.Button_peiyang_large_go.gameObject.SetActive(false);
			view.Button_pyguding_large_go.gameObject.SetActive(false);
			SetButtonState(view.Button_peiyang_one_go, false);
			SetButtonState(view.Button_peiyang_ten_go, false);
			SetButtonState(view.Button_peiyang_hundred_go, false);
		}
		else
		{
			view.Button_peiyang_one_go.SetActive(true);
			view.Button_peiyang_ten_go.SetActive(true);
			view.Button_peiyang_hundred_go.SetActive(true);
			view.Button_peiyang_large_go.SetActive(false);
			view.Button_pyguding_large_go.SetActive(false);
			SetButtonState(view.Button_peiyang_one_go, true);
			SetButtonState(view.Button_peiyang_ten_go, true);
			SetButtonState(view.Button_peiyang_hundred_go, true);
		}
		view.ui_red01_go.SetActive(false);
		view.ui_greend01_go.SetActive(false);
		view.ui_zero01_go.SetActive(false);
		view.ui_red02_go.SetActive(false);
		view.ui_greend02_go.SetActive(false);
		view.ui_zero02_go.SetActive(false);
		view.ui_red03_go.SetActive(false);
		view.ui_greend03_go.SetActive(false);
		view.ui_zero03_go.SetActive(false);
		view.ui_red04_go.SetActive(false);
		view.ui_greend04_go.SetActive(false);
		view.ui_zero04_go.SetActive(false);
		view.Label_pyAttckAdd_txt.text = "";
		view.Label_pyLifeAdd_txt.text = "";
		view.Label_pyWdefenseAdd_txt.text = "";
		view.Label_pyMdefenseAdd_txt.text = "";
	}

	void ReqPeiyang(uint times)
	{
		// Ignored while a previous peiyang reply is outstanding.
		if (!_is_peiyang_end)
		{
			return;
		}
		// Stored before the checks so the Large button repeats this count even if the request is
		// refused.
		_peiyang_times = times;
		// Item mode checks itemnum × times from config row 1 and opens the get-item panel if
		// short.
		if (view.Toggle_pydanyao_tog.value)
		{
			JSCHeroTrainCfg cfg = CfgMgr.Instance.GetHeroTrainCfg(1);
			if (ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)cfg.item).num < cfg.itemnum * _peiyang_times)
			{
				ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, (uint)cfg.item);
				ALDAREX.FaceCenter.OpenPropGetwayFace();
				return;
			}
			_is_peiyang_end = false;
			CEvent.ZEventCenter.AddEventListener("EV_HERO_PEIYANG_PROP", ResPeiyangBtn);
			MsgHero.Instance.ReqHeroPeiyangProp(_curHero.id, _peiyang_times);
		}
		else
		{
			// Gold mode checks items from config row 5 and yuanbao × times through IsGoldFulfil;
			// if gold is short it just returns.
			JSCHeroTrainCfg cfg = CfgMgr.Instance.GetHeroTrainCfg(5);
			if (ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)cfg.item).num < cfg.itemnum * _peiyang_times)
			{
				ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, (uint)cfg.item);
				ALDAREX.FaceCenter.OpenPropGetwayFace();
				return;
			}
			if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)cfg.yuanbao * _peiyang_times))
			{
				return;
			}
			CEvent.ZEventCenter.AddEventListener("EV_HERO_PEIYANG_YUANBAO", ResPeiyangBtn);
			// When isgoldpeiyang is set, the hero id and count go to heroData and a separate panel
			// takes over, so the guard stays set; otherwise the yuanbao request is sent and the
			// guard cleared.
			if (ALDAREX.GameDataMgr.heroData.isgoldpeiyang)
			{
				_is_peiyang_end = true;
				ALDAREX.GameDataMgr.heroData.goldheroID = _curHero.id;
				ALDAREX.GameDataMgr.heroData.goldtimes = _peiyang_times;
				ALDAREX.FaceCenter.OpenHeroGoldPeiyangFace();
				// 打开金币培养面板
			}
			else
			{
				_is_peiyang_end = false;
				MsgHero.Instance.ReqHeroPeiyangYuanbao(_curHero.id, _peiyang_times);
			}
		}
	}
	#region
	void LeavePanel()
	{
		// Marks the close as confirmed so CanClosePanle lets the close through.
		_isSureQity = true;
		ALDAREX.FaceCenter.CloseHeroInfoFace();
	}
	void OnClickCloseBtn(GameObject go)
	{
		ALDAREX.FaceCenter.CloseHeroInfoFace();
	}

	void OnClickChangeTogBtn(GameObject go)
	{
		// Toggles visibility of each unlocked tab under GridTag1_go, flipping between the two
		// pages SetToggleOpenState laid out; every child is expected to be a key of _toggleDic.
		for (int i = 0; i < view.GridTag1_go.transform.childCount; i++)
		{
			GameObject childItem = view.GridTag1_go.transform.GetChild(i).gameObject;
			if (_toggleDic[childItem].IsFunctionActive)
			{
				childItem.SetActive(!childItem.activeSelf);
			}
		}
		view.GridTag1_go.transform.GetComponent<UIGrid>().repositionNow = true;
	}

	void OnClickModel(GameObject go)
	{
		// Clicks count only while the idle Auto animation plays, so a click during an attack is
		// ignored.
		AnimationRunner runner = UIModelDisplayMgr.Instance.GetCurModelAnimation(UIModelDisplayType.heroModel, (int)_curHero.id);
		if (null == runner)
		{
			return;
		}

		if (runner.IsPlay(AnimationRunner.AniType.Auto))
		{
			UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.heroModel, (int)_curHero.id, AnimationRunner.AniType.Attack);
			// A line value of 0 means no voice line is played.
			if (_curHero.config.line != 0)
			{
				SoundMgr.PlaySound(_curHero.config.line);
			}
			ALDAREX.GameDataMgr.heroData.PlayTake001Effect((int)_curHero.id, go, 100);
		}
	}

	void OnClickMoveLeftBtn(GameObject go)
	{
		// Blocked by the screen lock and by any hero or tab request in flight. On the wuhun tab
		// with unsaved soulValue the move waits for a confirm dialog.
		if (IsLockScreen())
		{
			return;
		}
		if (!_isChangeHeroEnd || !_isCurTogReqEnd)
		{
			return;
		}
		if (_indexTogger == HeroInfoPanelToggle.hpt_wuhun && _curHero.soulValue > 0)
		{
			ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(819), DialogType.Cancel_Sure, () =>
			{
				OnMoveLeft();
			});
			return;
		}
		OnMoveLeft();
	}

	void OnClickMoveRightBtn(GameObject go)
	{
		if (IsLockScreen())
		{
			return;
		}
		if (!_isChangeHeroEnd || !_isCurTogReqEnd)
		{
			return;
		}
		if (_indexTogger == HeroInfoPanelToggle.hpt_wuhun && _curHero.soulValue > 0)
		{
			ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(819), DialogType.Cancel_Sure, () =>
			{
				OnMoveRight();
			});
			return;
		}
		OnMoveRight();
	}

	void OnClickToggleBtn(GameObject go)
	{
		if (IsLockScreen())
		{
			return;
		}
		if (!_isCurTogReqEnd)
		{
			return;
		}
		// Clicking the tab already shown does nothing.
		if (_indexTogger == (HeroInfoPanelToggle)_toggleDic[go].ToggleValue)
		{
			return;
		}
		//判断对应的Toggler是否功能开启
		if (_toggleDic[go].ToggleValue == (int)HeroInfoPanelToggle.hpt_wuhun)
		{
			// Locked tabs are refused; these checks pass true, unlike SetToggleOpenState, which
			// passes false.
			if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FUNCTION_OPEN_ID.FOID_WUHUN_LV, true))
			{
				return;
			}
		}
		if (_toggleDic[go].ToggleValue == (int)HeroInfoPanelToggle.hpt_peiyang)
		{
			if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FUNCTION_OPEN_ID.FOID_PEIYANG, true))
			{
				return;
			}
		}
		if (_toggleDic[go].ToggleValue == (int)HeroInfoPanelToggle.hpt_zhanhun)
		{
			if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FUNCTION_OPEN_ID.FOID_LEGION, true))
			{
				return;
			}
		}
		if (_toggleDic[go].ToggleValue == (int)HeroInfoPanelToggle.hpt_wardrum)
		{
			if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FUNCTION_OPEN_ID.FOID_WAR_DRUM, true))
			{
				return;
			}
		}
		if (_toggleDic[go].ToggleValue == (int)HeroInfoPanelToggle.hpt_loyaltysoul)
		{
			if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction((int)FUNCTION_OPEN_ID.FOID_LOYALTY_SOUL, true))
			{
				return;
			}
		}

		// The target is stored first so the confirm dialog's callback commits the right tab.
		_aimIndexToggle = (HeroInfoPanelToggle)_toggleDic[go].ToggleValue;
		if (_indexTogger == HeroInfoPanelToggle.hpt_wuhun && _curHero.soulValue > 0)
		{
			ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(819), DialogType.Cancel_Sure, () =>
			{
				SureChangeToggle();
			});
			return;
		}
		SureChangeToggle();
	}

	void OnClickJinhuaOperateBtn(GameObject go)
	{
		if (IsLockScreen())
		{
			return;
		}
		// Locks the screen and sets the guard; ResJinhuaBtn releases both.
		if (!_isJinhua_end)
		{
			return;
		}
		LockScreen();
		_isJinhua_end = false;
		CEvent.ZEventCenter.AddEventListener("EV_HERO_JINHUA_SHENGJI", ResJinhuaBtn);
		// Snapshots the hero's current stats before the request goes out.
		_curHero.CacheBeforHeroAtt();
		MsgHero.Instance.ReqHeroJinhuaShengji(_curHero.id);
	}

	void OnClickShengxingSkillInfoBtn(GameObject go)
	{
		// Opens skill info only if the next star unlocks a skill.
		int varSkillId = _curHero.GetStarActiveSkill(_curHero.starLevel + 1);
		if (varSkillId != 0)
		{
			ALDAREX.FaceCenter.OpenSkillInfoFace(_curHero.GetSkillInfo((uint)varSkillId));
		}
	}

	void OnClickShengxingOperateBtn(GameObject go)
	{
		if (IsLockScreen())
		{
			return;
		}
		if (!_isShengxing_end)
		{
			return;
		}
		// When awakening is possible the awaken panel takes over: LoadAwakenWindow waits for its
		// result, the hit effect flashes for 0.5 s, and the screen is not locked.
		if (ALDAREX.GameDataMgr.heroData.CanAwakenHero(_curHero.id, false))
		{
			CEvent.ZEventCenter.AddEventListener("EV_HERO_INFO", LoadAwakenWindow);
			ALDAREX.FaceCenter.OpenHeroAwakenFace();
			view.HeroAwakenEffectHit_go.SetActive(true);
			BehaviourUtil.DelayCall(0.5f, () =>
			{
				view.HeroAwakenEffectHit_go.SetActive(false);
			});
		}
		else
		{
			// Star-up path: lock, guard, and two listeners, ResShengxingBtn for the result and
			// LoadShengxingWindow for the follow-up panel.
			LockScreen();
			_isShengxing_end = false;
			CEvent.ZEventCenter.AddEventListener("EV_HERO_JINHUA_SHENGXING", ResShengxingBtn);
			CEvent.ZEventCenter.AddEventListener("EV_HERO_INFO", LoadShengxingWindow);
			MsgHero.Instance.ReqHeroJinhuaShengxing(_curHero.id);
		}
	}

	void OnClickShengxingChicpGotoBtn(GameObject go)
	{
		JSCHeroStarCfg sxCfg = CfgMgr.Instance.GetHeroStarCfg((int)_curHero.id);
		ALDAREX.GameDataMgr.getwayData.id = (uint)sxCfg.piece;
		ALDAREX.GameDataMgr.getwayData.type = EPropGetwayType.PGT_Prop;
		ALDAREX.FaceCenter.OpenPropGetwayFace();
	}
	void OnClickShengxingExchangeChipBtn(GameObject go)
	{
		// Stays -1 when stars are maxed and awakening is not possible. Otherwise it is the
		// shortfall, never below 0: needing 80 with 30 owned passes 50.
		int chipNum = -1;
		if (_curHero.starLevel < ALDAREX.GameDataMgr.heroData.HERO_MAX_STAR)
		{
			JSCHeroStarCfg sxCfg = CfgMgr.Instance.GetHeroStarCfg((int)_curHero.id);
			int varChipNum = (int)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)sxCfg.piece).num;
			int maxChipNum = _curHero.GetStarCostChipNum();
			chipNum = Mathf.Max(maxChipNum - varChipNum, 0);
		}
		else if (ALDAREX.GameDataMgr.heroData.CanAwakenHero(_curHero.id, false))
		{
			int chipCount = (int)ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)_curHero.config.next_ship);
			chipNum = Mathf.Max(_curHero.GetHeroAwakenCfg((int)_curHero.heroAwakeLv + 1).chip_number - chipCount, 0);
		}
		ALDAREX.FaceCenter.OpenExchangeFace(ExchangeUIData.EXCHANG_TYPE.ET_TO_HERO_CHIP,
			CfgMgr.Instance.GetItemCfg(_curHero.HeroStarCfg.piece).exchangeID, chipNum);
	}

	void OnClickUpgradeOneBtn(GameObject go)
	{
		// Each button passes its own count to ReqHeroUpgrade: 1 here and 5 below.
		ReqHeroUpgrade(1);
	}

	void OnClickUpgradeFiveBtn(GameObject go)
	{
		ReqHeroUpgrade(5);
	}

	void OnClickRestSkillOperateBtn(GameObject go)
	{
		// Only with no points left does it go on to IsSkillPointFulfil; with points left a hint is
		// floated instead.
		if (ALDAREX.GameDataMgr.playerData.SkillPoint > 0)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.HINT_TIP_COMMON, 0, JSUtil.FormatUIString(839));
			return;
		}

		ALDAREX.GameDataMgr.playerData.IsSkillPointFulfil(99999);
	}

	/// <summary>
	/// Runs only when ButtonClickState reports confirm, or when ResWuhunShengjiBtn calls it in auto
	/// mode.
	/// </summary>
	void OnClickWuhunOperateBtn(GameObject go, bool confirmUpgrade)
	{
		if (!confirmUpgrade)
		{
			return;
		}
		if (!_is_wuhun_shengji_end)
		{
			return;
		}
		// The item check uses the config of the current soul level; a shortfall also stops auto
		// mode and opens the get-item panel.
		JSCWuhunCfg wuhunCfg = CfgMgr.Instance.GetWuhunCfg((int)_heroList[_curIndex].soulLevel);
		if (ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)wuhunCfg.item_id).num < wuhunCfg.item_use)
		{
			isWuhunAuto = false;
			ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, (uint)wuhunCfg.item_id);
			ALDAREX.FaceCenter.OpenPropGetwayFace();
			return;
		}
		_is_wuhun_shengji_end = false;
		CEvent.ZEventCenter.AddEventListener("EV_HERO_INFO", LoadWuhunshengjiWindow);
		CEvent.ZEventCenter.AddEventListener("EV_HERO_WUHUN_SHENGJI", ResWuhunShengjiBtn);
		MsgHero.Instance.ReqHeroWuhunShengji(_curHero.id);
	}

	void OnClickWuhunAutoBtn(GameObject go)
	{
		if (!_is_wuhun_shengji_end)
		{
			return;
		}
		if (_isLockScreen)
		{
			return;
		}
		JSCWuhunCfg nowCfg = CfgMgr.Instance.GetWuhunCfg((int)_curHero.soulLevel);
		// Cost shown is (wuhun_maximum - soulValue) / 10 cut to int: maximum 100 and soulValue 35
		// give 6.
		int oneKeyCost = (int)((nowCfg.wuhun_maximum - _curHero.soulValue) / 10);
		ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(43090, oneKeyCost), DialogType.Cancel_Sure,
			() => { WuhunShengjiOneKey(); });
	}

	void WuhunShengjiOneKey()
	{
		JSCWuhunCfg wuhunCfg = CfgMgr.Instance.GetWuhunCfg((int)_heroList[_curIndex].soulLevel);
		JSCWuhunCfg nowCfg = CfgMgr.Instance.GetWuhunCfg((int)_curHero.soulLevel);
		uint ownedCount = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)wuhunCfg.item_id).num;
		// Repeats the dialog's cost calculation and stops before sending if items are short.
		int neededCount = (int)((nowCfg.wuhun_maximum - _curHero.soulValue) / 10);
		if (ownedCount < neededCount)
		{
			isWuhunAuto = false;
			ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, (uint)wuhunCfg.item_id);
			ALDAREX.FaceCenter.OpenPropGetwayFace();
			return;
		}
		_is_wuhun_shengji_end = false;
		// Auto mode is turned on before the request; ResWuhunShengjiBtn keeps sending while it
		// stays on.
		isWuhunAuto = true;
		CEvent.ZEventCenter.AddEventListener("EV_HERO_INFO", LoadWuhunshengjiWindow);
		CEvent.ZEventCenter.AddEventListener("EV_HERO_WUHUN_SHENGJI", ResWuhunShengjiBtn);
		MsgHero.Instance.ReqHeroWuhunShengjiOneKey(_curHero.id);
	}

	void OnClickPeiyangOneOperateBtn(GameObject go)
	{
		ReqPeiyang(1);
	}

	void OnClickPeiyangTenOperateBtn(GameObject go)
	{
		ReqPeiyang(10);
	}

	void OnClickPeiyangHundredOperateBtn(GameObject go)
	{
		ReqPeiyang(100);
	}

	void OnClickPeiyangLargeOperateBtn(GameObject go)
	{
		// Repeats the count of the last peiyang request.
		ReqPeiyang(_peiyang_times);
	}

	void OnClickGudingOperateBtn(GameObject go)
	{
		if (!_is_save_end)
		{
			return;
		}
		// For each attribute below its cap, the green strip plays for a gain and the red strip for
		// a loss.
		if (!IsPeiyangValueMan(0))
		{
			if (_curHero.py_add_attack >= 0)
			{
				view.ui_peiyang_guangchangtiao_attack_ps.Play();
			}
			else
			{
				view.ui_peiyang_guangchangtiao_hong_attack_ps.Play();
			}
		}
		if (!IsPeiyangValueMan(1))
		{
			if (_curHero.py_add_hp >= 0)
			{
				view.ui_peiyang_guangchangtiao_hp_ps.Play();
			}
			else
			{
				view.ui_peiyang_guangchangtiao_hong_hp_ps.Play();
			}
		}
		if (!IsPeiyangValueMan(2))
		{
			if (_curHero.py_add_phy_def >= 0)
			{
				view.ui_peiyang_guangchangtiao_wf_ps.Play();
			}
			else
			{
				view.ui_peiyang_guangchangtiao_hong_wf_ps.Play();
			}
		}
		if (!IsPeiyangValueMan(3))
		{
			if (_curHero.py_add_mag_def >= 0)
			{
				view.ui_peiyang_guangchangtiao_mf_ps.Play();
			}
			else
			{
				view.ui_peiyang_guangchangtiao_hong_mf_ps.Play();
			}
		}
		SoundMgr.PlaySound((int)SoundType.SOUND_PEIYANG_SAVE);
		CEvent.ZEventCenter.AddEventListener("EV_HERO_PEIYANG_SAVE", ResPeiyangSave);

		// The indices of the chosen attributes in GetTrainAttList are sent with the save request.
		List<HeroTrainAttUnit> allAtt = _curHero.GetTrainAttList();
		List<uint> seleteAtt = new List<uint>();
		for (int i = 0; i < allAtt.Count; i++)
		{
			if (allAtt[i].isSelete)
			{
				seleteAtt.Add((uint)i);
			}
		}
		MsgHero.Instance.ReqHeroPeiyangSave(_curHero.id, seleteAtt.ToArray());
		// The guard is cleared after the request is sent; ResPeiyangSave sets it again.
		_is_save_end = false;
	}

	void HeroAwakenInfoBtn(GameObject go)
	{
		List<RuneAddAttribute> listAttr = _curHero.GetHeroAllAwakenAtt();
		ALDAREX.FaceCenter.OpenShuXingJiaCheng(listAttr, 0, JSUtil.FormatUIString(40911));
	}

	void DrumLevelUpBtn(GameObject go)
	{
		// If the move is allowed, isDrumLevel from the last refresh picks a level-up or a star-up.
		// If not, the message says full level when drumLevel equals HeroDrumFullLevel, and shows a
		// generic hint otherwise.
		if (ALDAREX.GameDataMgr.drumSystemData.IsAllowHeroDrumLevelUp(_curHero.IntelligenceTip, (int)_curHero.drumLevel, (int)_curHero.drumStar))
		{
			if (isDrumLevel)
			{
				MsgDrumSystem.Instance.ReqHeroDrumLevelUp(_curHero.id);
			}
			else
			{
				MsgDrumSystem.Instance.ReqHeroDrumStarUp(_curHero.id);
			}
		}
		else
		{
			if (_curHero.drumLevel == ALDAREX.GameDataMgr.drumSystemData.HeroDrumFullLevel)
			{
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.HINT_TIP_COMMON, 0, JSUtil.FormatUIString(2070));
			}
			else
			{
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.HINT_TIP_COMMON, 0, JSUtil.FormatUIString(400118));
			}
		}
	}

	void LoyaltyOneKeyWearBtn(GameObject go)
	{
		// Sends only if loyaltySoulData allows a one-key wear for this hero.
		if (ALDAREX.GameDataMgr.loyaltySoulData.IsAllowOneKeyWearLoyaltySoul(_curHero.id))
		{
			MsgLoyaltySoul.Instance.ReqPutLoyaltySoul(ALDAREX.GameDataMgr.loyaltySoulData.GetOnKeyWearLoyaltySoulList(_curHero.id).ToArray(), _curHero.id);
		}
	}
	void LoyaltyOneKeyLevelUpBtn(GameObject go)
	{
		if (ALDAREX.GameDataMgr.loyaltySoulData.IsAllowRewardLoyaltySoul(_curHero.id, true, true))
		{
			// OneKeyGift fills curSelectGiftList for the hero's country; the list is sent, then
			// the selection is cleared.
			ALDAREX.GameDataMgr.loyaltySoulData.OneKeyGift((int)_curHero.Country);
			List<PropUnit> giftList = ALDAREX.GameDataMgr.loyaltySoulData.curSelectGiftList;
			MsgLoyaltySoul.Instance.ReqLoyaltySoulReward(_curHero.id, giftList.ToArray(), true);
			ALDAREX.GameDataMgr.loyaltySoulData.ClearGiftSelect();
		}
	}
	void LoyaltyLevelUpBtn(GameObject go)
	{
		// At the top loyalty level only a hint is shown; otherwise the gift selection panel opens.
		if (_curHero.loyaltyLevel == ALDAREX.GameDataMgr.loyaltySoulData.loyaltyLevelMax)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.HINT_TIP_COMMON, 0, JSUtil.FormatUIString(400298));
			return;
		}
		ALDAREX.FaceCenter.OpenLoyaltySoulRewardSelectFace();
	}
	void LoyaltyWearPositionOneBtn(GameObject go)
	{
		// Slot n works only when at least n slots are open. An empty slot opens the selection
		// panel in loyalty mode; a filled one opens the info panel for that soul.
		// curSelectPositionType is 1-based, while wearLoyaltySoul is 0-based.
		int curOpenNum = ALDAREX.GameDataMgr.loyaltySoulData.GetOpenPosition(_curHero.id);
		if (curOpenNum >= 1)
		{
			ALDAREX.GameDataMgr.loyaltySoulData.curSelectPositionType = 1;
			if (string.IsNullOrEmpty(_curHero.wearLoyaltySoul[0]))
			{
				EquipSeleteFaceMdt.FaceType = EquipSeleteFaceMdt.OpenType.loyalty;
				ALDAREX.FaceCenter.OpenEquipSeleteFace();
			}
			else
			{
				ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltySoulID = _curHero.wearLoyaltySoul[0];
				ALDAREX.GameDataMgr.loyaltySoulData.loyaltySoulInfoPanelType = LoyaltySoulInfoFaceMdt.PanelWay.Hero;
				ALDAREX.FaceCenter.OpenLoyaltySoulInfoFace();
			}
		}
	}
	void LoyaltyWearPositionTwoBtn(GameObject go)
	{
		int curOpenNum = ALDAREX.GameDataMgr.loyaltySoulData.GetOpenPosition(_curHero.id);
		if (curOpenNum >= 2)
		{
			ALDAREX.GameDataMgr.loyaltySoulData.curSelectPositionType = 2;
			if (string.IsNullOrEmpty(_curHero.wearLoyaltySoul[1]))
			{
				EquipSeleteFaceMdt.FaceType = EquipSeleteFaceMdt.OpenType.loyalty;
				ALDAREX.FaceCenter.OpenEquipSeleteFace();
			}
			else
			{
				ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltySoulID = _curHero.wearLoyaltySoul[1];
				ALDAREX.GameDataMgr.loyaltySoulData.loyaltySoulInfoPanelType = LoyaltySoulInfoFaceMdt.PanelWay.Hero;
				ALDAREX.FaceCenter.OpenLoyaltySoulInfoFace();
			}

		}
	}
	void LoyaltyWearPositionThreeBtn(GameObject go)
	{
		int curOpenNum = ALDAREX.GameDataMgr.loyaltySoulData.GetOpenPosition(_curHero.id);
		if (curOpenNum >= 3)
		{
			ALDAREX.GameDataMgr.loyaltySoulData.curSelectPositionType = 3;
			if (string.IsNullOrEmpty(_curHero.wearLoyaltySoul[2]))
			{
				EquipSeleteFaceMdt.FaceType = EquipSeleteFaceMdt.OpenType.loyalty;
				ALDAREX.FaceCenter.OpenEquipSeleteFace();
			}
			else
			{
				ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltySoulID = _curHero.wearLoyaltySoul[2];
				ALDAREX.GameDataMgr.loyaltySoulData.loyaltySoulInfoPanelType = LoyaltySoulInfoFaceMdt.PanelWay.Hero;
				ALDAREX.FaceCenter.OpenLoyaltySoulInfoFace();
			}
		}
	}
	void LoyaltyWearPositionFourBtn(GameObject go)
	{
		int curOpenNum = ALDAREX.GameDataMgr.loyaltySoulData.GetOpenPosition(_curHero.id);
		if (curOpenNum >= 4)
		{
			ALDAREX.GameDataMgr.loyaltySoulData.curSelectPositionType = 4;
			if (string.IsNullOrEmpty(_curHero.wearLoyaltySoul[3]))
			{
				EquipSeleteFaceMdt.FaceType = EquipSeleteFaceMdt.OpenType.loyalty;
				ALDAREX.FaceCenter.OpenEquipSeleteFace();
			}
			else
			{
				ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltySoulID = _curHero.wearLoyaltySoul[3];
				ALDAREX.GameDataMgr.loyaltySoulData.loyaltySoulInfoPanelType = LoyaltySoulInfoFaceMdt.PanelWay.Hero;
				ALDAREX.FaceCenter.OpenLoyaltySoulInfoFace();
			}
		}
	}
	void OnClickLoyaltySoulHelp(GameObject go)
	{
		ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(400324), JSUtil.FormatUIString(400325));
	}
	#endregion
	#region 引导
	public override Transform GetGuideBtnTr(int type, uint itemID, string btnPath)
	{
		// Only the hero-skill guide type is answered; other types get null.
		Transform retTr = null;
		if (type == (int)ForceClickBtnType.HeroSkillInHeroInfoUI)
		{
			for (int index = 0; index < _skill_list.Count; index++)
			{
				// Keeps scanning after a match, so if two rows share a skill id the last one is
				// used.
				if (_skill_list[index].Skill.id == itemID)
				{
					retTr = _skill_list[index].mTransform;
				}
			}
			if (retTr != null && !string.IsNullOrEmpty(btnPath))
			{
				// btnPath picks a child under the skill row; if it does not exist, null is
				// returned after logging.
				retTr = retTr.Find(btnPath);   //查找对应的子层对象
				if (retTr == null)
				{
					EDebug.Log("新手引导--获取英雄技能的动态按钮路径---即param3错误");
				}
			}
		}
		return retTr;
	}
	#endregion

	/// <summary>
	/// Tab ids. Values 0..5 fill the first page of the tab bar and 10..13 the second;
	/// SetToggleOpenState splits the pages with a comparison against hpt_wuhun.
	/// </summary>
	public enum HeroInfoPanelToggle
	{
		/// <summary>
		/// Set in NotifyMgr on close to mean no tab is shown; it has no case in the tab switches.
		/// </summary>
		hpt_none = -1,
		hpt_jinhua = 0,
		hpt_shengxing = 1,
		hpt_shengji = 2,
		hpt_jineng = 3,
		hpt_xiangqing = 4,
		hpt_peiyang = 5,
		hpt_wuhun = 10,
		hpt_zhanhun = 11,
		hpt_wardrum = 12,
		hpt_loyaltysoul = 13,
	}
}
