/*
 * Drives a team lineup screen. It builds one icon per lineup slot, shows the selected hero's 3D
 * model, stats, equipment or hallows slots, pet and god equip, and toggles red-dot badges.
 * _openTheway picks the mode when the screen opens: 0 means the player's own editable lineup with
 * event listeners, and 1 means another player's lineup, read-only. Event handlers only raise dirty
 * flags, and ZUpdate applies them once per frame. OnInit runs first, then OnOpen and OnClose pair
 * on each showing, and OnDestroy releases everything. One-key strengthen drives a chain of
 * one-shot float-text listeners.
 */
using System;
using System.Collections.Generic;
using UI;
using UnityEngine;
using ZMG;

public class TeamFaceMdt : MediatorBase<TeamFaceView>, IZUpdate
{
	/// <summary>
	/// Icons in slot order: index i belongs to GetHeroSlotList()[i]. UpdateHeroList reuses, creates
	/// or trims entries to keep that match.
	/// </summary>
	private List<TeamUIHeroIcon> heroItemList = new List<TeamUIHeroIcon>();

	/// <summary>
	/// Maps each icon GameObject to its icon so click handlers and guide lookups can find it.
	/// CreatHeroTag and UpdateHeroList keep it in step with heroItemList.
	/// </summary>
	private Dictionary<GameObject, TeamUIHeroIcon> heroItemDic = new Dictionary<GameObject, TeamUIHeroIcon>();

	/// <summary>
	/// Set from outside this class. It raises the number of fight slots from 4 to 5 in
	/// SetHeroParent and switches the backgrounds in UpdateHeroList.
	/// </summary>
	public bool isCross5V5;

	/// <summary>
	/// 0 when teamData.playerID is 0 (own lineup), otherwise 1 (another player's lineup). It is set
	/// in OnOpen, and ClearListenerEvent relies on it being unchanged at close.
	/// </summary>
	private int _openTheway;

	/// <summary>
	/// One item per child of Obj_Equipment_go, in child order. The code treats indices 0–3 as the
	/// main group and 4 and 5 as a second group. Loops to Count - 2 cover the main group only.
	/// </summary>
	private List<HeroWearPosItem> _heroWearPos = new List<HeroWearPosItem>();

	/// <summary>
	/// One item per child of hallows_go. The child index is cast to HALLOWS_TYPE, so child order
	/// must follow the enum.
	/// </summary>
	private List<HallowsWearPosItem> hallowsWearPosItemList = new List<HallowsWearPosItem>();

	/// <summary>
	/// The selected hero. It is null after OnClose until UpdatePanel sets it or UpdateHeroInfo
	/// resolves it from heroData.CurSeleteHeroId.
	/// </summary>
	private HeroUnit _curHero;

	private InstanceIconItem petIconItem;

	/// <summary>
	/// Fate labels in child order. UpdateHeroInfo indexes them by the hero's WithEage position, so
	/// there must be at least as many labels as entries.
	/// </summary>
	private List<UILabel> labFateList = new List<UILabel>();

	/// <summary>
	/// Working copy of the player's copper for the strengthen cost simulation. YijianqianghuaCost
	/// spends it down.
	/// </summary>
	private uint cacheCopper;

	/// <summary>
	/// Equipment ids with simulated strengthen levels. YijianqianghuaCost raises these levels while
	/// pricing one-key strengthen.
	/// </summary>
	private List<cacheEquipData> cacheEquipList = new List<cacheEquipData>();

	private int _callEquipNum;

	/// <summary>
	/// Counts the slots put into the last one-key reload request. PushHeroWearEquip resets it.
	/// </summary>
	private int _changeEquipNum;

	/// <summary>
	/// New master level saved by FloatStrengtenTip for the later FloatMaster text.
	/// </summary>
	private int masterLv;

	/// <summary>
	/// The four badge wrappers are created in RegisterNotifyEvent (OnInit) and released in
	/// ClearNotifyEvent (OnDestroy), so they last across open and close.
	/// </summary>
	private NotifyItem Notify_onceStrengthen_ny;

	private NotifyItem Notify_exchangeEquip_ny;

	private NotifyItem Notify_hallows_ny;

	private NotifyItem Notify_Loyalty_ny;

	/// <summary>
	/// Set true on open and false once a strengthen tip has floated. OnHeroButtonClick clears team
	/// tips only in the false state.
	/// </summary>
	private bool isFrist;

	/// <summary>
	/// Five arguments for the master level-up float text. [0] holds the level, and a non-empty [0]
	/// is what makes FloatMaster show anything. [1] holds the new attributes, [2] the previous
	/// level's attributes, [3] the added attributes and [4] a formatted string. It is emptied on
	/// close and after each use.
	/// </summary>
	private string[] floatMasterArr = new string[5];

	/// <summary>
	/// Together with toHeroInfoPanelCacheHeroId, this remembers which hero was shown before the
	/// hero info screen opened. UpdateHeroList uses it to reselect that hero on return.
	/// </summary>
	private bool isBackFromHeroInfoPanel;

	private uint toHeroInfoPanelCacheHeroId;

	/// <summary>
	/// addCrit and costCopper are text pieces for the strengthen tip. ResYijianqianghua sets them
	/// and FloatStrengtenTip empties them after floating.
	/// </summary>
	private string addCrit;

	private string costCopper;

	private GameObject resHerogo;

	/// <summary>
	/// Destroyed in OnClose if set. Its target is cleared when the hero has no pet.
	/// </summary>
	private SpinWithMouse petSpinWithMouse;

	/// <summary>
	/// Seconds since the pet's show animation last played. ZUpdate replays it every 10 s, and a
	/// hero click resets the timer.
	/// </summary>
	private float petPlayAnimationTime;

	/// <summary>
	/// Id of the most recent one-second delayed call that re-enables the action buttons. OnClose
	/// stops it so it cannot fire after close.
	/// </summary>
	private uint delayID;

	public override PanelVO uiData => PanelData.GetPanelVO(PanelID.TeamFace);

	public override int needPanelNum => 5;

	private bool isUpdateTipTypePanel { get; set; }

	private bool isUpdateHeroInfo { get; set; }

	private bool isUpdateHeroAttribute { get; set; }

	public override void OnInit()
	{
		// Must load before CreateHeroTagList below, which instantiates this prefab for each slot.
		resHerogo = Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/TeamUI/TeamUIHeroIcon.prefab");
		petIconItem = new InstanceIconItem(view.Button_wearPet_go, IconType.Icon_pet);
		// Badges are created before any refresh can call SetShowState on them.
		RegisterNotifyEvent();
		RegisterClickEvent();
		// Builds the first set of icons. UpdateHeroList reconciles them with the current slot list
		// on each open.
		CreateHeroTagList();
		toHeroInfoPanelCacheHeroId = 0u;
		isBackFromHeroInfoPanel = false;
		// The child index becomes the slot's EQUIP_TYPE, so reordering children in the prefab
		// changes which type each slot accepts.
		for (int i = 0; i < view.Obj_Equipment_go.transform.childCount; i++)
		{
			HeroWearPosItem heroWearPosItem = new HeroWearPosItem();
			heroWearPosItem.OnAwake(view.Obj_Equipment_go.transform.GetChild(i).gameObject);
			heroWearPosItem.SetSlotEquipType((EQUIP_TYPE)i);
			_heroWearPos.Add(heroWearPosItem);
		}
		for (int j = 0; j < view.hallows_go.transform.childCount; j++)
		{
			HallowsWearPosItem hallowsWearPosItem = new HallowsWearPosItem();
			hallowsWearPosItem.OnAwake(view.hallows_go.transform.GetChild(j).gameObject);
			hallowsWearPosItem.Init((HALLOWS_TYPE)j);
			hallowsWearPosItemList.Add(hallowsWearPosItem);
		}
		for (int k = 0; k < view.YuanFen_go.transform.childCount; k++)
		{
			UILabel fateLabel = view.YuanFen_go.transform.GetChild(k).GetComponent<UILabel>();
			labFateList.Add(fateLabel);
		}
		ALDAREX.GameDataMgr.godEquipData.InitGemType();
	}

	public override void OnOpen()
	{
		// Registers for per-frame ZUpdate calls. OnClose removes the registration, so the dirty
		// flags are only flushed while the screen is open.
		AllUpdate.AddUpdate(this);
		// A non-zero playerID means another player's lineup is being viewed.
		_openTheway = ((ALDAREX.GameDataMgr.teamData.playerID != 0) ? 1 : 0);
		// Cleared while the screen is open and set back to true in OnClose.
		ALDAREX.GameDataMgr.equipData.isNeedSendEquipInfo = false;
		isFrist = true;
		view.Hero3D_fbx.Bind(UIModelDisplayType.team);
		view.Fbx_pet_fbx.Bind(UIModelDisplayType.pet);
		// Stacks the sub-panels above the base panel. The list and info sit at +1, attributes at
		// +2, and the attribute help window at +3 so it draws over the rest.
		view.Panel_heroList_pn.depth = view.panel.depth + 1;
		view.Panel_Info_pn.depth = view.panel.depth + 1;
		view.Panel_att_pn.depth = view.panel.depth + 2;
		view.Panle_AttIntroduceWindow_pn.depth = view.panel.depth + 3;
		// All four quality effects start hidden. UpdateHeroGodEquip turns on at most one.
		view.GodEquipCheng_go.SetActive(value: false);
		view.GodEquipLan_go.SetActive(value: false);
		view.GodEquipZi_go.SetActive(value: false);
		view.GodEquipShancheng_go.SetActive(value: false);
		SetButtonState(isState: true);
		// Adds data listeners only in own-lineup mode. Another player's data is read once and not
		// refreshed.
		RegisterListenerEvent();
		// In another player's view the info block moves down 55 units and the bottom background is
		// hidden.
		view.Obj_heroInfo_go.transform.localPosition = new Vector3(0f, (_openTheway == 0) ? 0 : (-55));
		view.Sprite_Bg_bottom_go.SetActive(_openTheway == 0);
		// Another player's view is forced to the equipment page. Own-lineup mode keeps the page
		// last chosen.
		ALDAREX.GameDataMgr.hallowsData.IsHallowsViewShow = ((_openTheway == 0) ? ALDAREX.GameDataMgr.hallowsData.IsHallowsViewShow : false);
		ALDAREX.GameDataMgr.hallowsData.IsAllowsActiveUnLoadAndChange = false;
		// Slot buttons react to clicks only in own-lineup mode.
		for (int i = 0; i < _heroWearPos.Count; i++)
		{
			_heroWearPos[i].SetBtnFunction(_openTheway == 0);
		}
		for (int j = 0; j < hallowsWearPosItemList.Count; j++)
		{
			hallowsWearPosItemList[j].SetBtnFunction(_openTheway == 0);
		}
		// UpdateHeroList selects a hero, which loads the model and marks the info as dirty.
		// changeView then shows the equipment page or the hallows page.
		UpdateHeroList();
		changeView();
	}

	public void ZUpdate()
	{
		// Timer example: at 60 fps, about 600 frames pass before the pet's show animation plays
		// again.
		petPlayAnimationTime += Time.deltaTime;
		if (petPlayAnimationTime >= 10f)
		{
			petPlayAnimationTime = 0f;
			PlayPetAnimation();
		}
		// Applies any dirty flags set by events since the last frame. Several events within one
		// frame cause only one refresh of each part.
		UpdateHeroInfo();
		UpdateHeroAttribute();
		UpdateTipTypePanel();
	}

	public override void OnClose()
	{
		AllUpdate.RemoveUpdate(this);
		ClearListenerEvent();
		ALDAREX.GameDataMgr.equipData.isNeedSendEquipInfo = true;
		view.Hero3D_fbx.UnBind();
		view.Fbx_pet_fbx.UnBind();
		// Drops queued team float texts and master text so nothing from this visit appears after
		// the screen closes.
		FloatTextMgr.ClearTeamTips();
		for (int i = 0; i < floatMasterArr.Length; i++)
		{
			floatMasterArr[i] = "";
		}
		// Clears the team data, which holds the viewed playerID that OnOpen reads.
		ALDAREX.GameDataMgr.teamData.Clear();
		// A null _curHero makes the first icon click on the next open count as a new selection
		// instead of being ignored as the same hero.
		_curHero = null;
		// UpdatePanel parents the selection frame under a hero icon. Moving it back to the view
		// root keeps it from staying under an icon that UpdateHeroList may remove.
		GameObject_Hierarchy.ChangeParent(view.iconBGPit_go, view.mTransform.gameObject);
		ShowOrHideAttIntroduceWindow(isState: false);
		petIconItem.Clear();
		if (null != petSpinWithMouse)
		{
			UnityEngine.Object.Destroy(petSpinWithMouse);
			petSpinWithMouse = null;
		}
		// Stops a pending button re-enable that would otherwise run after close.
		BehaviourUtil.StopCoroutine(delayID);
	}

	/// <summary>
	/// Releases what OnInit created. The badges and pet icon live across opens, so they are freed
	/// here rather than in OnClose.
	/// </summary>
	public override void OnDestroy()
	{
		resHerogo = null;
		toHeroInfoPanelCacheHeroId = 0u;
		ALDAREX.GameDataMgr.hallowsData.IsHallowsViewShow = false;
		isBackFromHeroInfoPanel = false;
		labFateList.Clear();
		ItemBase.ClearItemBase(_heroWearPos);
		ItemBase.ClearItemBase(hallowsWearPosItemList);
		ItemBase.ClearItemBase(heroItemDic);
		heroItemList.Clear();
		ClearNotifyEvent();
		petIconItem.Clear();
		petIconItem = null;
	}

	private void RegisterNotifyEvent()
	{
		// Wraps the four badge transforms from the view so later code can toggle them with
		// SetShowState.
		Notify_onceStrengthen_ny = new NotifyItem(view.Notify_onceStrengthen_ny.transform);
		Notify_exchangeEquip_ny = new NotifyItem(view.Notify_huanzhuang_ny.transform);
		Notify_hallows_ny = new NotifyItem(view.Notify_hallows_ny.transform);
		Notify_Loyalty_ny = new NotifyItem(view.Notify_LoyaltySoul_ny.transform);
		List<NotifyType> list = new List<NotifyType>();
		list.Add(NotifyType.NT_heroSetTeam);
		// Attaches a notification marker for NT_heroSetTeam to the team select button at a fixed
		// local offset.
		ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_teamSelect_sp.gameObject, 40, list, new Vector3(112f, 32f, 0f));
	}

	/// <summary>
	/// Called once from OnInit. Each assignment replaces any earlier handler on that object.
	/// </summary>
	private void RegisterClickEvent()
	{
		UIEventListener.Get(view.Hero3D_fbx.gameObject).onClick = OnClickHeroModelBtn;
		UIEventListener.Get(view.yuanfenBG_sp.gameObject).onClick = OnClickHeroFateBtn;
		UIEventListener.Get(view.Button_Intensify_sp.gameObject).onClick = OnClickStrengMastBtn;
		UIEventListener.Get(view.Button_Details_sp.gameObject).onClick = OnClickXiangqingBtn;
		UIEventListener.Get(view.Button_close_sp.gameObject).onClick = OnClickAttributeBtn;
		UIEventListener.Get(view.Button_strengthen_sp.gameObject).onClick = OnStrengthenButtonClick;
		UIEventListener.Get(view.Button_teamSelect_sp.gameObject).onClick = OnTeamSelectButtonClick;
		UIEventListener.Get(view.Button_reloading_sp.gameObject).onClick = OnReloadingButtonClick;
		UIEventListener.Get(view.Button_unReloading_sp.gameObject).onClick = OnUnReloadingButtonClick;
		UIEventListener.Get(view.Button_LoyaltySoul_sp.gameObject).onClick = OnLoyaltySoulButtonClick;
		// Uses onPress instead of onClick, so the attribute help window stays visible while the
		// press is held and hides on release.
		UIEventListener.Get(view.Grid_spe_att_go).onPress = OnClickLookAttIntroduceBtn;
		UIEventListener.Get(view.GodEquip_sp.gameObject).onClick = OnClickGodEquip;
		UIEventListener.Get(view.NoGodEquip_sp.gameObject).onClick = OnClickNoGodEquip;
		UIEventListener.Get(view.Button_wearPet_go).onClick = OnClickWearPetBtn;
		UIEventListener.Get(view.Button_Hallows_sp.gameObject).onClick = OnClickHallowsBtn;
		UIEventListener.Get(view.Button_GoBackEquip_sp.gameObject).onClick = onClickGoBackEquip;
		UIEventListener.Get(view.Button_HallowsForgingMaster_sp.gameObject).onClick = onClickHallowsForgingMaster;
	}

	/// <summary>
	/// Must match ClearListenerEvent: both check _openTheway, which keeps one value from OnOpen
	/// until OnClose. EV_HERO_INFO drives both hero info and badges.
	/// </summary>
	private void RegisterListenerEvent()
	{
		if (_openTheway == 0)
		{
			CEvent.ZEventCenter.AddEventListener("EV_HERO_REQ_INFO", UpdatePanel);
			CEvent.ZEventCenter.AddEventListener("EV_HERO_INFO", UpdateHeroInfo);
			CEvent.ZEventCenter.AddEventListener("EV_HERO_ATTRIBUTE", UpdateHeroAttribute);
			CEvent.ZEventCenter.AddEventListener("EV_PLAYER_INFO", UpdateTipTypePanel);
			CEvent.ZEventCenter.AddEventListener("EV_HERO_INFO", UpdateTipTypePanel);
			CEvent.ZEventCenter.AddEventListener("USING_PROP", UpdateTipTypePanel);
			CEvent.ZEventCenter.AddEventListener("UPDATE_EQUIP", UpdateTipTypePanel);
			CEvent.ZEventCenter.AddEventListener("EV_REFRESHINFO_HALLOWS", UpdateTipTypePanel);
			CEvent.ZEventCenter.AddEventListener("EV_GODEQUIP_REFINEINFO", UpdateHeroGodEquip);
		}
	}

	private void ClearNotifyEvent()
	{
		Notify_onceStrengthen_ny.Clear();
		Notify_onceStrengthen_ny = null;
		Notify_exchangeEquip_ny.Clear();
		Notify_exchangeEquip_ny = null;
		Notify_hallows_ny.Clear();
		Notify_hallows_ny = null;
		Notify_Loyalty_ny.Clear();
		Notify_Loyalty_ny = null;
	}

	/// <summary>
	/// Besides the listeners added on open, this removes the one-shot listeners that strengthen,
	/// reload and float chains may have left registered.
	/// </summary>
	private void ClearListenerEvent()
	{
		CEvent.ZEventCenter.RemoveEventListener("EV_TEAMFACE_YIJIANQIANGHUA", FloatFighting);
		CEvent.ZEventCenter.RemoveEventListener("EV_TEAMFACE_FIGHTINGFLOAT", FloatMaster);
		if (_openTheway == 0)
		{
			CEvent.ZEventCenter.RemoveEventListener("EV_HERO_REQ_INFO", UpdatePanel);
			CEvent.ZEventCenter.RemoveEventListener("EV_HERO_INFO", UpdateHeroInfo);
			CEvent.ZEventCenter.RemoveEventListener("EV_HERO_ATTRIBUTE", UpdateHeroAttribute);
			CEvent.ZEventCenter.RemoveEventListener("EV_PLAYER_INFO", UpdateTipTypePanel);
			CEvent.ZEventCenter.RemoveEventListener("EV_HERO_INFO", UpdateTipTypePanel);
			CEvent.ZEventCenter.RemoveEventListener("USING_PROP", UpdateTipTypePanel);
			CEvent.ZEventCenter.RemoveEventListener("UPDATE_EQUIP", UpdateTipTypePanel);
			CEvent.ZEventCenter.RemoveEventListener("EV_REFRESHINFO_HALLOWS", UpdateTipTypePanel);
			CEvent.ZEventCenter.RemoveEventListener("EV_HERO_INFO", PushHeroWearEquip);
			CEvent.ZEventCenter.RemoveEventListener("EV_TEAM_YIJIAN_STRENGTHEN", ResYijianqianghua);
			CEvent.ZEventCenter.RemoveEventListener("EV_HERO_INFO", ALDAREX.GameDataMgr.equipData.PlayAddAttribute);
			CEvent.ZEventCenter.RemoveEventListener("EV_GODEQUIP_REFINEINFO", UpdateHeroGodEquip);
		}
	}

	/// <summary>
	/// Handles EV_HERO_REQ_INFO, whose arg is the HeroUnit. A null arg leaves the screen unchanged.
	/// </summary>
	private void UpdatePanel(CEvent.ZEvent ev)
	{
		_curHero = (HeroUnit)ev.arg;
		if (_curHero == null)
		{
			return;
		}
		// Storing the id lets UpdateHeroInfo and the next UpdateHeroList recover this hero.
		ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = _curHero.id;
		for (int i = 0; i < heroItemList.Count; i++)
		{
			if (_curHero.id == heroItemList[i].ID)
			{
				// Moves the selection frame under the matching icon. Turning it off and on
				// restarts its enable behaviour under the new parent.
				GameObject_Hierarchy.ChangeParent(view.iconBGPit_go, heroItemList[i].mTransform.gameObject);
				view.iconBGPit_go.SetActive(value: false);
				view.iconBGPit_go.SetActive(value: true);
				break;
			}
		}
		// The model loads asynchronously. The three calls below only raise dirty flags, which the
		// next ZUpdate applies.
		CreatModel();
		UpdateHeroInfo(null);
		UpdateHeroAttribute(null);
		UpdateTipTypePanel(null);
	}

	private void UpdateTipTypePanel(CEvent.ZEvent ev)
	{
		isUpdateTipTypePanel = true;
	}

	/// <summary>
	/// Clears the flag before refreshing, so a flag raised during the refresh is handled next
	/// frame. The hallows page and the equipment page refresh different badges.
	/// </summary>
	private void UpdateTipTypePanel()
	{
		if (isUpdateTipTypePanel)
		{
			isUpdateTipTypePanel = false;
			RefreshHeroListRedPoint();
			RefreshHeroDevelopTip();
			if (!ALDAREX.GameDataMgr.hallowsData.IsHallowsViewShow)
			{
				RefreshEquipRedPoint();
				RefreshPetRedPoint();
			}
			else
			{
				RefreshHallowsRedPoint();
			}
		}
	}

	private void UpdateHeroInfo(CEvent.ZEvent ev)
	{
		isUpdateHeroInfo = true;
	}

	/// <summary>
	/// Resolves _curHero from heroData.CurSeleteHeroId when it is null, and stops if no hero is
	/// found.
	/// </summary>
	private void UpdateHeroInfo()
	{
		if (!isUpdateHeroInfo)
		{
			return;
		}
		isUpdateHeroInfo = false;
		if (_curHero == null)
		{
			if (ALDAREX.GameDataMgr.heroData.CurSeleteHeroId > 0)
			{
				_curHero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
			}
			if (_curHero == null)
			{
				return;
			}
		}
		view.zhanli_txt.text = _curHero.power.ToString();
		view.HeroName_txt.text = _curHero.NameQty;
		int childCount = view.Grid_go.transform.childCount;
		// Awakened heroes show red stars counted by heroAwakeLv instead of normal stars counted by
		// starLevel. For example, with 6 star children and heroAwakeLv 2, two red stars show and
		// four are hidden.
		if (_curHero.heroAwakeLv > 0)
		{
			for (int i = 0; i < childCount; i++)
			{
				view.Grid_go.transform.GetChild(i).GetComponent<UISprite>().spriteName = "star(red)";
				view.Grid_go.transform.GetChild(i).gameObject.SetActive(i < _curHero.heroAwakeLv);
			}
		}
		else
		{
			for (int j = 0; j < childCount; j++)
			{
				view.Grid_go.transform.GetChild(j).GetComponent<UISprite>().spriteName = "star";
				view.Grid_go.transform.GetChild(j).gameObject.SetActive(j < _curHero.starLevel);
			}
		}
		view.SpriteElement_sp.spriteName = HeroData.GetHeroElement(_curHero.HeroElement);
		view.Sprite_attackType_sp.spriteName = HeroData.GetHeroType(_curHero.HeroType);
		view.Sprite_county_sp.spriteName = HeroData.GetHeroCountry(_curHero.Country);
		// Each fate is named from its config. It is coloured as active or inactive by
		// SetHeroWithEageState.
		for (int k = 0; k < _curHero.WithEage.Length; k++)
		{
			HeroWithEageUnit heroEageUnit = ALDAREX.GameDataMgr.heroData.GetHeroEageUnit((int)_curHero.WithEage[k]);
			labFateList[k].text = heroEageUnit.cfg.name;
			SetHeroWithEageState(labFateList[k], ALDAREX.GameDataMgr.heroData.IsWithEageActive(_curHero, heroEageUnit));
		}
		if (ALDAREX.GameDataMgr.hallowsData.IsHallowsViewShow)
		{
			UpdateHallowsWearShow();
		}
		else
		{
			// The loop bound is wearEquip.Length, but it indexes wearEquipList and _heroWearPos,
			// so all three need at least that many entries.
			for (int l = 0; l < _curHero.wearEquip.Length; l++)
			{
				Vector3 pos = Vector3.zero;
				// Slots from index 4 on get a small downward offset of 6 units.
				if (l >= 4)
				{
					pos = new Vector3(0f, -6f);
				}
				_heroWearPos[l].UpdateView(_curHero.wearEquipList[l], _curHero, pos, _openTheway);
			}
		}
		// Also runs as the EV_GODEQUIP_REFINEINFO handler. It reads _curHero.godEquipUnit, so it
		// needs a selected hero.
		UpdateHeroGodEquip(null);
	}

	private void UpdateHeroAttribute(CEvent.ZEvent ev)
	{
		isUpdateHeroAttribute = true;
	}

	private void UpdateHeroAttribute()
	{
		if (!isUpdateHeroAttribute)
		{
			return;
		}
		// Only runs when a hero is selected. The flag is still cleared without one, so the next
		// attribute event is needed to try again.
		isUpdateHeroAttribute = false;
		if (_curHero == null)
		{
			return;
		}
		view.ATK_txt.text = _curHero.attack.ToString();
		view.HP_txt.text = _curHero.hp.ToString();
		view.DEF_txt.text = _curHero.phy_def.ToString();
		view.RES_txt.text = _curHero.mag_def.ToString();
		HeroData.SetGrade(view.Sprite_zizhi1_sp, view.Sprite_zizhi2_sp, _curHero.IntelligenceTip);
		// Growth uses star level plus awake level as the combined star count. For example, 5 stars
		// and 2 awake levels are passed as 7.
		int attackGrowth = Formula.ComputStarUpGrowUp(_curHero.starLevel + _curHero.heroAwakeLv, _curHero.Intelligence, _curHero.HeroUpgradeCfg.attack_add);
		int hpGrowth = Formula.ComputStarUpGrowUp(_curHero.starLevel + _curHero.heroAwakeLv, _curHero.Intelligence, _curHero.HeroUpgradeCfg.hp_add);
		int phyDefGrowth = Formula.ComputStarUpGrowUp(_curHero.starLevel + _curHero.heroAwakeLv, _curHero.Intelligence, _curHero.HeroUpgradeCfg.phy_def_add);
		int magDefGrowth = Formula.ComputStarUpGrowUp(_curHero.starLevel + _curHero.heroAwakeLv, _curHero.Intelligence, _curHero.HeroUpgradeCfg.mag_def_add);
		view.ATK_growUp_txt.text = attackGrowth.ToString();
		view.HP_growUp_txt.text = hpGrowth.ToString();
		view.DEF_growUp_txt.text = phyDefGrowth.ToString();
		view.RES_growUp_txt.text = magDefGrowth.ToString();
		view.ATK_de_txt.text = _curHero.attack.ToString();
		view.HP_de_txt.text = _curHero.hp.ToString();
		view.DEF_de_txt.text = _curHero.phy_def.ToString();
		view.RES_de_txt.text = _curHero.mag_def.ToString();
		view.HitRate_txt.text = _curHero.hitrate.ToString();
		view.CRI_txt.text = _curHero.crit.ToString();
		view.Wreck_txt.text = _curHero.destroy.ToString();
		view.Eva_txt.text = _curHero.dodge.ToString();
		view.Toughness_txt.text = _curHero.anticrit.ToString();
		view.Parry_txt.text = _curHero.block.ToString();
		// These fields are stored in hundredths of a percent. A crit_hurt of 1550 shows as
		// "15.5%".
		view.crit_hurt_txt.text = EString.EFormat("{0}%", _curHero.crit_hurt / 100f);
		view.DamagesAdd_txt.text = EString.EFormat("{0}%", _curHero.damage_bonus / 100f);
		view.Damagesreduce_txt.text = EString.EFormat("{0}%", _curHero.damage_reduce / 100f);
		view.DamagesReal_txt.text = EString.EFormat("{0}", _curHero.real_damage);
		view.firm_txt.text = _curHero.firm.ToString();
		view.pure_txt.text = _curHero.pure.ToString();
		view.stubborn_txt.text = _curHero.stubborn.ToString();
	}

	/// <summary>
	/// Switches between the god equip icon and the empty placeholder, and picks the quality effect.
	/// </summary>
	private void UpdateHeroGodEquip(CEvent.ZEvent ev)
	{
		if (_curHero.godEquipUnit != null)
		{
			// Requests refine info only while it is not yet loaded, in own-lineup mode, and when
			// the player's level reaches the unlock level. The reply raises
			// EV_GODEQUIP_REFINEINFO, which comes back here.
			if (!_curHero.godEquipUnit.isRrfineInfoOk && _openTheway == 0 && ALDAREX.GameDataMgr.playerData.Level >= _curHero.godEquipUnit.openGodEquipAwakenLv)
			{
				MsgGodEquip.Instance.ReqRefineInfo(_curHero.godEquipUnit.heroID);
			}
			view.NoGodEquip_sp.gameObject.SetActive(value: false);
			view.GodEquipRedHint_go.SetActive(_openTheway == 0 && _curHero.godEquipUnit.isRedHint());
			view.GodEquip_sp.gameObject.SetActive(value: true);
			view.GodEquip_sp.spriteName = _curHero.godEquipUnit.awakenCurCfg.equip_icon;
			view.GodEquipName_txt.text = _curHero.godEquipUnit.name;
			view.GodEquipCheng_go.SetActive(value: false);
			view.GodEquipLan_go.SetActive(value: false);
			view.GodEquipZi_go.SetActive(value: false);
			view.GodEquipShancheng_go.SetActive(value: false);
			// An effect shows only once the item is awakened. Effect values 0–3 map to the four
			// effect objects, and any other value leaves all four hidden.
			if (_curHero.godEquipUnit.awakenLv > 0)
			{
				int effect = CfgMgr.Instance.GetHeavenWeaponQualityCfg(_curHero.godEquipUnit.cfg.level).effect;
				switch (effect)
				{
				case 0:
					view.GodEquipLan_go.SetActive(value: true);
					break;
				case 1:
					view.GodEquipZi_go.SetActive(value: true);
					break;
				case 2:
					view.GodEquipCheng_go.SetActive(value: true);
					break;
				case 3:
					view.GodEquipShancheng_go.SetActive(value: true);
					break;
				}
			}
			// Below level 50 in own-lineup mode, the icon and its background get a red channel of
			// 0. This is the same tint SetButtonState uses for disabled buttons.
			if (ALDAREX.GameDataMgr.playerData.Level < 50 && _openTheway == 0)
			{
				view.GodEquipBG_sp.color = new Color(0f, 1f, 1f);
				view.GodEquip_sp.color = new Color(0f, 1f, 1f);
			}
			else
			{
				view.GodEquipBG_sp.color = Color.white;
				view.GodEquip_sp.color = Color.white;
			}
		}
		else
		{
			view.GodEquipRedHint_go.SetActive(value: false);
			view.GodEquip_sp.gameObject.SetActive(value: false);
			view.NoGodEquip_sp.gameObject.SetActive(value: true);
		}
	}

	/// <summary>
	/// In own-lineup mode each icon recomputes its red dot. Another player's view hides them all.
	/// </summary>
	private void RefreshHeroListRedPoint()
	{
		Dictionary<GameObject, TeamUIHeroIcon>.Enumerator enumerator = heroItemDic.GetEnumerator();
		while (enumerator.MoveNext())
		{
			if (_openTheway == 0)
			{
				enumerator.Current.Value.RefreshRedPointState();
			}
			else
			{
				enumerator.Current.Value.HidRedPointState();
			}
		}
	}

	/// <summary>
	/// Picks one development hint, checked in a fixed order: star-up first, then evolve, then
	/// level-up. The first match wins. With no match the name stays empty and the sprite is hidden,
	/// and it is also hidden in another player's view.
	/// </summary>
	private void RefreshHeroDevelopTip()
	{
		if (_curHero == null)
		{
			view.Sprite_hero_tip_sp.gameObject.SetActive(value: false);
			return;
		}
		string tipSpriteName = "";
		if (ALDAREX.GameDataMgr.heroData.CanShengxingHero(_curHero.id))
		{
			tipSpriteName = "keshengxing";
		}
		else if (ALDAREX.GameDataMgr.heroData.CanJinhuaHero(_curHero.id))
		{
			tipSpriteName = "kejinhua";
		}
		else if (ALDAREX.GameDataMgr.heroData.CanShengjiHero(_curHero.id))
		{
			tipSpriteName = "keshengji";
		}
		view.Sprite_hero_tip_sp.spriteName = tipSpriteName;
		view.Sprite_hero_tip_sp.gameObject.SetActive(_openTheway == 0 && !string.IsNullOrEmpty(tipSpriteName));
	}

	/// <summary>
	/// With no hero selected, all four badges are switched off.
	/// </summary>
	private void RefreshEquipRedPoint()
	{
		bool exchangeState = false;
		bool strengthenState = false;
		bool hallowsState = false;
		bool loyaltyState = false;
		if (_curHero == null)
		{
			Notify_exchangeEquip_ny.SetShowState(exchangeState);
			Notify_onceStrengthen_ny.SetShowState(strengthenState);
			Notify_hallows_ny.SetShowState(hallowsState);
			Notify_Loyalty_ny.SetShowState(loyaltyState);
			return;
		}
		for (int i = 0; i < _curHero.wearEquip.Length; i++)
		{
			// Each slot refreshes its own red dot first. The loop then folds slot results into the
			// panel-level exchange and strengthen badges.
			_heroWearPos[i].RefreshRedPointState(_openTheway, _curHero.wearEquipList[i]);
			// In own-lineup mode the first four slots report through the slot itself. Slots 4 and
			// up, and every slot in another player's view, fall through to the candidate check
			// below.
			if (_openTheway == 0 && i < 4)
			{
				exchangeState |= _heroWearPos[i].CanExchangeEquip();
				strengthenState |= _heroWearPos[i].CanStrengthenEquip();
				continue;
			}
			string canWearTeauseID = ALDAREX.GameDataMgr.equipData.GetCanWearTeauseID((EQUIP_TYPE)i, _heroWearPos[i].EquipID);
			// A better piece counts as available only when a candidate id exists, differs from the
			// worn id, and isSame reports it as not equivalent.
			bool canExchange = !string.IsNullOrEmpty(canWearTeauseID) && canWearTeauseID != _heroWearPos[i].EquipID && !ALDAREX.GameDataMgr.equipData.isSame(canWearTeauseID, _heroWearPos[i].EquipID);
			exchangeState |= canExchange;
		}
		// Hallows readiness is checked only in own-lineup mode. Otherwise it stays false.
		hallowsState = ((_openTheway == 0) ? ALDAREX.GameDataMgr.hallowsData.IsCanChangeOrForingHallowsOne(_curHero) : hallowsState);
		loyaltyState = ALDAREX.GameDataMgr.heroData.CanLoyaltySoulUpdate(_curHero.id);
		// The hallows badge also needs feature 122 to be open. The loyalty badge below depends on
		// feature 133 and CanLoyaltySoulUpdate.
		Notify_hallows_ny.SetShowState(_openTheway == 0 && ALDAREX.GameDataMgr.functionData.IsOpenFunction(122, isTip: false) && hallowsState);
		Notify_exchangeEquip_ny.SetShowState(exchangeState);
		Notify_onceStrengthen_ny.SetShowState(strengthenState);
		Notify_Loyalty_ny.SetShowState(ALDAREX.GameDataMgr.functionData.IsOpenFunction(133, isTip: false) && loyaltyState);
	}

	private void RefreshPetRedPoint()
	{
		if (_curHero == null)
		{
			view.Obj_petSlot_redPoint_go.SetActive(value: false);
			return;
		}
		view.Obj_petSlot_redPoint_go.SetActive(_openTheway == 0 && ALDAREX.GameDataMgr.petsData.IsRedPoint(_curHero.wearPetId));
		// PetUt is re-evaluated on each access, so it reflects the currently selected hero.
		if (PetUt != null)
		{
			// Skips a new icon request only while an existing icon is still loading.
			if (petIconItem.PetIcon == null || !petIconItem.IsIconLoading)
			{
				petIconItem.SetIconType((uint)PetUt.ItemId, delegate(UI_Icon icon)
				{
					// The icon loads asynchronously, so the callback checks PetUt again. If the
					// hero lost its pet in the meantime, the icon and model are cleared instead of
					// filled.
					if (PetUt == null)
					{
						petIconItem.Clear();
						view.Fbx_pet_fbx.gameObject.SetActive(value: false);
						if (null != petSpinWithMouse)
						{
							petSpinWithMouse.target = null;
						}
					}
					else
					{
						UI_Icon_pet petIcon = (UI_Icon_pet)icon;
						petIcon.AssinUid(PetUt.UiId);
						petIcon.SetActiveLevel(PetUt.Level.ToString());
						petIcon.SetActiveStars((int)PetUt.StarLv);
						// Awake level shows only for an awakened pet in own-lineup mode.
						if (PetUt.awakeLv > 0 && _openTheway == 0)
						{
							petIcon.SetAwakeLevel(PetUt.awakeLv.ToString(), 2);
						}
						else
						{
							petIcon.CloseAwakeLevel();
						}
					}
				});
			}
			view.Fbx_pet_fbx.gameObject.SetActive(value: true);
			// Loads the pet model for the pet's ItemId. LoadPetModelFinish positions it once
			// loaded.
			UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.pet, PetUt.ItemId, LoadPetModelFinish);
			return;
		}
		// No pet: clear the icon, hide the model and unlink the spin control.
		petIconItem.Clear();
		view.Fbx_pet_fbx.gameObject.SetActive(value: false);
		if (null != petSpinWithMouse)
		{
			petSpinWithMouse.target = null;
		}
	}

	/// <summary>
	/// One-shot listener registered by FloatStrengtenTip. It unregisters itself first so a repeated
	/// event does not run it twice.
	/// </summary>
	public void FloatFighting(CEvent.ZEvent ev)
	{
		CEvent.ZEventCenter.RemoveEventListener("EV_TEAMFACE_YIJIANQIANGHUA", FloatFighting);
		// isTeamInfo is set by the details button and cleared by the close button. It decides
		// whether the detail labels or the main labels roll from the cached values to the current
		// ones.
		if (ALDAREX.GameDataMgr.equipData.isTeamInfo)
		{
			SetRollNumber(view.ATKDE_rn, _curHero.beforHeroAtt.attack, (int)_curHero.attack);
			SetRollNumber(view.HPDE_rn, _curHero.beforHeroAtt.hp, (int)_curHero.hp);
			SetRollNumber(view.DEFDE_rn, _curHero.beforHeroAtt.phy_def, (int)_curHero.phy_def);
			SetRollNumber(view.RESDE_rn, _curHero.beforHeroAtt.mag_def, (int)_curHero.mag_def);
		}
		else
		{
			SetRollNumber(view.ATK_rn, _curHero.beforHeroAtt.attack, (int)_curHero.attack);
			SetRollNumber(view.HP_rn, _curHero.beforHeroAtt.hp, (int)_curHero.hp);
			SetRollNumber(view.DEF_rn, _curHero.beforHeroAtt.phy_def, (int)_curHero.phy_def);
			SetRollNumber(view.RES_rn, _curHero.beforHeroAtt.mag_def, (int)_curHero.mag_def);
		}
		// When power changed, this floats the power change and registers FloatMaster as the next
		// step, which runs when EV_TEAMFACE_FIGHTINGFLOAT is raised.
		if (_curHero.beforHeroAtt.power != ALDAREX.GameDataMgr.playerData.Power)
		{
			CEvent.ZEventCenter.AddEventListener("EV_TEAMFACE_FIGHTINGFLOAT", FloatMaster);
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.FIGHT_TIP25, -390, _curHero.beforHeroAtt.power, (int)ALDAREX.GameDataMgr.playerData.Power);
		}
	}

	/// <summary>
	/// Last step of the strengthen float chain. It shows the master level-up only if
	/// FloatStrengtenTip filled floatMasterArr[0], and empties the array either way.
	/// </summary>
	public void FloatMaster(CEvent.ZEvent ev)
	{
		CEvent.ZEventCenter.RemoveEventListener("EV_TEAMFACE_FIGHTINGFLOAT", FloatMaster);
		if (!string.IsNullOrEmpty(floatMasterArr[0]))
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.UPMASTER04, 0, masterLv, floatMasterArr[1], floatMasterArr[2], floatMasterArr[3], floatMasterArr[4], 2091);
		}
		for (int i = 0; i < floatMasterArr.Length; i++)
		{
			floatMasterArr[i] = "";
		}
	}

	private void PushHeroWearEquip(CEvent.ZEvent ev)
	{
		// Waits for an EV_HERO_INFO whose arg1 is true. Events with arg1 missing or false leave
		// the listener in place for the next one.
		if (ev.arg1 != null && ev.arg1 is bool && (bool)ev.arg1)
		{
			_changeEquipNum = 0;
			CEvent.ZEventCenter.RemoveEventListener("EV_HERO_INFO", PushHeroWearEquip);
			ALDAREX.GameDataMgr.equipData.PlayAddAttribute(null);
		}
	}

	/// <summary>
	/// One-shot handler for the one-key strengthen reply. If arg1 is false, the float chain does
	/// not start.
	/// </summary>
	private void ResYijianqianghua(CEvent.ZEvent ev)
	{
		CEvent.ZEventCenter.RemoveEventListener("EV_TEAM_YIJIAN_STRENGTHEN", ResYijianqianghua);
		if (!(bool)ev.arg1)
		{
			return;
		}
		Response10037 response10037 = (Response10037)ev.arg;
		// Builds the added crit and copper cost text from the Response10037 fields.
		// FloatStrengtenTip floats it.
		addCrit = EString.EFormat("{0}  {1}", JSUtil.FormatUIString(40632, response10037.addCrit), JSUtil.FormatUIString(40633, response10037.costCopper));
		costCopper = "";
		FloatStrengtenTip();
	}

	private void OnHeroButtonClick(GameObject go)
	{
		// Locked slots have a negative SlotState and ignore clicks.
		if (heroItemDic[go].SlotState < 0)
		{
			return;
		}
		if (!isFrist)
		{
			FloatTextMgr.ClearTeamTips();
			isFrist = false;
		}
		uint heroId = heroItemDic[go].ID;
		// An empty unlocked slot opens team selection for that slot's page in own-lineup mode. In
		// another player's view it does nothing.
		if (heroId == 0)
		{
			if (_openTheway == 0)
			{
				ALDAREX.FaceCenter.OpenTeamSelectFace(heroItemDic[go].GetSlotPage());
			}
			return;
		}
		// Clicking the hero already shown does nothing, so the model and data are not reloaded.
		if (_curHero != null && _curHero.id == heroId)
		{
			return;
		}
		if (_openTheway == 0)
		{
			// Own lineup: the hero is fetched through heroData, and UpdatePanel runs from the
			// EV_HERO_REQ_INFO listener. Another player's view builds that event itself and calls
			// UpdatePanel directly.
			ALDAREX.GameDataMgr.heroData.GetHeroUnitSer(heroId);
		}
		else
		{
			UpdatePanel(new CEvent.ZEvent("EV_HERO_REQ_INFO", heroItemDic[go].CurHero));
		}
		// Restarts the pet animation timer on each hero switch.
		petPlayAnimationTime = 0f;
	}

	private void OnStrengthenButtonClick(GameObject go)
	{
		bool anyBelowCap = false;
		// The cap is twice the player level. At level 30 the cap is 60, and one equipped
		// main-group item below 60 is enough to continue.
		for (int i = 0; i < _heroWearPos.Count - 2; i++)
		{
			if (!string.IsNullOrEmpty(_heroWearPos[i].EquipID) && _heroWearPos[i].EquipUt != null && _heroWearPos[i].EquipUt.strengthenLv < ALDAREX.GameDataMgr.playerData.Level * 2)
			{
				anyBelowCap = true;
			}
		}
		if (!anyBelowCap)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.FIGHT_TIP1, 0, JSUtil.FormatUIString(332));
			return;
		}
		// The snapshot lets the simulation spend copper and raise levels without touching real
		// data.
		cacheCopper = ALDAREX.GameDataMgr.playerData.Copper;
		cacheEquipList.Clear();
		for (int j = 0; j < _heroWearPos.Count - 2; j++)
		{
			if (_heroWearPos[j].EquipUt != null)
			{
				_heroWearPos[j].isPlayEffect = true;
				cacheEquipList.Add(new cacheEquipData(_heroWearPos[j].EquipUt.equipId, _heroWearPos[j].EquipUt.strengthenLv));
			}
		}
		int totalCost = 0;
		// Runs one pass per possible level up to the cap. Each pass raises every affordable item
		// below the cap by one level, so the cap number of passes covers the largest possible
		// climb.
		for (int k = 0; k < ALDAREX.GameDataMgr.playerData.Level * 2; k++)
		{
			totalCost += YijianqianghuaCost();
		}
		// A total of zero means not even one level is affordable.
		if (totalCost <= 0)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.FIGHT_TIP1, 0, JSUtil.FormatUIString(333));
		}
		else
		{
			// Confirming the dialog runs OnSureYijianStrengthen, which sends the request.
			ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(328, JSUtil.GetGreenTxt(totalCost.ToString())), DialogType.Cancel_Sure, new Action[] { OnSureYijianStrengthen });
		}
	}

	private void OnReloadingButtonClick(GameObject go)
	{
		// A hero taking part in a peak trial battle cannot change gear.
		if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)_curHero.id))
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.FIGHT_TIP1, 0, JSUtil.FormatUIString(400174));
			return;
		}
		if (ALDAREX.GameDataMgr.hallowsData.IsHallowsViewShow)
		{
			OnClickReloadingHallows();
			return;
		}
		_changeEquipNum = 0;
		// The four main slots take the best candidate for this hero. Slots 4 and 5 take a
		// candidate based on their current item.
		string weaponEquipID = ALDAREX.GameDataMgr.equipData.GetCanWearEquipID(EQUIP_TYPE.ET_WEAPON, _curHero);
		string headEquipID = ALDAREX.GameDataMgr.equipData.GetCanWearEquipID(EQUIP_TYPE.ET_HEAD, _curHero);
		string chestEquipID = ALDAREX.GameDataMgr.equipData.GetCanWearEquipID(EQUIP_TYPE.ET_CHEST, _curHero);
		string footEquipID = ALDAREX.GameDataMgr.equipData.GetCanWearEquipID(EQUIP_TYPE.ET_FOOT, _curHero);
		string leftEquipID = ALDAREX.GameDataMgr.equipData.GetCanWearTeauseID(EQUIP_TYPE.ET_LEFT, _heroWearPos[4].EquipID);
		string rightEquipID = ALDAREX.GameDataMgr.equipData.GetCanWearTeauseID(EQUIP_TYPE.ET_RIGHT, _heroWearPos[5].EquipID);
		// Each slot changes only when the candidate is non-empty, differs from the worn id, and
		// isSame reports it as not equivalent.
		bool changeWeapon = !string.IsNullOrEmpty(weaponEquipID) && weaponEquipID != _heroWearPos[0].EquipID && !ALDAREX.GameDataMgr.equipData.isSame(weaponEquipID, _heroWearPos[0].EquipID);
		bool changeHead = !string.IsNullOrEmpty(headEquipID) && headEquipID != _heroWearPos[1].EquipID && !ALDAREX.GameDataMgr.equipData.isSame(headEquipID, _heroWearPos[1].EquipID);
		bool changeChest = !string.IsNullOrEmpty(chestEquipID) && chestEquipID != _heroWearPos[2].EquipID && !ALDAREX.GameDataMgr.equipData.isSame(chestEquipID, _heroWearPos[2].EquipID);
		bool changeFoot = !string.IsNullOrEmpty(footEquipID) && footEquipID != _heroWearPos[3].EquipID && !ALDAREX.GameDataMgr.equipData.isSame(footEquipID, _heroWearPos[3].EquipID);
		bool changeLeft = !string.IsNullOrEmpty(leftEquipID) && leftEquipID != _heroWearPos[4].EquipID && !ALDAREX.GameDataMgr.equipData.isSame(leftEquipID, _heroWearPos[4].EquipID);
		bool changeRight = !string.IsNullOrEmpty(rightEquipID) && rightEquipID != _heroWearPos[5].EquipID && !ALDAREX.GameDataMgr.equipData.isSame(rightEquipID, _heroWearPos[5].EquipID);
		// Ids are collected in the order weapon, head, chest, foot, left, right.
		// equipData.changeEquip ends up holding the last changed id in that order.
		List<string> equipIDs = new List<string>();
		if (changeWeapon)
		{
			_changeEquipNum++;
			ALDAREX.GameDataMgr.equipData.changeEquip = weaponEquipID;
			equipIDs.Add(weaponEquipID);
		}
		if (changeHead)
		{
			_changeEquipNum++;
			ALDAREX.GameDataMgr.equipData.changeEquip = headEquipID;
			equipIDs.Add(headEquipID);
		}
		if (changeChest)
		{
			_changeEquipNum++;
			ALDAREX.GameDataMgr.equipData.changeEquip = chestEquipID;
			equipIDs.Add(chestEquipID);
		}
		if (changeFoot)
		{
			_changeEquipNum++;
			ALDAREX.GameDataMgr.equipData.changeEquip = footEquipID;
			equipIDs.Add(footEquipID);
		}
		if (changeLeft)
		{
			_changeEquipNum++;
			ALDAREX.GameDataMgr.equipData.changeEquip = leftEquipID;
			equipIDs.Add(leftEquipID);
		}
		if (changeRight)
		{
			_changeEquipNum++;
			ALDAREX.GameDataMgr.equipData.changeEquip = rightEquipID;
			equipIDs.Add(rightEquipID);
		}
		if (equipIDs.Count > 0)
		{
			// Disables the action buttons and re-enables them one second later on a timer,
			// whatever the reply.
			SetButtonState(isState: false);
			MsgEquip.Instance.ReqEquipPut(_curHero.id, equipIDs.ToArray());
			delayID = BehaviourUtil.DelayCall(1f, delegate
			{
				SetButtonState(isState: true);
			});
		}
		// Snapshots master level, attributes, suits and fates as the before values for comparison
		// once the new hero info arrives.
		if (changeWeapon || changeHead || changeChest || changeFoot || changeLeft || changeRight)
		{
			CEvent.ZEventCenter.AddEventListener("EV_HERO_INFO", PushHeroWearEquip);
			ALDAREX.GameDataMgr.equipData.CurEquipStrengMasterLv = ALDAREX.GameDataMgr.equipData.getEquipStrengMaster(_curHero.id);
			_curHero.CacheBeforHeroAtt();
			ALDAREX.GameDataMgr.equipData.beforeSuitList = ALDAREX.GameDataMgr.equipData.GetCurSuitInfoList(_curHero.id);
			ALDAREX.GameDataMgr.heroData.beforWithEageList = ALDAREX.GameDataMgr.heroData.GetFateIds(_curHero.id, 2);
		}
		else
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.FIGHT_TIP1, 0, JSUtil.FormatUIString(339));
			ALDAREX.GameDataMgr.equipData.changeEquip = "";
		}
	}

	private void OnUnReloadingButtonClick(GameObject go)
	{
		if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)_curHero.id))
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.FIGHT_TIP1, 0, JSUtil.FormatUIString(400174));
			return;
		}
		// Hallows page: the worn ids are collected only to check that something is worn. The
		// request itself sends just the hero id.
		if (ALDAREX.GameDataMgr.hallowsData.IsHallowsViewShow)
		{
			List<string> hallowsIDs = new List<string>();
			for (int i = 0; i < _curHero.wearHallows.Length; i++)
			{
				if (!string.IsNullOrEmpty(_curHero.wearHallows[i]))
				{
					hallowsIDs.Add(_curHero.wearHallows[i]);
				}
			}
			if (hallowsIDs.Count == 0)
			{
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.FIGHT_TIP1, 0, JSUtil.FormatUIString(400109));
				return;
			}
			SetButtonState(isState: false);
			MsgHallows.Instance.ReqOneKeyUnPutHallows(_curHero.id);
			delayID = BehaviourUtil.DelayCall(1f, delegate
			{
				SetButtonState(isState: true);
			});
			return;
		}
		List<string> equipIDs = new List<string>();
		for (int j = 0; j < _curHero.wearEquip.Length; j++)
		{
			if (!string.IsNullOrEmpty(_curHero.wearEquip[j]))
			{
				equipIDs.Add(_curHero.wearEquip[j]);
			}
		}
		// Equipment page: the before values are snapshotted before sending the worn ids for
		// removal.
		if (equipIDs.Count > 0)
		{
			CEvent.ZEventCenter.AddEventListener("EV_HERO_INFO", PushHeroWearEquip);
			ALDAREX.GameDataMgr.equipData.CurEquipStrengMasterLv = ALDAREX.GameDataMgr.equipData.getEquipStrengMaster(_curHero.id);
			_curHero.CacheBeforHeroAtt();
			ALDAREX.GameDataMgr.equipData.beforeSuitList = ALDAREX.GameDataMgr.equipData.GetCurSuitInfoList(_curHero.id);
			ALDAREX.GameDataMgr.heroData.beforWithEageList = ALDAREX.GameDataMgr.heroData.GetFateIds(_curHero.id, 2);
			SetButtonState(isState: false);
			MsgEquip.Instance.ReqEquipOneKeyTake(_curHero.id, equipIDs.ToArray());
			delayID = BehaviourUtil.DelayCall(1f, delegate
			{
				SetButtonState(isState: true);
			});
		}
		else
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.FIGHT_TIP1, 0, JSUtil.FormatUIString(400108));
		}
	}

	private void OnLoyaltySoulButtonClick(GameObject go)
	{
		// Opens the hero info screen on its loyalty tab only if feature 133 is open and the hero
		// is not in a peak trial battle.
		if (ALDAREX.GameDataMgr.functionData.IsOpenFunction(133))
		{
			if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)_curHero.id))
			{
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.FIGHT_TIP1, 0, JSUtil.FormatUIString(400174));
				return;
			}
			ALDAREX.GameDataMgr.heroData.CurIndexTogger = HeroInfoFaceMdt.HeroInfoPanelToggle.hpt_loyaltysoul;
			ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = _curHero.id;
			ALDAREX.FaceCenter.OpenHeroInfoFace();
		}
	}

	private void OnTeamSelectButtonClick(GameObject go)
	{
		ALDAREX.FaceCenter.OpenTeamSelectFace();
	}

	private void OnClickHeroModelBtn(GameObject go)
	{
		// Works only in own-lineup mode. It resolves the hero the same way UpdateHeroInfo does.
		if (_openTheway != 0)
		{
			return;
		}
		if (_curHero == null)
		{
			if (ALDAREX.GameDataMgr.heroData.CurSeleteHeroId > 0)
			{
				_curHero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
			}
			if (_curHero == null)
			{
				return;
			}
		}
		// Lets UpdateHeroList reselect this hero when the screen returns from hero info.
		toHeroInfoPanelCacheHeroId = _curHero.id;
		isBackFromHeroInfoPanel = true;
		ALDAREX.GameDataMgr.heroData.CurIndexTogger = HeroInfoFaceMdt.HeroInfoPanelToggle.hpt_jinhua;
		ALDAREX.FaceCenter.OpenHeroInfoFace();
	}

	private void OnClickHeroFateBtn(GameObject go)
	{
		if (_openTheway != 0)
		{
			return;
		}
		// Unlike the model click, this uses _curHero directly without resolving it from the stored
		// id.
		toHeroInfoPanelCacheHeroId = _curHero.id;
		isBackFromHeroInfoPanel = true;
		ALDAREX.GameDataMgr.heroData.CurIndexTogger = HeroInfoFaceMdt.HeroInfoPanelToggle.hpt_xiangqing;
		ALDAREX.FaceCenter.OpenHeroInfoFace();
	}

	private void OnClickStrengMastBtn(GameObject go)
	{
		// Needs either all four main slots filled or both slots 4 and 5 filled.
		if (!CanEnterStrengthMasterPanel())
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.FIGHT_TIP1, 0, JSUtil.FormatUIString(10021));
		}
		else
		{
			ALDAREX.FaceCenter.OpenEquipStrengMasterFace();
		}
	}

	private void OnClickXiangqingBtn(GameObject go)
	{
		// Switches FloatFighting to the detail labels and slides the attribute panel in.
		ALDAREX.GameDataMgr.equipData.isTeamInfo = true;
		view.Obj_att_offset_go.GetComponent<TweenPosition>().PlayForward();
		// After 0.32 s the scroll view is reset and the panel toggled off and on so its contents
		// lay out again.
		BehaviourUtil.DelayCall(0.32f, delegate
		{
			view.Panel_att_pn.transform.GetComponent<UIScrollView>().ResetPosition();
			view.Panel_att_pn.gameObject.SetActive(value: false);
			view.Panel_att_pn.gameObject.SetActive(value: true);
		});
	}

	private void OnClickAttributeBtn(GameObject go)
	{
		ALDAREX.GameDataMgr.equipData.isTeamInfo = false;
		view.Obj_att_offset_go.GetComponent<TweenPosition>().PlayReverse();
	}

	private void OnClickLookAttIntroduceBtn(GameObject go, bool isPress)
	{
		// Places the help window at the pressed object's height plus 0.3 world units, keeping its
		// own x.
		view.Obj_offset_go.transform.position = new Vector3(view.Obj_offset_go.transform.position.x, go.transform.position.y + 0.3f);
		ShowOrHideAttIntroduceWindow(isPress);
	}

	private void OnClickGodEquip(GameObject go)
	{
		// Opens the god equip screen only in own-lineup mode, with feature 108 open and a god
		// equip present.
		if (_openTheway == 0 && ALDAREX.GameDataMgr.functionData.IsOpenFunction(108) && _curHero.godEquipUnit != null)
		{
			ALDAREX.GameDataMgr.godEquipData.curGodEquipID = _curHero.godEquipUnit.id;
			ALDAREX.FaceCenter.OpenGodEquipFace();
		}
	}

	private void OnClickNoGodEquip(GameObject go)
	{
		FloatTextMgr.FloatText(FLOAT_TEXT_ID.FIGHT_TIP1, 0, JSUtil.FormatUIString(40735));
	}

	private void OnClickWearPetBtn(GameObject go)
	{
		if (_openTheway != 0)
		{
			return;
		}
		// No pet worn: opens the pet list, or floats a tip when the player has no pets. With a
		// pet, opens that pet's info.
		if (petIconItem.PetIcon == null)
		{
			List<PetUnit> petList = ALDAREX.GameDataMgr.petsData.GetPetList();
			if (petList.Count <= 0)
			{
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.FIGHT_TIP1, 0, JSUtil.FormatUIString(5315));
			}
			else
			{
				ALDAREX.FaceCenter.OpenPetSeleteWearListFace(petList);
			}
		}
		else
		{
			ALDAREX.FaceCenter.OpenPetUpgrowFace(petIconItem.PetIcon.petUiId, PetUpgrowFaceMdt.PetToggle.infor, 1);
		}
	}

	private void OnClickHallowsBtn(GameObject go)
	{
		// Switches to the hallows page. The badges and slot views refresh on the next ZUpdate.
		if (ALDAREX.GameDataMgr.functionData.IsOpenFunction(122))
		{
			ALDAREX.GameDataMgr.hallowsData.IsHallowsViewShow = true;
			isUpdateTipTypePanel = true;
			UpdateHeroInfo(null);
			changeView();
		}
	}

	/// <summary>
	/// Switches back to the equipment page and marks badges and hero info for refresh.
	/// </summary>
	private void onClickGoBackEquip(GameObject go)
	{
		ALDAREX.GameDataMgr.hallowsData.IsHallowsViewShow = false;
		isUpdateTipTypePanel = true;
		UpdateHeroInfo(null);
		changeView();
		UpdateTipTypePanel(null);
	}

	private void onClickHallowsForgingMaster(GameObject go)
	{
		// Forging master opens only when every hallows slot holds an item. The first empty slot
		// floats a tip instead.
		for (int i = 0; i < _curHero.wearHallowsList.Length; i++)
		{
			if (_curHero.wearHallowsList[i] == null)
			{
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.FIGHT_TIP1, 0, JSUtil.FormatUIString(400096));
				return;
			}
		}
		ALDAREX.FaceCenter.OpenHallowsForgingMasterFace();
	}

	/// <summary>
	/// Instantiates one icon, places it in the right grid, wires its click and registers it in both
	/// collections. The GameObject is new, so the dictionary key cannot repeat.
	/// </summary>
	private TeamUIHeroIcon CreatHeroTag(PlayerData.FightingPos fp)
	{
		GameObject gameObject = GameObject_Instantiate.Instantiate(resHerogo);
		SetHeroParent(gameObject, fp);
		gameObject.name = EString.EFormat("ID_{0}", fp.heroID);
		UIEventListener.Get(gameObject).onClick = OnHeroButtonClick;
		TeamUIHeroIcon teamUIHeroIcon = new TeamUIHeroIcon();
		teamUIHeroIcon.OnAwake(gameObject);
		teamUIHeroIcon.Init((int)fp.location, 1);
		heroItemDic.Add(gameObject, teamUIHeroIcon);
		heroItemList.Add(teamUIHeroIcon);
		return teamUIHeroIcon;
	}

	/// <summary>
	/// Location 0 goes to the bench grid. Locations 1 through the fight slot count go to the fight
	/// grid, and anything higher goes to the rescue grid. For example, location 5 is a rescue slot
	/// normally but a fight slot in 5v5.
	/// </summary>
	private void SetHeroParent(GameObject go, PlayerData.FightingPos fp)
	{
		int fightSlotCount = isCross5V5 ? 5 : 4;
		if (fp.location == 0)
		{
			GameObject_Hierarchy.ChangeParent(go, view.Grid_unFight_grd.gameObject);
		}
		else if (fp.location <= (uint)fightSlotCount)
		{
			GameObject_Hierarchy.ChangeParent(go, view.Grid_fight_grd.gameObject);
		}
		else
		{
			GameObject_Hierarchy.ChangeParent(go, view.Grid_rescue_grd.gameObject);
		}
	}

	private void CreateHeroTagList()
	{
		List<PlayerData.FightingPos> heroSlotList = GetHeroSlotList();
		foreach (PlayerData.FightingPos item in heroSlotList)
		{
			CreatHeroTag(item);
		}
	}

	/// <summary>
	/// Trims surplus icons from the end, creates missing ones and refreshes each icon from its
	/// slot. It then picks and selects one icon.
	/// </summary>
	private void UpdateHeroList()
	{
		List<PlayerData.FightingPos> heroSlotList = GetHeroSlotList();
		for (int iconIndex = heroItemList.Count - 1; iconIndex >= heroSlotList.Count; iconIndex--)
		{
			heroItemDic.Remove(heroItemList[iconIndex].mTransform.gameObject);
			heroItemList[iconIndex].OnDestroy();
			heroItemList.RemoveAt(iconIndex);
		}
		GameObject rememberedIconGo = null;
		GameObject firstIconGo = null;
		uint selectHeroId = 0u;
		// Returning from hero info: if the selection changed there, the hero shown before leaving
		// is restored.
		if (isBackFromHeroInfoPanel)
		{
			isBackFromHeroInfoPanel = false;
			if (toHeroInfoPanelCacheHeroId != ALDAREX.GameDataMgr.heroData.CurSeleteHeroId)
			{
				selectHeroId = toHeroInfoPanelCacheHeroId;
			}
			else
			{
				selectHeroId = ALDAREX.GameDataMgr.heroData.CurSeleteHeroId;
			}
		}
		else
		{
			selectHeroId = ALDAREX.GameDataMgr.heroData.CurSeleteHeroId;
		}
		for (int i = 0; i < heroSlotList.Count; i++)
		{
			PlayerData.FightingPos fp = heroSlotList[i];
			TeamUIHeroIcon teamUIHeroIcon = null;
			if (i >= heroItemList.Count)
			{
				teamUIHeroIcon = CreatHeroTag(heroSlotList[i]);
			}
			else
			{
				teamUIHeroIcon = heroItemList[i];
			}
			SetHeroParent(teamUIHeroIcon.mTransform.gameObject, fp);
			// Slot codes from GetHeroSlotList: a positive value is a hero, 0 is an open empty
			// slot, -1 is locked by level, -2 is locked by gold and -3 is locked by version.
			if (fp.heroID > 0)
			{
				teamUIHeroIcon.UnLockSlot();
				HeroUnit curHero = null;
				// In another player's view GetOtherPlayerData is not null here, because
				// GetHeroSlotList returned slots only when that player exists.
				curHero = ((_openTheway == 0) ? ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)fp.heroID) : GetOtherPlayerData().GetHeroUnit((uint)fp.heroID));
				teamUIHeroIcon.UpdateView(curHero);
			}
			else if (fp.heroID == 0)
			{
				teamUIHeroIcon.ClearIcon();
				teamUIHeroIcon.UnLockSlot();
			}
			else if (fp.heroID == -1)
			{
				teamUIHeroIcon.ClearIcon();
				teamUIHeroIcon.LockSlot_lv();
			}
			else if (fp.heroID == -2)
			{
				teamUIHeroIcon.ClearIcon();
				teamUIHeroIcon.LockSlot_gold();
			}
			else if (fp.heroID == -3)
			{
				teamUIHeroIcon.ClearIcon();
				teamUIHeroIcon.LockSlot_version();
			}
			// Remembers the icon of the hero to reselect, in own-lineup mode only.
			if (_openTheway == 0 && selectHeroId != 0 && selectHeroId == heroSlotList[i].heroID)
			{
				rememberedIconGo = teamUIHeroIcon.mTransform.gameObject;
			}
			if (i == 0)
			{
				firstIconGo = teamUIHeroIcon.mTransform.gameObject;
			}
		}
		view.Grid_fight_grd.repositionNow = true;
		view.Grid_rescue_grd.repositionNow = true;
		// Up to 12 slots fit without the bench background. For example, 15 slots give 3 extra rows
		// and a height of 3 × cellHeight + 20 at width 214.
		int extraRows = heroSlotList.Count - 12;
		if (extraRows <= 0)
		{
			view.Sprite_unFight_ditu_sp.gameObject.SetActive(value: false);
		}
		else
		{
			view.Sprite_unFight_ditu_sp.gameObject.SetActive(value: true);
			view.Grid_unFight_grd.repositionNow = true;
			float benchHeight = extraRows * view.Grid_unFight_grd.cellHeight + 20f;
			view.Sprite_unFight_ditu_sp.SetDimensions(214, (int)benchHeight);
		}
		if (null == rememberedIconGo || rememberedIconGo == firstIconGo)
		{
			view.Panel_heroList_pn.GetComponent<UIScrollView>().ResetPosition();
		}
		// Selects an icon when any exists: the remembered hero if one was found, else the first slot.
		// OnHeroButtonClick returns early for locked slots, whose SlotState is below 0.
		if (null != firstIconGo)
		{
			OnHeroButtonClick((null == rememberedIconGo) ? firstIconGo : rememberedIconGo);
		}
		// 5v5 uses one taller fight background and hides the rescue background.
		if (isCross5V5)
		{
			view.Sprite_fight_ditu_sp.height = 1000;
			view.Sprite_rescue_ditu_sp.gameObject.SetActive(value: false);
		}
		else
		{
			view.Sprite_fight_ditu_sp.height = 792;
			view.Sprite_rescue_ditu_sp.gameObject.SetActive(value: true);
		}
	}

	/// <summary>
	/// Shows or hides the help window and plays its tweens forward or in reverse.
	/// </summary>
	private void ShowOrHideAttIntroduceWindow(bool isState)
	{
		view.Panle_AttIntroduceWindow_pn.gameObject.SetActive(isState);
		UITweener[] components = view.Obj_offset_go.GetComponents<UITweener>();
		for (int i = 0; i < components.Length; i++)
		{
			if (isState)
			{
				components[i].PlayForward();
			}
			else
			{
				components[i].PlayReverse();
			}
		}
	}

	private void CreatModel()
	{
		// The model loads asynchronously. LoadModelFinish applies shader, transform, animation and
		// spin when loading completes.
		UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.team, (int)_curHero.id, LoadModelFinish);
	}

	private void LoadModelFinish()
	{
		// Reads _curHero when the callback runs, so it uses the hero selected at that moment.
		if (_curHero != null)
		{
			UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.team, (int)_curHero.id);
			UIModelDisplayMgr.Instance.SetTransform(_curHero.OffsetPos, _curHero.OffsetRot, UIModelDisplayType.team, (int)_curHero.id, 1f);
			UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.team, (int)_curHero.id, AnimationRunner.AniType.show);
			UIModelDisplayMgr.Instance.RelationSpin(view.Hero3D_fbx.transform.GetComponent<SpinWithMouse>(), UIModelDisplayType.team, (int)_curHero.id);
			ALDAREX.GameDataMgr.heroData.PlayTake001Effect((int)_curHero.id, view.Hero3D_fbx.gameObject, 9);
			// Plays the hero's voice line when the config has a non-zero line.
			if (_curHero.config.line != 0)
			{
				SoundMgr.PlaySound(_curHero.config.line);
			}
		}
	}

	private void LoadPetModelFinish()
	{
		if (PetUt != null)
		{
			UIModelDisplayMgr.Instance.SetTransform(PetUt.OffsetPosTeam, PetUt.OffsetRatTeam, UIModelDisplayType.pet, PetUt.ItemId, PetUt.cfg.scale_team);
		}
	}

	private void PlayPetAnimation()
	{
		if (PetUt != null)
		{
			UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.pet, PetUt.ItemId, AnimationRunner.AniType.show);
		}
	}

	/// <summary>
	/// One pass over the cached items. Each item below the cap whose next level costs no more than
	/// the remaining copper is bought. Example: copper 100 and two items at 30 each. Pass 1 buys
	/// both (spent 60, left 40). Pass 2 buys the first (spent 30, left 10), and the second is
	/// skipped.
	/// </summary>
	private int YijianqianghuaCost()
	{
		int spentCopper = 0;
		for (int i = 0; i < cacheEquipList.Count; i++)
		{
			if (cacheEquipList[i].lv < ALDAREX.GameDataMgr.playerData.Level * 2)
			{
				EquipUnit equipUnit = ALDAREX.GameDataMgr.equipData.GetEquipUnit(cacheEquipList[i].uId);
				// The cost depends on the item's simulated level, so later passes price the next
				// level.
				int strengthenCost = equipUnit.GetEquipStrengthenCost(cacheEquipList[i].lv);
				if (strengthenCost <= cacheCopper)
				{
					spentCopper += strengthenCost;
					cacheCopper -= (uint)strengthenCost;
					cacheEquipList[i].lv++;
				}
			}
		}
		return spentCopper;
	}

	private void OnSureYijianStrengthen()
	{
		// The reply listener is added before the request goes out.
		_callEquipNum = 0;
		CEvent.ZEventCenter.AddEventListener("EV_TEAM_YIJIAN_STRENGTHEN", ResYijianqianghua);
		// Records each filled main-group slot's attributes so the slot can show the change after
		// strengthening.
		for (int i = 0; i < _heroWearPos.Count - 2; i++)
		{
			if (!string.IsNullOrEmpty(_heroWearPos[i].EquipID))
			{
				_heroWearPos[i].RecordTopAttribute();
			}
		}
		// Saves the master level, attributes, suits and fates from before the strengthen.
		// FloatStrengtenTip and FloatFighting compare against them.
		ALDAREX.GameDataMgr.equipData.CurEquipStrengMasterLv = ALDAREX.GameDataMgr.equipData.getEquipStrengMaster(_curHero.id);
		_curHero.CacheBeforHeroAtt();
		ALDAREX.GameDataMgr.equipData.beforeSuitList = ALDAREX.GameDataMgr.equipData.GetCurSuitInfoList(_curHero.id);
		ALDAREX.GameDataMgr.heroData.beforWithEageList = ALDAREX.GameDataMgr.heroData.GetFateIds(_curHero.id, 2);
		MsgHero.Instance.ReqYijianStrengthen(_curHero.id);
		SoundMgr.PlaySound(229);
	}

	/// <summary>
	/// Plays the slot effects, works out any master level change and floats the strengthen summary.
	/// It then registers FloatFighting for the next step of the chain.
	/// </summary>
	private void FloatStrengtenTip()
	{
		isFrist = false;
		for (int i = 0; i < _heroWearPos.Count - 2; i++)
		{
			_heroWearPos[i].playEffect();
		}
		for (int j = 0; j < floatMasterArr.Length; j++)
		{
			floatMasterArr[j] = "";
		}
		bool hasEmptySlot = false;
		for (int k = 0; k < _heroWearPos.Count - 2; k++)
		{
			hasEmptySlot |= string.IsNullOrEmpty(_heroWearPos[k].EquipID);
		}
		string masterAttText = "";
		string masterLvText = "";
		// Master info applies only when every main-group slot is filled.
		if (!hasEmptySlot)
		{
			ALDAREX.GameDataMgr.equipData.TeamSetEquipMaster();
			// A master level above the one saved before the request means a level-up.
			// floatMasterArr is filled so FloatMaster can announce it later.
			if (ALDAREX.GameDataMgr.equipData.CurEquipStrengMasterLv < ALDAREX.GameDataMgr.equipData.getEquipStrengMaster(_curHero.id))
			{
				uint masterLevel = ALDAREX.GameDataMgr.equipData.getEquipStrengMaster(_curHero.id);
				masterLv = (int)masterLevel;
				masterLvText = (floatMasterArr[0] = masterLevel.ToString());
				floatMasterArr[4] = JSUtil.FormatUIString(2040, masterLevel * 10);
				// Master lookups add 1000 to the level. For level 3, the current entry is 1003 and
				// the previous one is 1002.
				floatMasterArr[1] = ALDAREX.GameDataMgr.equipData.getMasterAttStringOnColor(masterLevel + 1000);
				masterAttText = ALDAREX.GameDataMgr.equipData.getMasterAttStringInFloat(masterLevel + 1000);
				floatMasterArr[3] = ALDAREX.GameDataMgr.equipData.GetMasterAddAttString(masterLevel + 1000);
				// masterLevel is above the cached master level, so it is at least 1. For level 1 there is no
				// previous level, so floatMasterArr[2] is empty.
				if (masterLevel - 1 > 0)
				{
					floatMasterArr[2] = ALDAREX.GameDataMgr.equipData.getMasterAttStringOnColor(masterLevel - 1 + 1000);
				}
				else
				{
					floatMasterArr[2] = "";
				}
			}
			else
			{
				// No level-up: the current master level and its attributes go into the summary
				// when the level is not 0.
				uint masterLevel = ALDAREX.GameDataMgr.equipData.getEquipStrengMaster(_curHero.id);
				if (masterLevel != 0)
				{
					masterLvText = masterLevel.ToString();
					masterAttText = ALDAREX.GameDataMgr.equipData.getMasterAttStringInFloat(masterLevel + 1000);
				}
			}
		}
		string addAttributeText = ALDAREX.GameDataMgr.equipData.GetAddAttributeArr();
		CEvent.ZEventCenter.AddEventListener("EV_TEAMFACE_YIJIANQIANGHUA", FloatFighting);
		FloatTextMgr.FloatText(FLOAT_TEXT_ID.FIGHT_TIP5, 0, masterLvText, masterAttText, addAttributeText, addCrit, costCopper);
		addCrit = "";
		costCopper = "";
	}

	/// <summary>
	/// Does nothing when the values match. Otherwise the number rolls over one second and the label
	/// is set to the final value after that second.
	/// </summary>
	private void SetRollNumber(RollNumber rn, int beforNum, int curNum)
	{
		if (beforNum != curNum)
		{
			rn.MoveTo(1f, beforNum, curNum);
			JSUtil.DelaySetRollNum(1f, rn, rn.GetComponent<UILabel>(), curNum.ToString());
		}
	}

	/// <summary>
	/// Active fates show in bright yellow, inactive ones in a muted brown.
	/// </summary>
	private void SetHeroWithEageState(UILabel label, bool state)
	{
		if (state)
		{
			label.color = new Color(1f, 0.8784314f, 0f);
		}
		else
		{
			label.color = new Color(0.69411767f, 0.58431375f, 0.46666667f);
		}
	}

	/// <summary>
	/// True when all four main slots hold items or both slots 4 and 5 do. wearEquip needs at least
	/// six entries.
	/// </summary>
	private bool CanEnterStrengthMasterPanel()
	{
		return (!string.IsNullOrEmpty(_curHero.wearEquip[0]) && !string.IsNullOrEmpty(_curHero.wearEquip[1]) && !string.IsNullOrEmpty(_curHero.wearEquip[2]) && !string.IsNullOrEmpty(_curHero.wearEquip[3])) || (!string.IsNullOrEmpty(_curHero.wearEquip[4]) && !string.IsNullOrEmpty(_curHero.wearEquip[5]));
	}

	private void OnClickReloadingHallows()
	{
		// Asks hallowsData for a better item for each hallows type. An empty string means no
		// change for that type.
		string accessoriesID = ALDAREX.GameDataMgr.hallowsData.OneChangeWearHallows(HALLOWS_TYPE.HT_ACCESSORIES, _curHero);
		string bracersID = ALDAREX.GameDataMgr.hallowsData.OneChangeWearHallows(HALLOWS_TYPE.HT_BRACERS, _curHero);
		string clothID = ALDAREX.GameDataMgr.hallowsData.OneChangeWearHallows(HALLOWS_TYPE.HT_CLOTH, _curHero);
		string shieldID = ALDAREX.GameDataMgr.hallowsData.OneChangeWearHallows(HALLOWS_TYPE.HT_SHIELD, _curHero);
		string shoesID = ALDAREX.GameDataMgr.hallowsData.OneChangeWearHallows(HALLOWS_TYPE.HT_SHOES, _curHero);
		string weaponID = ALDAREX.GameDataMgr.hallowsData.OneChangeWearHallows(HALLOWS_TYPE.HT_WEAPON, _curHero);
		List<string> hallowsIDs = new List<string>();
		if (!string.IsNullOrEmpty(accessoriesID))
		{
			hallowsIDs.Add(accessoriesID);
		}
		if (!string.IsNullOrEmpty(bracersID))
		{
			hallowsIDs.Add(bracersID);
		}
		if (!string.IsNullOrEmpty(clothID))
		{
			hallowsIDs.Add(clothID);
		}
		if (!string.IsNullOrEmpty(shieldID))
		{
			hallowsIDs.Add(shieldID);
		}
		if (!string.IsNullOrEmpty(shoesID))
		{
			hallowsIDs.Add(shoesID);
		}
		if (!string.IsNullOrEmpty(weaponID))
		{
			hallowsIDs.Add(weaponID);
		}
		// Sends all chosen ids in one request. The buttons come back on after one second.
		if (hallowsIDs.Count > 0)
		{
			SetButtonState(isState: false);
			MsgHallows.Instance.ReqPutHallows(hallowsIDs.ToArray(), _curHero.id);
			delayID = BehaviourUtil.DelayCall(1f, delegate
			{
				SetButtonState(isState: true);
			});
		}
		else
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.FIGHT_TIP1, 0, JSUtil.FormatUIString(339));
		}
	}

	/// <summary>
	/// Hallows slot i shows the hero's hallows item i.
	/// </summary>
	private void UpdateHallowsWearShow()
	{
		for (int i = 0; i < hallowsWearPosItemList.Count; i++)
		{
			hallowsWearPosItemList[i].UpdateView(_curHero.wearHallowsList[i]);
		}
	}

	/// <summary>
	/// On the hallows page the exchange badge means some hallows type has a better item available,
	/// checked in own-lineup mode only.
	/// </summary>
	private void RefreshHallowsRedPoint()
	{
		if (_curHero == null)
		{
			Notify_exchangeEquip_ny.SetShowState(state: false);
			return;
		}
		for (int i = 0; i < hallowsWearPosItemList.Count; i++)
		{
			// Each slot updates its own red dot before the panel badge is worked out.
			hallowsWearPosItemList[i].RefreshHallowsRedPointState(_openTheway);
		}
		bool state = false;
		if (_openTheway == 0)
		{
			for (int j = 0; j < hallowsWearPosItemList.Count; j++)
			{
				if (!string.IsNullOrEmpty(ALDAREX.GameDataMgr.hallowsData.OneChangeWearHallows((HALLOWS_TYPE)j, _curHero)))
				{
					state = true;
					break;
				}
			}
		}
		Notify_exchangeEquip_ny.SetShowState(state);
	}

	/// <summary>
	/// Prefers the cached current other player when its roleId matches the viewed playerID.
	/// Otherwise it looks the player up in arena data, and the result can still be null.
	/// </summary>
	private OtherPlayer GetOtherPlayerData()
	{
		OtherPlayer otherPlayer = null;
		if (ALDAREX.GameDataMgr.playerData.currentOtherPlayer != null && ALDAREX.GameDataMgr.playerData.currentOtherPlayer.roleId == ALDAREX.GameDataMgr.teamData.playerID)
		{
			otherPlayer = ALDAREX.GameDataMgr.playerData.currentOtherPlayer;
		}
		if (otherPlayer == null)
		{
			otherPlayer = ALDAREX.GameDataMgr.arenaData.GetOtherPlayer(ALDAREX.GameDataMgr.teamData.playerID);
		}
		return otherPlayer;
	}

	/// <summary>
	/// Own lineup: looks up the pet by the hero's wearPetId. Another player's view uses the pet
	/// stored on the hero. Null when no hero or pet is set.
	/// </summary>
	private PetUnit PetUt
	{
		get
		{
			PetUnit petUnit = null;
			if (_openTheway == 0)
			{
				if (_curHero != null && !string.IsNullOrEmpty(_curHero.wearPetId))
				{
					petUnit = ALDAREX.GameDataMgr.petsData.GetPetUnit(_curHero.wearPetId);
				}
			}
			else if (_curHero != null)
			{
				petUnit = _curHero.wearPet;
			}
			return petUnit;
		}
	}

	/// <summary>
	/// Builds slot entries without changing stored data. Own lineup gives one entry per Fighting
	/// position followed by rescue heroes. Another player's view copies that player's positions, or
	/// returns an empty list if the player is missing.
	/// </summary>
	private List<PlayerData.FightingPos> GetHeroSlotList()
	{
		List<PlayerData.FightingPos> list = new List<PlayerData.FightingPos>();
		switch (_openTheway)
		{
		case 0:
		{
			for (int i = 0; i < ALDAREX.GameDataMgr.playerData.Fighting.Length; i++)
			{
				PlayerData.FightingPos storedPos = ALDAREX.GameDataMgr.playerData.Fighting[i];
				PlayerData.FightingPos slotPos = new PlayerData.FightingPos();
				slotPos.location = storedPos.location;
				int slotState = 0;
				// Lock code from the slot config: not open is -3, player level below the required
				// level is -1, a gold cost is -2, and otherwise 0.
				if (CfgMgr.Instance.GetHeroEmbattleCfg((int)storedPos.location).is_open)
				{
					if (ALDAREX.GameDataMgr.playerData.Level >= CfgMgr.Instance.GetHeroEmbattleCfg((int)storedPos.location).level)
					{
						if (CfgMgr.Instance.GetHeroEmbattleCfg((int)storedPos.location).costGold > 0)
						{
							slotState = -2;
						}
						else
						{
							slotState = 0;
						}
					}
					else
					{
						slotState = -1;
					}
				}
				else
				{
					slotState = -3;
				}
				// A stored hero id of 0 or more is kept. A negative id is replaced by the lock
				// code, so a slot that is open, level-met and free shows as an empty slot.
				slotPos.heroID = ((storedPos.heroID >= 0) ? storedPos.heroID : slotState);
				list.Add(slotPos);
			}
			List<HeroUnit> heroList = ALDAREX.GameDataMgr.heroData.GetHeroList(HERO_COUNTRY.HC_ALL);
			for (int j = 0; j < heroList.Count; j++)
			{
				// Rescue-state heroes get location 0, so SetHeroParent puts them in the bench
				// grid.
				if (heroList[j].state == HERO_STATE.RESCUE)
				{
					PlayerData.FightingPos rescuePos = new PlayerData.FightingPos();
					rescuePos.location = 0u;
					rescuePos.heroID = (int)heroList[j].id;
					list.Add(rescuePos);
				}
			}
			break;
		}
		case 1:
		{
			OtherPlayer otherPlayerData = GetOtherPlayerData();
			if (otherPlayerData != null && otherPlayerData.fightingArr != null)
			{
				for (int k = 0; k < otherPlayerData.fightingArr.Length; k++)
				{
					PlayerData.FightingPos otherSlotPos = new PlayerData.FightingPos();
					otherSlotPos.location = otherPlayerData.fightingArr[k].location;
					// Another player's negative slot ids all show as -3.
					if (otherPlayerData.fightingArr[k].heroID < 0)
					{
						otherSlotPos.heroID = -3;
					}
					else
					{
						otherSlotPos.heroID = otherPlayerData.fightingArr[k].heroID;
					}
					list.Add(otherSlotPos);
				}
			}
			break;
		}
		}
		return list;
	}

	public override Transform GetGuideBtnTr(int type, uint itemID, string btnPath)
	{
		Transform result = null;
		// Type 16 returns the transform of the icon whose hero ID equals itemID, or null if none
		// matches. Any other type logs an error and returns null.
		if (type == 16)
		{
			Dictionary<GameObject, TeamUIHeroIcon>.Enumerator enumerator = heroItemDic.GetEnumerator();
			while (enumerator.MoveNext())
			{
				if (enumerator.Current.Value.ID == itemID)
				{
					result = enumerator.Current.Key.transform;
					break;
				}
			}
		}
		else
		{
			EDebug.Log("新手引导--获取阵容界面的动态按钮类型错误或者界面ID---即param2或param1错误", false);
		}
		return result;
	}

	/// <summary>
	/// Switches the visible controls between the equipment page and the hallows page, and sets
	/// IsAllowsActiveUnLoadAndChange to match.
	/// </summary>
	private void changeView()
	{
		if (ALDAREX.GameDataMgr.hallowsData.IsHallowsViewShow)
		{
			// The pet model is hidden here but not shown again below. RefreshPetRedPoint shows it
			// again on the equipment page when a pet exists.
			view.Fbx_pet_fbx.gameObject.SetActive(value: false);
			view.Obj_Equipment_go.SetActive(value: false);
			view.Button_wearPet_go.SetActive(value: false);
			view.GodEquip_go.SetActive(value: false);
			view.Button_Intensify_sp.gameObject.SetActive(value: false);
			view.Button_Hallows_sp.gameObject.SetActive(value: false);
			view.Button_strengthen_sp.gameObject.SetActive(value: false);
			view.Button_GoBackEquip_sp.gameObject.SetActive(value: true);
			view.Button_HallowsForgingMaster_sp.gameObject.SetActive(value: true);
			view.hallows_go.SetActive(value: true);
			ALDAREX.GameDataMgr.hallowsData.IsAllowsActiveUnLoadAndChange = true;
			return;
		}
		view.Obj_Equipment_go.SetActive(value: true);
		view.Button_wearPet_go.SetActive(value: true);
		view.GodEquip_go.SetActive(value: true);
		view.Button_Intensify_sp.gameObject.SetActive(value: true);
		view.Button_Hallows_sp.gameObject.SetActive(value: true);
		view.Button_strengthen_sp.gameObject.SetActive(value: true);
		view.Button_GoBackEquip_sp.gameObject.SetActive(value: false);
		view.Button_HallowsForgingMaster_sp.gameObject.SetActive(value: false);
		view.hallows_go.SetActive(value: false);
		ALDAREX.GameDataMgr.hallowsData.IsAllowsActiveUnLoadAndChange = false;
	}

	private void SetButtonState(GameObject go, bool isState)
	{
		// A disabled button gets a red channel of 0 and loses its collider, so it cannot be
		// clicked.
		go.GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1f, 1f);
		go.GetComponent<BoxCollider>().enabled = isState;
	}

	/// <summary>
	/// Covers the reload, unload and loyalty buttons, which share the one-second lock after a
	/// request.
	/// </summary>
	private void SetButtonState(bool isState)
	{
		SetButtonState(view.Button_reloading_sp.gameObject, isState);
		SetButtonState(view.Button_unReloading_sp.gameObject, isState);
		SetButtonState(view.Button_LoyaltySoul_sp.gameObject, isState);
	}

	/// <summary>
	/// Holds an equipment id and a level that YijianqianghuaCost raises during the cost simulation.
	/// </summary>
	private class cacheEquipData
	{
		public string uId;

		public uint lv;

		public cacheEquipData(string id, uint lv)
		{
			uId = id;
			this.lv = lv;
		}
	}
}
