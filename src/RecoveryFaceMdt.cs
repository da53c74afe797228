/*
 * Drives a recovery panel. The player picks one of thirteen recovery modes by tab, fills selection
 * slots kept in the shared RecoveryData, and submits them through a preview face. OnInit caches
 * the data object and wires the click handlers. OnOpen restores the tab stored in
 * data.recoveryType and registers one handler per server result event; OnClose removes those
 * handlers and the selections. Each result handler locks input with setButtonBoxState and plays an
 * effect, ending in PlayReward, which unlocks input and shows the rewards queued in
 * data.RewardList. Multi-slot modes chain PalyEffect and PlayEffectEnd through delayed calls,
 * single-item modes wait three seconds, and tapping Box_go skips ahead.
 */
using UnityEngine;
using CEvent;
using ZMG;
/// <summary>
/// Mediator for RecoveryFaceView. All selection state lives in the RecoveryData object from
/// GameDataMgr, not in this class. Tab switches and OnClose clear the selections, but OnClose keeps
/// the chosen mode when the panel is reopened.
/// </summary>
public class RecoveryFaceMdt : UI.MediatorBase<RecoveryFaceView>
{
    /// <summary>
    /// Red-dot wrapper on the auto-select button. It is shown or hidden in RefreshFace from
    /// data.isRecoveryEquipRedHint, the same check that drives Equip_redHint_ny.
    /// </summary>
    private NotifyItem AddAuto_redHint_ny;
    private NotifyItem Equip_redHint_ny;
    /// <summary>
    /// Red-dot wrapper for the loyalty hint, shown from data.IsLoyaltyRedPoint in RefreshFace and
    /// released in OnDestroy.
    /// </summary>
    private NotifyItem loyaltySoulRedPoint;
    /// <summary>
    /// True while the panel accepts input. Each result handler clears it while its animation runs,
    /// and PlayReward or a RECOVERY_WAIT event sets it again. CanClosePanle returns it, so the
    /// panel refuses to close during an animation.
    /// </summary>
    private bool isCanCLick = true;
    /// <summary>
    /// Tab toggle of the active mode, chosen in OnOpen from data.recoveryType and switched on
    /// there.
    /// </summary>
    private UIToggle _curToggle;
    /// <summary>
    /// Handle of the latest BehaviourUtil.DelayCall. Only one handle is kept, so every new
    /// DelayCall overwrites it, and StopCoroutine(delayID) can cancel only the most recently
    /// scheduled step.
    /// </summary>
    private uint delayID;
	/// <summary>
	/// Shared recovery state taken from GameDataMgr in OnInit and set to null in OnDestroy. Every
	/// method called between those two dereferences it.
	/// </summary>
	private RecoveryData data;
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.RecoveryFace);
        }
    }
    public override bool CanClosePanle
    {
        get
        {
            return isCanCLick;
        }
    }
    
    
    public override int needPanelNum
    {
        get
        {
            return 7;
        }
    }
    /// <summary>
    /// Cancels the latest pending delayed step first, so a scheduled PalyEffect, PlayEffectEnd or
    /// PlayReward does not run after closing. The mode falls back to Equip on a normal close but is
    /// kept on a reopen, so OnOpen shows the same tab again.
    /// </summary>
    public override void OnClose()
    {
        BehaviourUtil.StopCoroutine(delayID); 
        if (closeType != UI.IMediator.CloseType.reopen)
        {
            data.recoveryType = RecoveryData.RecoveryType.Equip;
        }
        // Each removal mirrors an AddEventListener in OnOpen with the same event name and method.
        // When a mode is added, both lists need the matching line so that opening and closing stay
        // paired.
        CEvent.ZEventCenter.RemoveEventListener("EV_PLAYER_INFO", new CEvent.EventFunc<ZEvent>(ResPlayInfo));
        CEvent.ZEventCenter.RemoveEventListener("RECOVERY_EQUIP", new CEvent.EventFunc<ZEvent>(EquipReBack));
        CEvent.ZEventCenter.RemoveEventListener("RECOVERY_TREASURE", new CEvent.EventFunc<ZEvent>(TreasureReBack));
        CEvent.ZEventCenter.RemoveEventListener("RECOVERY_HERO", new CEvent.EventFunc<ZEvent>(HeroReBack));
        CEvent.ZEventCenter.RemoveEventListener("RECOVERY_WAIT", new CEvent.EventFunc<ZEvent>(RecoveryWait));
        CEvent.ZEventCenter.RemoveEventListener("EV_PET_RESOLVE", new CEvent.EventFunc<ZEvent>(PetResolveBack));
        CEvent.ZEventCenter.RemoveEventListener("EV_PET_BEREBORN", new CEvent.EventFunc<ZEvent>(PetBeRebornBack));
        CEvent.ZEventCenter.RemoveEventListener("RECOVERY_GOD_EQUIP", new CEvent.EventFunc<ZEvent>(GodEquipReBack));
        CEvent.ZEventCenter.RemoveEventListener("RECOVERY_EQUIP_EQUIP", new CEvent.EventFunc<ZEvent>(EquipRebornReBack));
        CEvent.ZEventCenter.RemoveEventListener("EV_RECOVERY_HALLOWS_BACK", new CEvent.EventFunc<ZEvent>(HallowsReBack));
        CEvent.ZEventCenter.RemoveEventListener("HAREM_REBORNBEAUTY", new CEvent.EventFunc<ZEvent>(BeautyRebornBack));
        CEvent.ZEventCenter.RemoveEventListener("EV_LOYALTYSOUL_RECOVERY", new CEvent.EventFunc<ZEvent>(LoyaltyReBack));
        CEvent.ZEventCenter.RemoveEventListener("EV_LOYALTYSOUL_REBRON", new CEvent.EventFunc<ZEvent>(LoyaltyReBornBack));
        CEvent.ZEventCenter.RemoveEventListener("AMRSCOURT_RECOVERYDE", new CEvent.EventFunc<CEvent.ZEvent>(ArmsBooksDeBack));
        CEvent.ZEventCenter.RemoveEventListener("AMRSCOURT_RECOVERYRE", new CEvent.EventFunc<CEvent.ZEvent>(ArmsBookRebornBack));

        // Resets the per-mode selections: single IDs go to empty or zero, and slot arrays are
        // cleared through the data's own clear methods. The next open then starts with nothing
        // picked.
        data.CurSeleteTreasureID = "";
        data.CurSeleteEquipListClear();
        data.CurSeleteHeroID = 0;
        data.CurSeleteBeRebornPetId = "";
        data.CurSeleteEquipRebornID = "";
        data.CurSelectArmsBookReID = "";
        data.CurSeleteResolveListClear();
        data.CurSeleteGodEquipListClear();
        data.CurSelectHallowsListClear();
        data.CurSelectLoyaltyPropsListClear();
        data.CurSelectArmsBooksListClear();
        
        ALDAREX.GameDataMgr.helpData.Clear();
    }

    public override void OnOpen()
    {
        // Keeps the tab strip panel drawn one depth step above the main view.
        view.ToggleObj_pn.depth = view.depth + 1;
        UIDongHua();
        // Calling the tab handler with a null GameObject reuses the click path, which sets the
        // mode, layout and title and clears any selection. data.recoveryType must be one of the
        // thirteen values handled here, because _curToggle is dereferenced right after the switch.
        switch (data.recoveryType)
        {
            case RecoveryData.RecoveryType.Equip:
                ToggleEquip(null);
                _curToggle = view.Toggle_Equip_tog;
                break;
            case RecoveryData.RecoveryType.Treasure:
                ToggleTreasure(null);
                _curToggle = view.Toggle_Treasure_tog;
                break;
            case RecoveryData.RecoveryType.Hero:
                ToggleHero(null);
                _curToggle = view.Toggle_Hero_tog;
                break;
            case RecoveryData.RecoveryType.Pet_resolve:
                TogglePetResolve(null);
                _curToggle = view.Toggle_petResolve_tog;
                break;
            case RecoveryData.RecoveryType.Pet_beReborn:
                TogglePetBeReborn(null);
                _curToggle = view.Toggle_petBeReborn_tog;
                break;
            case RecoveryData.RecoveryType.GodEquip:
                ToggleGodEquip(null);
                _curToggle = view.Toggle_GodEquip_tog;
                break;
            case RecoveryData.RecoveryType.EquipReborn:
                ToggleEquipReborn(null);
                _curToggle = view.Toggle_EquipReborn_tog;
                break;
            case RecoveryData.RecoveryType.Hallows:
                ToggleHallowsResolve(null);
                _curToggle = view.Toggle_Hallows_tog;
                break;
            case RecoveryData.RecoveryType.Beauty:
                ToggleBeautyReborn(null);
                _curToggle = view.Toggle_Beauty_tog;
                break;
            case RecoveryData.RecoveryType.LoyaltyProps:
                ToggleLoyaltyResolve(null);
                _curToggle = view.Toggle_LoyaltyProps_tog;
                break;
            case RecoveryData.RecoveryType.LoyaltyRebron:
                ToggleLoyaltyReBorn(null);
                _curToggle = view.Toggle_LoyaltyPropsReborn_tog;
                break;
            case RecoveryData.RecoveryType.ArmsBooksRe:
                ToggleArmsBookReBorn(null);
                _curToggle = view.Toggle_ArmsBookRe_tog;
                break;

            case RecoveryData.RecoveryType.ArmsBookDe:
                ToggleArmsBookResolve(null);
                _curToggle = view.Toggle_ArmsBookDe_tog;
                break;
                

        }
        // The toggle is switched on after its handler runs. The buttons are then locked or
        // unlocked according to isCanCLick as it currently stands.
        _curToggle.value = true;
        setButtonBoxState(isCanCLick);
        // Both particle systems are stopped so that an effect left over from an earlier session
        // does not show when the panel opens.
        view.ui_huishou_baowu_ps.Stop();
        view.ui_huishou_xuanwo_dianji_ps.Stop();

        // Server results arrive as these events, and each handler starts the animation for its
        // mode. The handlers are registered only after the tab has been set up.
        CEvent.ZEventCenter.AddEventListener("EV_PLAYER_INFO", new CEvent.EventFunc<ZEvent>(ResPlayInfo));
        CEvent.ZEventCenter.AddEventListener("RECOVERY_EQUIP", new CEvent.EventFunc<ZEvent>(EquipReBack));
        CEvent.ZEventCenter.AddEventListener("RECOVERY_TREASURE",new CEvent.EventFunc<ZEvent>(TreasureReBack));
        CEvent.ZEventCenter.AddEventListener("RECOVERY_HERO",new CEvent.EventFunc<ZEvent>(HeroReBack));
        CEvent.ZEventCenter.AddEventListener("RECOVERY_WAIT", new CEvent.EventFunc<ZEvent>(RecoveryWait));
        CEvent.ZEventCenter.AddEventListener("EV_PET_RESOLVE", new CEvent.EventFunc<ZEvent>(PetResolveBack));
        CEvent.ZEventCenter.AddEventListener("EV_PET_BEREBORN", new CEvent.EventFunc<ZEvent>(PetBeRebornBack));
        CEvent.ZEventCenter.AddEventListener("RECOVERY_GOD_EQUIP", new CEvent.EventFunc<ZEvent>(GodEquipReBack));
        CEvent.ZEventCenter.AddEventListener("RECOVERY_EQUIP_EQUIP", new CEvent.EventFunc<ZEvent>(EquipRebornReBack));
        CEvent.ZEventCenter.AddEventListener("EV_RECOVERY_HALLOWS_BACK", new CEvent.EventFunc<ZEvent>(HallowsReBack));
        CEvent.ZEventCenter.AddEventListener("HAREM_REBORNBEAUTY", new CEvent.EventFunc<ZEvent>(BeautyRebornBack));
        CEvent.ZEventCenter.AddEventListener("EV_LOYALTYSOUL_RECOVERY", new CEvent.EventFunc<ZEvent>(LoyaltyReBack));
        CEvent.ZEventCenter.AddEventListener("EV_LOYALTYSOUL_REBRON", new CEvent.EventFunc<ZEvent>(LoyaltyReBornBack));
        CEvent.ZEventCenter.AddEventListener("AMRSCOURT_RECOVERYDE", new CEvent.EventFunc<CEvent.ZEvent>(ArmsBooksDeBack));
        CEvent.ZEventCenter.AddEventListener("AMRSCOURT_RECOVERYRE", new CEvent.EventFunc<CEvent.ZEvent>(ArmsBookRebornBack));

        // RefreshFace draws the active mode. ResPlayInfo is called with null because it never
        // reads its argument. Box_go, the overlay that skips animations, stays hidden until a
        // result arrives.
        RefreshFace();
        ResPlayInfo(null);
        view.Box_go.SetActive(false);

    }

	/// <summary>
	/// Caches the shared data, builds the red-dot wrappers and binds every click handler.
	/// UIEventListener.onClick is assigned rather than added to, so each control ends with exactly
	/// one handler.
	/// </summary>
	public override void OnInit()
	{
	    data = ALDAREX.GameDataMgr.recoveryData;
        // Each NotifyItem wraps the transform of a hint object in the view. These wrappers are
        // released with Clear in OnDestroy.
        AddAuto_redHint_ny = new NotifyItem(view.AddAuto_redHint_ny.transform);
        Equip_redHint_ny = new NotifyItem(view.Equip_redHint_ny.transform);
        loyaltySoulRedPoint = new NotifyItem(view.Loyalty_redHint_ny.transform);
        // Tab clicks go to the same Toggle methods that OnOpen calls with null, so a click and a
        // restore take an identical path.
        UIEventListener.Get(view.Toggle_Equip_tog.gameObject).onClick = ToggleEquip;
        UIEventListener.Get(view.Toggle_Treasure_tog.gameObject).onClick = ToggleTreasure;
        UIEventListener.Get(view.Toggle_Hero_tog.gameObject).onClick = ToggleHero;

        UIEventListener.Get(view.Toggle_petResolve_tog.gameObject).onClick = TogglePetResolve;
        UIEventListener.Get(view.Toggle_petBeReborn_tog.gameObject).onClick = TogglePetBeReborn;
        UIEventListener.Get(view.Toggle_GodEquip_tog.gameObject).onClick = ToggleGodEquip;
        UIEventListener.Get(view.Toggle_EquipReborn_tog.gameObject).onClick = ToggleEquipReborn;
        UIEventListener.Get(view.Toggle_Hallows_tog.gameObject).onClick = ToggleHallowsResolve;
        UIEventListener.Get(view.Toggle_Beauty_tog.gameObject).onClick = ToggleBeautyReborn;
        UIEventListener.Get(view.Toggle_LoyaltyProps_tog.gameObject).onClick = ToggleLoyaltyResolve;
        UIEventListener.Get(view.Toggle_LoyaltyPropsReborn_tog.gameObject).onClick = ToggleLoyaltyReBorn;
        UIEventListener.Get(view.Toggle_ArmsBookDe_tog.gameObject).onClick = ToggleArmsBookResolve;
        UIEventListener.Get(view.Toggle_ArmsBookRe_tog.gameObject).onClick = ToggleArmsBookReBorn;


        // The shop and help buttons act on whichever mode is current, as read from
        // data.recoveryType when they are clicked.
        UIEventListener.Get(view.ShopBtn_btn.gameObject).onClick = OnShopBtn;
        UIEventListener.Get(view.Button_help_btn.gameObject).onClick = OnHelpBtn;
//回收按钮
        UIEventListener.Get(view.Button_HeroRe_btn.gameObject).onClick = OnHeroReBtn;
        UIEventListener.Get(view.Button_TreasureRe_btn.gameObject).onClick = OnTreasureTeBtn;
        UIEventListener.Get(view.Button_EquipRe_btn.gameObject).onClick = OnEquipReBtn;
        UIEventListener.Get(view.Button_addAuto_btn.gameObject).onClick = OnAddAutoBtn;
        UIEventListener.Get(view.Treasure_AddBtn_btn.gameObject).onClick = OnAddTreasureBtn;
        UIEventListener.Get(view.Treasure_Remove_btn.gameObject).onClick = OnRemoveTreasureBtn;
        UIEventListener.Get(view.Hero_AddBtn_btn.gameObject).onClick = OnAddHeroBtn;
        UIEventListener.Get(view.Hero_Remove_btn.gameObject).onClick = OnRemoveHeroBtn;
        UIEventListener.Get(view.Button_petBeReborn_btn.gameObject).onClick = OnPetBeRebornBtn;
        UIEventListener.Get(view.PetBeReborn_AddBtn_btn.gameObject).onClick = OnAddPetBtn;
        UIEventListener.Get(view.PetBeReborn_Remove_btn.gameObject).onClick = OnRemovePetBtn;
        UIEventListener.Get(view.Button_petResolve_btn.gameObject).onClick = OnPetResolveBtn;
        UIEventListener.Get(view.Button_petResolevAddAuto_btn.gameObject).onClick = OnAddAutoPetBtn;
        // Box_go is the overlay shown during result animations; tapping it runs OnClickBox, which
        // jumps to the end of the sequence.
        UIEventListener.Get(view.Box_go.gameObject).onClick = OnClickBox;
        UIEventListener.Get(view.Button_GodEquipRe_btn.gameObject).onClick = OnGodEquipReBtn;
        UIEventListener.Get(view.Button_GodaddAuto_btn.gameObject).onClick = OnGodAddAutoBtn;
        UIEventListener.Get(view.Button_EquipReborn_btn.gameObject).onClick = OnEquipRebornBtn;
        UIEventListener.Get(view.EquipReborn_AddBtn_btn.gameObject).onClick = OnAddEquipRebornBtn;
        UIEventListener.Get(view.EquipReborn_Remove_btn.gameObject).onClick = OnRemoveEquipRebornBtn;
        UIEventListener.Get(view.Button_HallowsaddAuto_btn.gameObject).onClick = OnHallowsAddAutoBtn;
        UIEventListener.Get(view.Button_HallowsRe_btn.gameObject).onClick = OnHallowsReBtn;

        UIEventListener.Get(view.BeautyReborn_AddBtn_btn.gameObject).onClick = OnAddBeautyBtn;
        UIEventListener.Get(view.BeautyReborn_Remove_btn.gameObject).onClick = OnRemoveBeautyBtn;
        UIEventListener.Get(view.Button_BeautyRe_btn.gameObject).onClick = OnBeautyTeBtn;

        UIEventListener.Get(view.Button_LoyaltyPropsaddAuto_btn.gameObject).onClick = OnLoyaltyPropAddAutoBtn;
        UIEventListener.Get(view.Button_LoyaltyPropsRe_btn.gameObject).onClick = OnLoyaltyPropReBtn;
        UIEventListener.Get(view.LoyaltySoulReborn_AddBtn_btn.gameObject).onClick = OnAddLoyaltySoulReBornBtn;
        UIEventListener.Get(view.LoyaltySoulReborn_Remove_btn.gameObject).onClick = OnRemoveLoyaltySoulReBornBtn;
        UIEventListener.Get(view.Button_LoyaltySoulReborn_btn.gameObject).onClick = OnLoyaltySoulReBornBtn;

        UIEventListener.Get(view.Button_ArmsBookAddAuto_btn.gameObject).onClick = OnArmsBookAddAutoBtn;
        UIEventListener.Get(view.Button_ArmsBookDe_btn.gameObject).onClick = OnArmsBookReBtn;
        UIEventListener.Get(view.ArmsBookRe_AddBtn_btn.gameObject).onClick = OnAddArmsBookBtn;
        UIEventListener.Get(view.ArmsBookRe_Remove_btn.gameObject).onClick = OnRemoveArmsBookBtn;
        UIEventListener.Get(view.Button_ArmsBookRe_btn.gameObject).onClick = OnArmsBookReBornBtn;

	}

	public override void OnDestroy()
	{
		// Once data is null, any later call that reads it would throw. The NotifyItem wrappers are
		// cleared before their references are dropped.
		data= null;
		AddAuto_redHint_ny.Clear();
		AddAuto_redHint_ny = null;
		Equip_redHint_ny.Clear();
		Equip_redHint_ny= null;
        loyaltySoulRedPoint.Clear();
        loyaltySoulRedPoint = null;
        _curToggle = null;
           
	}

    #region 动画设置
    private void UIDongHua()
    {
    }

    #endregion

    /// <summary>
    /// Fills the pet resolve header with the resolve item's name and large icon, read from its
    /// config, and with the player's PetResolve balance. It is also registered for EV_PLAYER_INFO,
    /// so the count follows player updates.
    /// </summary>
    private void ResPlayInfo(CEvent.ZEvent ev)
    {
        // petResolveProp and its config must be non-null, because both are dereferenced on the
        // next lines.
        PropUnit petResolveProp = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(PetsData.PET_RESOLVE_ITEM_ID,0);
        JSUtil.SetNameStr(view.Label_petResolve_title_txt,petResolveProp);
        view.Sprite_petResolve_icon_sp.spriteName = petResolveProp.config.largeIcon;
        uint petResolveNum = 0;
        petResolveNum = ALDAREX.GameDataMgr.playerData.PetResolve;
        view.Label_petResolveNum_txt.text = EString.EFormat("{0}", petResolveNum);
    }

	#region toggle回调
    /// <summary>
    /// Every tab handler runs the same order of steps. It marks its toggle, stores the mode in
    /// data.recoveryType, and then calls SetToggle, which reads that mode and so must come after
    /// it. It then sets the title, shows the shop button only for modes that OnShopBtn serves,
    /// clears all selections and draws the mode's slots.
    /// </summary>
    private void ToggleEquip(GameObject go)
	{
	    view.Toggle_Equip_tog.value = true;
		data.recoveryType = RecoveryData.RecoveryType.Equip;
        SetToggle();
        view.Lable_Recovery_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2202));
        view.ShopBtn_btn.gameObject.SetActive(true);
        // The selection is cleared on every tab switch, including the call made from OnOpen, so
        // nothing picked in one mode carries over to another.
        data.ClearRecoverySelectList();
        RefreshEquipItem();
	}
	/// <summary>
	/// Same steps as ToggleEquip for the god equip mode. The shop button stays visible because
	/// OnShopBtn sends this mode to shop 10.
	/// </summary>
	private void ToggleGodEquip(GameObject go)
    {
        view.Toggle_GodEquip_tog.value = true;
        data.recoveryType = RecoveryData.RecoveryType.GodEquip;
        SetToggle();
        view.Lable_Recovery_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(40869));
        view.ShopBtn_btn.gameObject.SetActive(true);
        data.ClearRecoverySelectList();
        RefreshGodEquipItem();
    }
    /// <summary>
    /// Single-item mode. The shop button is hidden because OnShopBtn has no case for Treasure.
    /// </summary>
    private void ToggleTreasure(GameObject go)
	{
	    view.Toggle_Treasure_tog.value = true;
	    data.recoveryType = RecoveryData.RecoveryType.Treasure;
        SetToggle();
        view.Lable_Recovery_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2209));
        view.ShopBtn_btn.gameObject.SetActive(false);
        data.ClearRecoverySelectList();
	    RefreshTreasureItem();
	}
	/// <summary>
	/// Single-item mode keyed by a numeric hero ID; the shop button is hidden here as well.
	/// </summary>
	private void ToggleHero(GameObject go)
	{
	    view.Toggle_Hero_tog.value = true;
	    data.recoveryType = RecoveryData.RecoveryType.Hero;
        SetToggle();
        view.Lable_Recovery_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2210));
        view.ShopBtn_btn.gameObject.SetActive(false);
        data.ClearRecoverySelectList();
	    RefreshHeroItem();

	}
    /// <summary>
    /// Multi-slot mode. The shop button stays visible because OnShopBtn sends Pet_resolve to shop
    /// 9.
    /// </summary>
    private void TogglePetResolve(GameObject go)
    {
        view.Toggle_petResolve_tog.value = true;
        data.recoveryType = RecoveryData.RecoveryType.Pet_resolve;
        SetToggle();
        view.Lable_Recovery_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(5328));
        view.ShopBtn_btn.gameObject.SetActive(true);
        data.ClearRecoverySelectList();
        RefreshPetResolveItem();
    }
    /// <summary>
    /// Single-item mode keyed by a string pet ID, without a shop button.
    /// </summary>
    private void TogglePetBeReborn(GameObject go)
    {
        view.Toggle_petBeReborn_tog.value = true;
        data.recoveryType = RecoveryData.RecoveryType.Pet_beReborn;
        SetToggle();
        view.Lable_Recovery_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(5348));
        view.ShopBtn_btn.gameObject.SetActive(false);
        data.ClearRecoverySelectList();

        RefreshPetBeRebornItem();

    }
    /// <summary>
    /// Single-item mode keyed by a string equip ID, without a shop button.
    /// </summary>
    private void  ToggleEquipReborn(GameObject go)
    {
        view.Toggle_EquipReborn_tog.value = true;
        data.recoveryType = RecoveryData.RecoveryType.EquipReborn;
        SetToggle();
        view.Lable_Recovery_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(40887));
        view.ShopBtn_btn.gameObject.SetActive(false);
        data.ClearRecoverySelectList();
        RefreshEquipRebornItem();
    }
    /// <summary>
    /// Multi-slot mode. RefreshHallowsRebornItem draws its slots from CurSelectHallowsList.
    /// </summary>
    private void ToggleHallowsResolve(GameObject go)
    {
        view.Toggle_Hallows_tog.value = true;
        data.recoveryType = RecoveryData.RecoveryType.Hallows;
        SetToggle();
        view.Lable_Recovery_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(400067));
        view.ShopBtn_btn.gameObject.SetActive(false);
        data.ClearRecoverySelectList();
        RefreshHallowsRebornItem();
    }
    /// <summary>
    /// Single-item mode whose selection needs both a string ID and a positive table ID.
    /// </summary>
    private void ToggleBeautyReborn(GameObject go)
    {
        view.Toggle_Beauty_tog.value = true;
        data.recoveryType = RecoveryData.RecoveryType.Beauty;
        SetToggle();
        view.Lable_Recovery_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(500233));
        view.ShopBtn_btn.gameObject.SetActive(false);
        data.ClearRecoverySelectList();
        RefreshBeautyRebornItem();
    }
    private void ToggleLoyaltyResolve(GameObject go)//忠魂道具回收
    {
        // Multi-slot mode drawn from CurSelectLoyaltyPropsList. Its result event animates the
        // slots like equip recovery does.
        view.Toggle_LoyaltyProps_tog.value = true;
        data.recoveryType = RecoveryData.RecoveryType.LoyaltyProps;
        SetToggle();
        view.Lable_Recovery_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(400310));
        view.ShopBtn_btn.gameObject.SetActive(false);
        data.ClearRecoverySelectList();
        RefreshLoyaltyPropsItem();
    }
    private void ToggleLoyaltyReBorn(GameObject go)//忠魂碎片回收重生
    {
        // Single-item mode. Its refresh also shows the data's LoyaltyIngots count.
        view.Toggle_LoyaltyPropsReborn_tog.value = true;
        data.recoveryType = RecoveryData.RecoveryType.LoyaltyRebron;
        SetToggle();
        view.Lable_Recovery_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(400311));
        view.ShopBtn_btn.gameObject.SetActive(false);
        data.ClearRecoverySelectList();
        RefreshLoyaltyReBornItem();
    }
    private void ToggleArmsBookResolve(GameObject go)
    {
        // Multi-slot mode drawn from CurSelectArmsBookDeIDList.
        view.Toggle_ArmsBookDe_tog.value = true;
        data.recoveryType = RecoveryData.RecoveryType.ArmsBookDe;
        SetToggle();
        view.Lable_Recovery_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(500248));
        view.ShopBtn_btn.gameObject.SetActive(false);
        data.ClearRecoverySelectList();
        RefreshArmsBookDeItem();
    }
    private void ToggleArmsBookReBorn(GameObject go)
    {
        // Single-item mode. Its icon looks the selected ID up in armsCourtData.armsBooksDic.
        view.Toggle_ArmsBookRe_tog.value = true;
        data.recoveryType = RecoveryData.RecoveryType.ArmsBooksRe;
        SetToggle();
        view.Lable_Recovery_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(500247));
        view.ShopBtn_btn.gameObject.SetActive(false);
        data.ClearRecoverySelectList();
        RefreshArmsBookReBornItem();
    }
	#endregion
    /// <summary>
	/// toggle按钮的状态
	/// </summary>
    private void SetToggle()
	{
		// Only these four tab labels change size: the active one is drawn at 44 and the rest at
		// 42. At most one of them is enlarged, and none is when another tab is active.
		view.Label_LoyaltyProps_txt.fontSize = data.recoveryType==RecoveryData.RecoveryType.LoyaltyProps?44:42;
		view.Label_LoyaltyPropsReborn_txt.fontSize = data.recoveryType==RecoveryData.RecoveryType.LoyaltyRebron?44:42;
		view.Label_ArmsBookDe_txt.fontSize = data.recoveryType==RecoveryData.RecoveryType.ArmsBookDe?44:42;
		view.Label_ArmsBookRe_txt.fontSize = data.recoveryType==RecoveryData.RecoveryType.ArmsBooksRe?44:42;
		

		// Each container is active only when its mode matches data.recoveryType, so exactly one
		// shows. A mode value not listed here, such as HeroExchange, leaves all of them hidden.
		view.Obj_EquipRe_go.SetActive(data.recoveryType == RecoveryData.RecoveryType.Equip);
        view.Obj_TreasureRe_go.SetActive(data.recoveryType == RecoveryData.RecoveryType.Treasure);
        view.Obj_HeroRe_go.SetActive(data.recoveryType == RecoveryData.RecoveryType.Hero);
        view.Obj_PetResolve_go.SetActive(data.recoveryType == RecoveryData.RecoveryType.Pet_resolve);
        view.Obj_PetBeReborn_go.SetActive(data.recoveryType==RecoveryData.RecoveryType.Pet_beReborn);

        view.Obj_GodEquipRe_go.SetActive(data.recoveryType == RecoveryData.RecoveryType.GodEquip);
        view.Obj_EquipReborn_go.SetActive(data.recoveryType == RecoveryData.RecoveryType.EquipReborn);
        view.Obj_HallowsRe_go.SetActive(data.recoveryType == RecoveryData.RecoveryType.Hallows);
        view.Obj_BeautyReborn_go.SetActive(data.recoveryType == RecoveryData.RecoveryType.Beauty);
        view.Obj_LoyaltyPropsRe_go.SetActive(data.recoveryType==RecoveryData.RecoveryType.LoyaltyProps);
        view.Obj_LoyaltySoulReborn_go.SetActive(data.recoveryType == RecoveryData.RecoveryType.LoyaltyRebron);
        view.Obj_ArsmsBookDe_go.SetActive(data.recoveryType==RecoveryData.RecoveryType.ArmsBookDe);
        view.Obj_ArmsBookRe_go.SetActive(data.recoveryType==RecoveryData.RecoveryType.ArmsBooksRe);
        // Re-anchors each mode's bottom controls to the centre of go on every tab switch.
        // Single-item submit buttons sit at offset (150, -474.6) and multi-slot bottom rows at
        // (100, -146.6). Each transform.Find("Down") must find that child, or .gameObject throws.
        JSUtil.AddUIAnchorByPixel(view.Button_EquipReborn_btn.gameObject, UIAnchor.Side.Center, new Vector2(150,-474.6f),go);
        //共用底部UI的锚点设置
        JSUtil.AddUIAnchorByPixel(view.Button_TreasureRe_btn.gameObject, UIAnchor.Side.Center, new Vector2(150, -474.6f), go);
        JSUtil.AddUIAnchorByPixel(view.Button_HeroRe_btn.gameObject, UIAnchor.Side.Center, new Vector2(150, -474.6f), go);
        JSUtil.AddUIAnchorByPixel(view.Button_petBeReborn_btn.gameObject, UIAnchor.Side.Center, new Vector2(150, -474.6f), go);
        JSUtil.AddUIAnchorByPixel(view.Obj_petResolev_down_go, UIAnchor.Side.Center, new Vector2(100, -146.6f), go);
        JSUtil.AddUIAnchorByPixel(view.butXia_go, UIAnchor.Side.Center, new Vector2(100, -146.6f), go);
        JSUtil.AddUIAnchorByPixel(view.Obj_GodEquipRe_go.transform.Find("Down").gameObject, UIAnchor.Side.Center, new Vector2(100, -146.6f), go);
        JSUtil.AddUIAnchorByPixel(view.Obj_HallowsRe_go.transform.Find("Down").gameObject, UIAnchor.Side.Center, new Vector2(100, -146.6f), go);
        JSUtil.AddUIAnchorByPixel(view.Button_BeautyRe_btn.gameObject, UIAnchor.Side.Center, new Vector2(150, -474.6f), go);
        JSUtil.AddUIAnchorByPixel(view.Obj_LoyaltyPropsRe_go.transform.Find("Down").gameObject, UIAnchor.Side.Center, new Vector2(100, -146.6f), go);
        JSUtil.AddUIAnchorByPixel(view.Button_LoyaltySoulReborn_btn.gameObject, UIAnchor.Side.Center, new Vector2(150, -474.6f), go);
        JSUtil.AddUIAnchorByPixel(view.Obj_ArsmsBookDe_go.transform.Find("Down").gameObject, UIAnchor.Side.Center, new Vector2(100, -146.6f), go);
        JSUtil.AddUIAnchorByPixel(view.Button_ArmsBookRe_btn.gameObject, UIAnchor.Side.Center, new Vector2(150, -474.6f), go);
        // Sets the scroll position of the tab strip. Modes whose integer value is 7 or more scroll
        // to the lower end, except HeroExchange, which resets to the start; smaller values also
        // reset to the start. Reordering the RecoveryType enum changes which tabs take which
        // branch.
        if ((int)data.recoveryType >= 7)
        {
            if (data.recoveryType == RecoveryData.RecoveryType.HeroExchange)
            {
                view.toggleScrollview.ResetPosition();
            }
            else
            {
                view.toggleScrollview.ResetPositionDown();
            }
            
        }
        else
        {
            view.toggleScrollview.ResetPosition();
        }
	}

	#region 按钮回调
	private void OnShopBtn(GameObject go)
	{
		// Acts only when the shop function reports open. Equip, Pet_resolve and GodEquip open
		// shops 2, 9 and 10, and every other mode does nothing, which matches the tabs that show
		// this button.
		if (ALDAREX.GameDataMgr.functionData.IsOpenShop(true))
		{
			switch(data.recoveryType)
			{
			case RecoveryData.RecoveryType.Equip:
				ALDAREX.FaceCenter.OpenShopFace(2);//跳转到装备商店
				break;
            case RecoveryData.RecoveryType.Pet_resolve:
                ALDAREX.FaceCenter.OpenShopFace(9);//跳转到祥瑞商店
                break;
            case RecoveryData.RecoveryType.GodEquip:
                ALDAREX.FaceCenter.OpenShopFace(10);//跳转到神装商店
                break;
            default:
                break;
			}
		}
	}
    private void OnHelpBtn(GameObject go)
    {
        // Title and body start empty, so a mode without a case below opens the help face with no
        // text.
        string title = "";
        string helpText = "";
        switch (data.recoveryType)
        {
            // The first three modes join three UI strings, each followed by a newline. Every later
            // mode uses a single body string without a trailing newline.
            case RecoveryData.RecoveryType.Equip:
                title = EString.EFormat("{0}", JSUtil.FormatUIString(2208));
                helpText = EString.EFormat("{0}\n", JSUtil.FormatUIString(2211));
                helpText += EString.EFormat("{0}\n", JSUtil.FormatUIString(2212));
                helpText += EString.EFormat("{0}\n", JSUtil.FormatUIString(2213));
                break;
            case RecoveryData.RecoveryType.Treasure:
                title = EString.EFormat("{0}", JSUtil.FormatUIString(2204));
                helpText = EString.EFormat("{0}\n", JSUtil.FormatUIString(2214));
                helpText += EString.EFormat("{0}\n", JSUtil.FormatUIString(2215));
                helpText += EString.EFormat("{0}\n", JSUtil.FormatUIString(2216));
                break;
            case RecoveryData.RecoveryType.Hero:
                title = EString.EFormat("{0}", JSUtil.FormatUIString(2205));
                helpText = EString.EFormat("{0}\n", JSUtil.FormatUIString(2217));
                helpText += EString.EFormat("{0}\n", JSUtil.FormatUIString(2218));
                helpText += EString.EFormat("{0}\n", JSUtil.FormatUIString(2219));
                break;
            case RecoveryData.RecoveryType.Pet_resolve:
                title = EString.EFormat("{0}", JSUtil.FormatUIString(5323));
                helpText = EString.EFormat("{0}", JSUtil.FormatUIString(5329));
                break;
            case RecoveryData.RecoveryType.Pet_beReborn:
                title = EString.EFormat("{0}", JSUtil.FormatUIString(5341));
                helpText = EString.EFormat("{0}", JSUtil.FormatUIString(5349));
                break;
            case RecoveryData.RecoveryType.GodEquip:
                title = EString.EFormat("{0}", JSUtil.FormatUIString(40885));
                helpText = EString.EFormat("{0}", JSUtil.FormatUIString(40886));
                break;
            case RecoveryData.RecoveryType.EquipReborn:
                title = EString.EFormat("{0}", JSUtil.FormatUIString(40894));
                helpText = EString.EFormat("{0}", JSUtil.FormatUIString(40895));
                break;
            case RecoveryData.RecoveryType.Hallows:
                title = EString.EFormat("{0}", JSUtil.FormatUIString(400086));
                helpText = EString.EFormat("{0}", JSUtil.FormatUIString(400087));
                break;
            case RecoveryData.RecoveryType.Beauty:
                title = EString.EFormat("{0}", JSUtil.FormatUIString(500228));
                helpText = EString.EFormat("{0}", JSUtil.FormatUIString(500229));
                break;
            case RecoveryData.RecoveryType.LoyaltyProps:
                title = EString.EFormat("{0}", JSUtil.FormatUIString(400307));
                helpText = EString.EFormat("{0}", JSUtil.FormatUIString(400309));
                break;
            case RecoveryData.RecoveryType.LoyaltyRebron:
                title = EString.EFormat("{0}", JSUtil.FormatUIString(400306));
                helpText = EString.EFormat("{0}", JSUtil.FormatUIString(400308));
                break;
            case RecoveryData.RecoveryType.ArmsBookDe:
                title = EString.EFormat("{0}", JSUtil.FormatUIString(500245));
                helpText = EString.EFormat("{0}", JSUtil.FormatUIString(500246));
                break;
            case RecoveryData.RecoveryType.ArmsBooksRe:
                title = EString.EFormat("{0}", JSUtil.FormatUIString(500243));
                helpText = EString.EFormat("{0}", JSUtil.FormatUIString(500244));
                break;
        }
        ALDAREX.FaceCenter.OpenHelpFace(title, helpText);//功能帮助
    }

	#region 回收

    private void OnEquipReBtn(GameObject go)
    {
        // GetCurSeleteEquipList returns only the selected entries, so a count of zero means no
        // slot is filled. In that case a floating error shows and nothing is submitted.
        if (0 != data.GetCurSeleteEquipList().Count)
        {
            ALDAREX.FaceCenter.OpenPreviewFace();
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(40101));
        }
    }
    private void OnGodEquipReBtn(GameObject go)
    {
        // Same check as the equip submit, on the god equip selection; both use the same error
        // string.
        if (0 != data.GetCurSeleteGodEquipList().Count)
        {
            ALDAREX.FaceCenter.OpenPreviewFace();
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(40101));
        }
    }
    private void OnTreasureTeBtn(GameObject go)
    {
        // A null or empty treasure ID means nothing is picked.
        if (!string.IsNullOrEmpty(data.CurSeleteTreasureID))
        {
            ALDAREX.FaceCenter.OpenPreviewFace();
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(40102));
        }
    }
    private void OnHeroReBtn(GameObject go)
    {
        // The checks run in order, and the first one that matches stops with its own error. They
        // test for a hero used in the peak trial, for godEquipData.isEquipGem returning false, for
        // a worn loyalty soul and for an equipped arms book. Only a hero that passes all four
        // opens the preview.
        if (0 != data.CurSeleteHeroID)//回收英雄必须选择英雄
        {
            // The peak trial lookup takes an int, so the stored hero ID is cast.
            if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)data.CurSeleteHeroID))
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(400176));//上阵英雄请先切换英雄
            }
            else if (!ALDAREX.GameDataMgr.godEquipData.isEquipGem(data.CurSeleteHeroID))
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(500192));
            }
            else if (ALDAREX.GameDataMgr.loyaltySoulData.isWearLoyaltySoul(data.CurSeleteHeroID))
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(400302));
            }
            else if (ALDAREX.GameDataMgr.armsCourtData.isEquipArmsBook(data.CurSeleteHeroID))
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(500254));
            }
            else
            {
                ALDAREX.FaceCenter.OpenPreviewFace();
            }
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(40103));
        }
    }

    private void OnLoyaltySoulReBornBtn(GameObject go)
    {
        // The loyalty reborn selection is a string ID; empty or null means nothing is picked.
        if (!string.IsNullOrEmpty(data.CurSelectLoyaltyReBornID))
        {
            ALDAREX.FaceCenter.OpenPreviewFace();
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(400320));
        }
    }

    private void OnPetResolveBtn(GameObject go)
    {

        // Counts only the filled resolve slots, as the equip submit does.
        if (0 != data.GetCurSeleteResolvePetList().Count)
        {
            ALDAREX.FaceCenter.OpenPreviewFace();
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(5321));
        }
    }

    private void OnPetBeRebornBtn(GameObject go)
    {
        // Single pet ID check; an empty ID shows the 5342 error instead of opening the preview.
        if (!string.IsNullOrEmpty(data.CurSeleteBeRebornPetId))//兽魄回收重生必须选择回收兽魄
        {
            
                ALDAREX.FaceCenter.OpenPreviewFace();
           
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(5342));
        }
    }
    private void OnEquipRebornBtn(GameObject go)
    {
        // Uses the same error string as the add button when no equip can be reborn.
        if (!string.IsNullOrEmpty(data.CurSeleteEquipRebornID))
        {
            ALDAREX.FaceCenter.OpenPreviewFace();

        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(40888));
            
        }
    }
    private void OnBeautyTeBtn(GameObject go)
    {
        // Both the string ID and a positive table ID are required. Clearing either one, as the
        // remove and result handlers do, blocks the submit.
        if (!string.IsNullOrEmpty(data.CurSelectBeautyId) && data.CurSelectBeautyTableId > 0)
        {
            ALDAREX.FaceCenter.OpenPreviewFace();

        }
        else
        {

            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(500186));
        }
    }
    private void OnArmsBookReBornBtn(GameObject go)
    {
        // Arms book reborn needs a non-empty string ID.
        if (!string.IsNullOrEmpty(data.CurSelectArmsBookReID))
        {
            ALDAREX.FaceCenter.OpenPreviewFace();

        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(500253));
        }
    }
    private void OnGodAddAutoBtn(GameObject go)
    {
        // Replaces the whole god equip slot array with the auto-pick list. A slot whose id is zero
        // counts as empty, as in GodEquipReBack. If none is filled, the error shows, but
        // RefreshFace still runs so the slots show the new list.
        data.CurSeleteGodEquipList = data.GetAllGetAutoGodEquipList();
        bool hav = false;
        foreach (var item in data.CurSeleteGodEquipList)
        {
            if (item.id!=0)
            {
                hav = true;
                break;
            }
        }
        if (!hav)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(40107));
        }
        RefreshFace();
    }
    /// <summary>
    /// 自动选择回收装备
    /// </summary>
    /// <param name="go"></param>
    private void OnAddAutoBtn(GameObject go)
    {
        // Replaces the equip slot array with the auto-pick list, where an empty string marks an
        // empty slot. The error shows only when every entry is empty, and the redraw happens
        // either way.
        data.CurSeleteEquipList = data.GetAutoEquipList();
        bool hav = false;
        for(int i=0;i<data.CurSeleteEquipList.Length;i++)
        {
            if (!string.IsNullOrEmpty(data.CurSeleteEquipList[i]))
            {
                hav = true;
                break;
            }
        }
        if (!hav)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(40107));
        }
        RefreshFace();
    }
    private void OnAddAutoPetBtn(GameObject go)
    {
        // Slot i receives candidate i only when that pet's config intel is below 3; other slots
        // keep their previous contents. items must be no longer than CurSeleteResolvePetList, and
        // GetPetUnit must return a unit for every ID. No message shows when nothing qualifies.
        string[] items = data.GetAllGetResolvePetList();

        for (int i = 0; i < items.Length; i++)
        {
            if (ALDAREX.GameDataMgr.petsData.GetPetUnit(items[i]).cfg.intel < 3)
            {
                data.CurSeleteResolvePetList[i] = items[i];
            }
        }

        RefreshFace();
    }
    private void OnAddHeroBtn(GameObject go)
    {
        // The selection face opens only when there are candidate heroes; otherwise a floating
        // error names the empty list. The other add buttons follow the same pattern with their own
        // lists.
        if(data.GetHeroList().Count>0)
        {
            ALDAREX.FaceCenter.OpenRecoverySelectFace();
        }

        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(40106));
        }
    }
    private void OnRemoveHeroBtn(GameObject go)
    {
        // Zero means no hero, the same value that OnHeroReBtn and RefreshHeroItem test for.
        data.CurSeleteHeroID = 0;
        RefreshFace();
    }
    private void OnAddTreasureBtn(GameObject go)
    {
        // Opens the selection face only when GetBaowuList has entries.
        if(data.GetBaowuList().Count>0)
            ALDAREX.FaceCenter.OpenRecoverySelectFace();
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(40105));
        }
    }
    private void OnRemoveTreasureBtn(GameObject go)
    {
        // An empty string is the no-treasure state that RefreshTreasureItem and OnTreasureTeBtn
        // check for.
        data.CurSeleteTreasureID = "";
        RefreshFace();
    }
    private void OnAddPetBtn(GameObject go)
    {
        // Candidates come from petsData rather than from RecoveryData.
        if (ALDAREX.GameDataMgr.petsData.GetPetList_beReborn().Count > 0) 
        {
            ALDAREX.FaceCenter.OpenRecoverySelectFace();
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(5343));
        }
    }
    private void OnRemovePetBtn(GameObject go)
    {
        // Clears the pet and redraws, which brings back the add button and clears the pet icon.
        data.CurSeleteBeRebornPetId = "";
        RefreshFace();
    }
    private void OnAddEquipRebornBtn(GameObject go)
    {
        // Shows the same error string as the submit button when no equip can be reborn.
        if (data.GetEquipRebornList().Count > 0)
        {
            ALDAREX.FaceCenter.OpenRecoverySelectFace();
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(40888));
        }
    }
    private void OnRemoveEquipRebornBtn(GameObject go)
    {
        // Clears the equip selection and redraws, which hides the icon and remove button.
        data.CurSeleteEquipRebornID = "";
        RefreshFace();
    }



    private void OnAddLoyaltySoulReBornBtn(GameObject go)
    {
        // Candidates come from loyaltySoulData's reborn list; an empty list shows the 400342
        // error.
        if (ALDAREX.GameDataMgr.loyaltySoulData.GetLoyaltySoulUnitReBornList().Count > 0)
        {
            ALDAREX.FaceCenter.OpenRecoverySelectFace();
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(400342));
        }
    }



    private void OnRemoveLoyaltySoulReBornBtn(GameObject go)
    {
        // Empty string is the unselected state that both the submit check and the refresh test.
        data.CurSelectLoyaltyReBornID = "";
        RefreshFace();
    }

    private void OnHallowsReBtn(GameObject go)
    {
        // Counts only the filled hallows slots.
        if (0 != data.GetCurSelectResolveHallowsList().Count)
        {
            ALDAREX.FaceCenter.OpenPreviewFace();
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(40101));
        }
    }
    private void OnHallowsAddAutoBtn(GameObject go)
    {
        // Overwrites the first items.Length slots; slots past the end of items keep what they held
        // and still count in the check below. items must fit within CurSelectHallowsList.
        string[] items = ALDAREX.GameDataMgr.hallowsData.GetAllHallowsRecoveryList(true);
        for (int i = 0; i < items.Length; i++)
        {
            data.CurSelectHallowsList[i] = items[i]; 
        }
        bool hav = false;
        foreach (var item in data.CurSelectHallowsList)
        {
            if (!string.IsNullOrEmpty( item))
            {
                hav = true;
                break;
            }
        }
        if (!hav)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(40107));
        }
        RefreshFace();
    }

    //佳人重生
    private void OnAddBeautyBtn(GameObject go)
    {
        // Candidates come from haremData; with none, the 500165 error shows instead of the
        // selection face.
        if (ALDAREX.GameDataMgr.haremData.GetBeautyList_beReborn().Count > 0)
        {
            ALDAREX.FaceCenter.OpenRecoverySelectFace();
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(500165));
        }
    }
    private void OnRemoveBeautyBtn(GameObject go)
    {
        // Both fields are reset. Null and an empty string are treated the same by the
        // IsNullOrEmpty checks in OnBeautyTeBtn and RefreshBeautyRebornItem.
        data.CurSelectBeautyTableId = 0;
        data.CurSelectBeautyId = null;
        RefreshFace();
    }
    private void OnAddArmsBookBtn(GameObject go)
    {
        // The selection face opens only if armsCourtData returns at least one book that can be
        // reborn.
        if (ALDAREX.GameDataMgr.armsCourtData.ReturnCanRebornArms().Count > 0)
        {
            ALDAREX.FaceCenter.OpenRecoverySelectFace();
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(500250));
        }
    }

    private void OnRemoveArmsBookBtn(GameObject go)
    {
        // Null is treated like the empty string that ArmsBookRebornBack sets, since every check
        // uses IsNullOrEmpty.
        data.CurSelectArmsBookReID = null;
        RefreshFace();
    }


    //一键选择
    private void OnLoyaltyPropAddAutoBtn(GameObject go)
    {
        // Same overwrite rule as the hallows auto-select: only the first items.Length slots
        // change, and items must fit within the slot array.
        string[] items = ALDAREX.GameDataMgr.loyaltySoulData.GetAllLoyaltySoulUnitRecoveryList(true);
        for (int i = 0; i < items.Length; i++)
        {
            data.CurSelectLoyaltyPropsList[i] = items[i];
        }
        bool hav = false;
        foreach (var item in data.CurSelectLoyaltyPropsList)
        {
            if (!string.IsNullOrEmpty(item))
            {
                hav = true;
                break;
            }
        }
        if (!hav)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(400341));
        }
        RefreshFace();
    }

    private void OnLoyaltyPropReBtn(GameObject go)
    {
        // Counts only the filled loyalty props slots before opening the preview.
        if (0 != data.GetCurSelectResolveLoyaltyPropsList().Count)
        {
            ALDAREX.FaceCenter.OpenPreviewFace();
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(400332));
        }
    }

    private void OnArmsBookAddAutoBtn(GameObject go)
    {
        // Same overwrite rule for the arms book slots. The emptiness check below covers the whole
        // array, including slots that were not overwritten.
        string[] items = ALDAREX.GameDataMgr.armsCourtData.GetAllArmsBookRecoveryList(true);//自动选择
        for (int i = 0; i < items.Length; i++)
        {
            data.CurSelectArmsBookDeIDList[i] = items[i];
        }
        bool hav = false;
        foreach (var item in data.CurSelectArmsBookDeIDList)
        {
            if (!string.IsNullOrEmpty(item))
            {
                hav = true;
                break;
            }
        }
        if (!hav)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(500251));
        }
        RefreshFace();
    }

    private void OnArmsBookReBtn(GameObject go)
    {
        // Counts only the filled arms book slots before opening the preview.
        if (0 != data.GetCurSelectResolveArmsBookPropsList().Count)
        {
            ALDAREX.FaceCenter.OpenPreviewFace();
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.RECOVERY_ERROR, 0, JSUtil.FormatUIString(500252));
        }    
    }
	#endregion
    #endregion
	
	#region 处理通知
    /// <summary>
    /// Result of an equip recovery. It shows the skip overlay, locks input, plays the vortex effect
    /// and restarts the group tween, then animates each filled slot's position and scale and hides
    /// each empty slot. Only the first filled slot schedules PalyEffect, after that slot's tween
    /// delay plus duration; a delay of 0.2 and a duration of 0.5 call it 0.7 seconds later.
    /// </summary>
    public void EquipReBack(ZEvent e)//装备回收
	{
        view.Box_go.SetActive(true);
		bool isfirst = false;
        isCanCLick = false;
        setButtonBoxState(isCanCLick);
        view.ui_huishou_xuanwo_dianji_ps.Play();
        view.EquipReItemTR.ResetToBeginning();
        view.EquipReItemTR.PlayForward();
        for (int i = 0; i < view.ItemPos.Length;i++ )
        {
            if (string.IsNullOrEmpty(view.recoveryItem[i].ID))
            {
                view.ItemPos[i].gameObject.SetActive(false);
                continue;
            }
            else
            {
                view.ItemPos[i].PlayForward();
                view.ItemScale[i].PlayForward();
                if (!isfirst)
                {
                    delayID = BehaviourUtil.DelayCall(view.ItemPos[i].delay + view.ItemPos[i].duration, PalyEffect);
                    isfirst = true;
                }
            }
        }
	}
    /// <summary>
    /// Same sequence for god equip, except that an empty slot is recognised by an ID of zero
    /// instead of an empty string.
    /// </summary>
    public void GodEquipReBack(ZEvent e)//神装回收
    {
        view.Box_go.SetActive(true);
        bool isfirst = false;
        isCanCLick = false;
        setButtonBoxState(isCanCLick);
        view.ui_huishou_xuanwo_dianji_ps.Play();
        view.GodEquipReItemTR.ResetToBeginning();
        view.GodEquipReItemTR.PlayForward();
        for (int i = 0; i < view.GodEquipItemPos.Length; i++)
        {
            if (view.recoveryGodEquipItem[i].ID==0)
            {
                view.GodEquipItemPos[i].gameObject.SetActive(false);
                continue;
            }
            else
            {
                view.GodEquipItemPos[i].PlayForward();
                view.GodEquipItemScale[i].PlayForward();
                if (!isfirst)
                {
                    delayID = BehaviourUtil.DelayCall(view.GodEquipItemPos[i].delay + view.GodEquipItemPos[i].duration, PalyEffect);
                    isfirst = true;
                }
            }
        }
    }
    private void OnClickBox(GameObject go)

    {
        // Skip path. It stops both particle systems, hides the overlay and cancels the pending
        // delayed step before finishing the sequence at once.
        view.ui_huishou_baowu_ps.Stop();
        view.ui_huishou_xuanwo_dianji_ps.Stop();
        view.Box_go.SetActive(false);
        BehaviourUtil.StopCoroutine(delayID);
        switch (data.recoveryType)
        {
            case RecoveryData.RecoveryType.Equip:
            case RecoveryData.RecoveryType.Pet_resolve:
            case RecoveryData.RecoveryType.GodEquip:
            case RecoveryData.RecoveryType.LoyaltyProps:
                // PalyEffect schedules PlayEffectEnd and overwrites delayID. The following
                // StopCoroutine cancels that new call, so PlayEffectEnd runs only once,
                // immediately.
                PalyEffect();
                BehaviourUtil.StopCoroutine(delayID);
                PlayEffectEnd();
                break;
            case RecoveryData.RecoveryType.Hallows:
                PalyEffect();
                BehaviourUtil.StopCoroutine(delayID);
                PlayEffectEnd();
                break;
            case RecoveryData.RecoveryType.ArmsBookDe:
                PalyEffect();
                BehaviourUtil.StopCoroutine(delayID);
                PlayEffectEnd();
                break;
            case RecoveryData.RecoveryType.Treasure:
            case RecoveryData.RecoveryType.Hero:
            case RecoveryData.RecoveryType.Pet_beReborn:
            case RecoveryData.RecoveryType.EquipReborn:
            case RecoveryData.RecoveryType.Beauty:
            case RecoveryData.RecoveryType.LoyaltyRebron:
            case RecoveryData.RecoveryType.ArmsBooksRe:
                // Single-item modes have no slot stage, so the skip goes straight to handing out
                // rewards.
                PlayReward();
                break;
        }
    }
    /// <summary>
    /// Second stage of the multi-slot animation. It hides every slot object of the current mode and
    /// clears its selection, so the RefreshFace in PlayEffectEnd draws empty slots.
    /// </summary>
    public void PalyEffect()
    {
        switch (data.recoveryType)
        {
            case RecoveryData.RecoveryType.Equip:
                for (int i = 0; i < view.ItemPos.Length; i++)
                {
                    view.ItemPos[i].gameObject.SetActive(false);
                }
                data.CurSeleteEquipListClear();
                break;
            case RecoveryData.RecoveryType.Pet_resolve:
                for (int i = 0; i < view.PetResolveItemPos.Length; i++)
                {
                    view.PetResolveItemPos[i].gameObject.SetActive(false);
                }
                data.CurSeleteResolveListClear();
                break;
            case RecoveryData.RecoveryType.GodEquip:
                for (int i = 0; i < view.GodEquipItemScale.Length; i++)
                {
                    view.GodEquipItemScale[i].gameObject.SetActive(false);
                }
                data.CurSeleteGodEquipListClear();
                break;
            case RecoveryData.RecoveryType.Hallows:
                for (int i = 0; i < view.HallowsReItemScale.Length; i++)
                {
                    view.HallowsReItemScale[i].gameObject.SetActive(false);
                }
                data.CurSelectHallowsListClear();
                break;
            case RecoveryData.RecoveryType.LoyaltyProps:
                for (int i = 0; i < view.loyaltyPropsReItemScale.Length; i++)
                {
                    view.loyaltyPropsReItemScale[i].gameObject.SetActive(false);
                }
                data.CurSelectLoyaltyPropsListClear();
                break;
            case RecoveryData.RecoveryType.ArmsBookDe:
                for (int i = 0; i < view.armsBookDeScale.Length; i++)
                {
                    view.armsBookDeScale[i].gameObject.SetActive(false);
                }
                data.CurSelectArmsBooksListClear();
                break;

        }

        // The end stage follows 0.9 seconds later through delayID. OnClickBox cancels this call
        // when it runs PlayEffectEnd itself.
        delayID = BehaviourUtil.DelayCall(0.9f, () => { PlayEffectEnd(); });
    }
    /// <summary>
    /// Final stage. It redraws the panel and hands out rewards, then reactivates each slot and
    /// rewinds its tweens to the start with the components disabled, so the next result can replay
    /// them from the beginning.
    /// </summary>
    public void PlayEffectEnd()
    {
        RefreshFace();
        PlayReward();
        switch (data.recoveryType)
        {
            case RecoveryData.RecoveryType.Equip:


                for (int i = 0; i < view.ItemPos.Length; i++)
                {
                    view.ItemPos[i].gameObject.SetActive(true);
                    view.ItemPos[i].ResetToBeginning();
                    view.ItemScale[i].ResetToBeginning();
                    view.ItemPos[i].enabled = false;
                    view.ItemScale[i].enabled = false;

                }
                view.EquipReItemTR.ResetToBeginning();
                view.EquipReItemTR.enabled = false;
                break;
            case RecoveryData.RecoveryType.Pet_resolve:
                for (int i = 0; i < view.PetResolveItemPos.Length; i++)
                {
                    view.PetResolveItemPos[i].gameObject.SetActive(true);
                    view.PetResolveItemPos[i].ResetToBeginning();
                    view.PetResolveItemScale[i].ResetToBeginning();
                    view.PetResolveItemPos[i].enabled = false;
                    view.PetResolveItemScale[i].enabled = false;
                }
                view.PetResolveItemTR.ResetToBeginning();
                view.PetResolveItemTR.enabled = false;
                break;
            case RecoveryData.RecoveryType.GodEquip:
                for (int i = 0; i < view.GodEquipItemPos.Length; i++)
                {
                    view.GodEquipItemPos[i].gameObject.SetActive(true);
                    view.GodEquipItemPos[i].ResetToBeginning();
                    view.GodEquipItemScale[i].ResetToBeginning();
                    view.GodEquipItemPos[i].enabled = false;
                    view.GodEquipItemScale[i].enabled = false;
                }
                view.GodEquipReItemTR.ResetToBeginning();
                view.GodEquipReItemTR.enabled = false;
                break;
            case RecoveryData.RecoveryType.Hallows:
                for (int i = 0; i < view.HallowsReItemPos.Length; i++)
                {
                    view.HallowsReItemPos[i].gameObject.SetActive(true);
                    view.HallowsReItemPos[i].ResetToBeginning();
                    view.HallowsReItemScale[i].ResetToBeginning();
                    view.HallowsReItemPos[i].enabled = false;
                    view.HallowsReItemScale[i].enabled = false;
                }
                view.HallowsReItemTR.ResetToBeginning();
                view.HallowsReItemTR.enabled = false;
                break;
            case RecoveryData.RecoveryType.LoyaltyProps:
                for (int i = 0; i < view.loyaltyPropsReItemPos.Length; i++)
                {
                    view.loyaltyPropsReItemPos[i].gameObject.SetActive(true);
                    view.loyaltyPropsReItemPos[i].ResetToBeginning();
                    view.loyaltyPropsReItemScale[i].ResetToBeginning();
                    view.loyaltyPropsReItemPos[i].enabled = false;
                    view.loyaltyPropsReItemScale[i].enabled = false;
                }
                view.loyaltyPropsReItemTR.ResetToBeginning();
                view.loyaltyPropsReItemTR.enabled = false;
                break;
            case RecoveryData.RecoveryType.ArmsBookDe:
                for (int i = 0; i < view.armsBookDeItemPos.Length; i++)
                {
                    view.armsBookDeItemPos[i].gameObject.SetActive(true);
                    view.armsBookDeItemPos[i].ResetToBeginning();
                    view.armsBookDeScale[i].ResetToBeginning();
                    view.armsBookDeItemPos[i].enabled = false;
                    view.armsBookDeScale[i].enabled = false;
                }
                view.armsBookDeItemTR.ResetToBeginning();
                view.armsBookDeItemTR.enabled = false;
                break;
        }
    }

    /// <summary>
    /// Pet resolve result, following the same sequence as EquipReBack over the pet slots.
    /// </summary>
    public void PetResolveBack(ZEvent e)//宠物化灵
    {
        view.Box_go.SetActive(true);
        bool isfirst = false;
        isCanCLick = false;
        setButtonBoxState(isCanCLick);
        view.ui_huishou_xuanwo_dianji_ps.Play();
        view.PetResolveItemTR.ResetToBeginning();
        view.PetResolveItemTR.PlayForward();
        for (int i = 0; i < view.PetResolveItemPos.Length; i++)
        {
            if (string.IsNullOrEmpty(view.petResolveItemList[i].ID))
            {
                view.PetResolveItemPos[i].gameObject.SetActive(false);
                continue;
            }
            else
            {
                view.PetResolveItemPos[i].PlayForward();
                view.PetResolveItemScale[i].PlayForward();
                if (!isfirst)
                {
                    delayID = BehaviourUtil.DelayCall(view.PetResolveItemPos[i].delay + view.PetResolveItemPos[i].duration, PalyEffect);                    
                    isfirst = true;
                }
            }
        }
    }
    /// <summary>
    /// Hallows result, following the same sequence over the hallows slots.
    /// </summary>
    public void HallowsReBack(ZEvent e)//创器回收
    {
        view.Box_go.SetActive(true);
        bool isfirst = false;
        isCanCLick = false;
        setButtonBoxState(isCanCLick);
        view.ui_huishou_xuanwo_dianji_ps.Play();
        view.HallowsReItemTR.ResetToBeginning();
        view.HallowsReItemTR.PlayForward();
        for (int i = 0; i < view.HallowsReItemPos.Length; i++)
        {
            if (string.IsNullOrEmpty(view.hallowsReItemList[i].ID))
            {
                view.HallowsReItemPos[i].gameObject.SetActive(false);
                continue;
            }
            else
            {
                view.HallowsReItemPos[i].PlayForward();
                view.HallowsReItemScale[i].PlayForward();
                if (!isfirst)
                {
                    delayID = BehaviourUtil.DelayCall(view.HallowsReItemPos[i].delay + view.HallowsReItemPos[i].duration, PalyEffect);                   
                    isfirst = true;
                }
            }
        }
    }

    /// <summary>
    /// Loyalty props result, following the same sequence over the loyalty slots.
    /// </summary>
    public void LoyaltyReBack(ZEvent e)//忠魂道具回收
    {
        view.Box_go.SetActive(true);
        bool isfirst = false;
        isCanCLick = false;
        setButtonBoxState(isCanCLick);
        view.ui_huishou_xuanwo_dianji_ps.Play();
        view.loyaltyPropsReItemTR.ResetToBeginning();
        view.loyaltyPropsReItemTR.PlayForward();
        for (int i = 0; i < view.loyaltyPropsReItemPos.Length; i++)
        {
            if (string.IsNullOrEmpty(view.loyaltyPropsReItemList[i].ID))
            {
                view.loyaltyPropsReItemPos[i].gameObject.SetActive(false);
                continue;
            }
            else
            {
                view.loyaltyPropsReItemPos[i].PlayForward();
                view.loyaltyPropsReItemScale[i].PlayForward();
                if (!isfirst)
                {
                    delayID = BehaviourUtil.DelayCall(view.loyaltyPropsReItemPos[i].delay + view.loyaltyPropsReItemPos[i].duration, PalyEffect);                    
                    isfirst = true;
                }
            }
        }
    }
    

    public void LoyaltyReBornBack(ZEvent e)//忠魂碎片回收重生
    {
        // Single-item result. It clears the selected ID and redraws before the chest effect plays,
        // locks input, and hands out rewards after a fixed 3 seconds unless a tap on Box_go
        // cancels the timer and does it first.
        view.Box_go.SetActive(true);
        data.CurSelectLoyaltyReBornID = "";
        RefreshFace();
        view.ui_huishou_baowu_ps.Play();
        isCanCLick = false;
        setButtonBoxState(isCanCLick);
        delayID = BehaviourUtil.DelayCall(3, () => { PlayReward(); });
    }


    public void RecoveryWait(ZEvent e)
    {
        // Lets other code lock or unlock input. A bool argument sets isCanCLick and the colliders,
        // a null argument is ignored, and an argument of any other type throws at the cast.
        if(e.arg != null)
        {
            isCanCLick = (bool)e.arg;
            setButtonBoxState(isCanCLick);
        }
    }

    public void TreasureReBack(ZEvent e)//宝物回收
	{
        // Same single-item sequence for treasure: clear, redraw, effect, lock, then rewards after
        // 3 seconds.
        view.Box_go.SetActive(true);
        data.CurSeleteTreasureID = "";
		RefreshFace();
        view.ui_huishou_baowu_ps.Play();
        isCanCLick = false;
        setButtonBoxState(isCanCLick);
        delayID=BehaviourUtil.DelayCall(3,()=>{PlayReward();});
        
	}
    public void EquipRebornReBack(ZEvent e)//装备回收重生
    {
        // Same single-item sequence, clearing the equip reborn ID.
        view.Box_go.SetActive(true);
        data.CurSeleteEquipRebornID = "";
        RefreshFace();
        view.ui_huishou_baowu_ps.Play();
        isCanCLick = false;
        setButtonBoxState(isCanCLick);
        delayID = BehaviourUtil.DelayCall(3, () => { PlayReward(); });

    }
	public void HeroReBack(ZEvent e)//英雄回收
	{
        // Same single-item sequence, resetting the hero ID to zero.
        view.Box_go.SetActive(true);
        data.CurSeleteHeroID = 0;
		RefreshFace();
        view.ui_huishou_baowu_ps.Play();
        isCanCLick = false;
        setButtonBoxState(isCanCLick);
        delayID = BehaviourUtil.DelayCall(3, () => { PlayReward(); });
	}
    public void PetBeRebornBack(ZEvent e)//兽魄回收重生
    {
        // Same single-item sequence, clearing the pet ID.
        view.Box_go.SetActive(true);
        data.CurSeleteBeRebornPetId = "";
        RefreshFace();
        view.ui_huishou_baowu_ps.Play();
        isCanCLick = false;
        setButtonBoxState(isCanCLick);
        delayID = BehaviourUtil.DelayCall(3, () => { PlayReward(); });
    }

    public void BeautyRebornBack(ZEvent e)//佳人回收重生
    {
        // Both beauty fields are reset so that the refresh shows the add button again.
        view.Box_go.SetActive(true);
        data.CurSelectBeautyTableId = 0;
        data.CurSelectBeautyId = "";
        RefreshFace();
        view.ui_huishou_baowu_ps.Play();
        isCanCLick = false;
        setButtonBoxState(isCanCLick);
        delayID = BehaviourUtil.DelayCall(3, () => { PlayReward(); });
    }

    public void ArmsBooksDeBack(CEvent.ZEvent e)
    {
        // Same sequence as EquipReBack over the arms book slots. The if/else skips empty slots
        // without needing a continue.
        view.Box_go.SetActive(true);
        bool isfirst = false;
        isCanCLick = false;
        setButtonBoxState(isCanCLick);
        this.view.ui_huishou_xuanwo_dianji_ps.Play();
        view.armsBookDeItemTR.ResetToBeginning();
        view.armsBookDeItemTR.PlayForward();
        for (int i = 0; i < this.view.armsBookDeItemPos.Length; i++)
        {
            if (string.IsNullOrEmpty(this.view.recoveryArmsBooksItemList[i].ID))
            {
                this.view.armsBookDeItemPos[i].gameObject.SetActive(false);
            }
            else
            {
                this.view.armsBookDeItemPos[i].PlayForward();
                this.view.armsBookDeScale[i].PlayForward();
                if (!isfirst)
                {
                    this.delayID = BehaviourUtil.DelayCall(this.view.armsBookDeItemPos[i].delay + this.view.armsBookDeItemPos[i].duration, new System.Action(this.PalyEffect));
                    isfirst = true;
                }
            }
        }
    }
    public void ArmsBookRebornBack(CEvent.ZEvent e)
    {
        // Same single-item sequence, clearing the arms book reborn ID.
        view.Box_go.SetActive(true);
        data.CurSelectArmsBookReID = "";
        RefreshFace();
        view.ui_huishou_baowu_ps.Play();
        isCanCLick = false;
        setButtonBoxState(isCanCLick);
        delayID = BehaviourUtil.DelayCall(3, new System.Action(() => { PlayReward(); }));
    }
    public void PlayReward()
    {
        // Unlocks the panel and moves each queued reward from data.RewardList into propData.
        // Clearing the list afterwards means a repeated call adds nothing again before the rewards
        // face opens.
        view.Box_go.SetActive(false);
        isCanCLick = true;
        setButtonBoxState(isCanCLick);
        for (int i = 0; i < data.RewardList.Count;i++ )
        {
            ALDAREX.GameDataMgr.propData.AddRewardsList(data.RewardList[i]);
        }
        data.RewardList.Clear();
        ALDAREX.FaceCenter.AutoOpenRewardsFace();
    }
	#endregion
	public void RefreshFace()
	{
		// The first two red dots share the equip check. Only the active mode's slots are redrawn,
		// and a mode without a case draws nothing.
		AddAuto_redHint_ny.SetShowState(data.isRecoveryEquipRedHint());
		Equip_redHint_ny.SetShowState(data.isRecoveryEquipRedHint());
        loyaltySoulRedPoint.SetShowState(data.IsLoyaltyRedPoint());
		switch(data.recoveryType)
		{
			case RecoveryData.RecoveryType.Equip:
			    RefreshEquipItem();
			    break;
            case RecoveryData.RecoveryType.Treasure:
			    RefreshTreasureItem();
			    break;
			case RecoveryData.RecoveryType.Hero:
                RefreshHeroItem();
			    break;
            case RecoveryData.RecoveryType.Pet_resolve:
                RefreshPetResolveItem();
                break;
            case RecoveryData.RecoveryType.Pet_beReborn:
                RefreshPetBeRebornItem();
                break;
            case RecoveryData.RecoveryType.GodEquip:
                RefreshGodEquipItem();
                break;
            case RecoveryData.RecoveryType.EquipReborn:
                RefreshEquipRebornItem();
                break;
            case RecoveryData.RecoveryType.Hallows:
                RefreshHallowsRebornItem();
                break;
            case RecoveryData.RecoveryType.Beauty:
                RefreshBeautyRebornItem();
                break;
            case RecoveryData.RecoveryType.LoyaltyProps:
                RefreshLoyaltyPropsItem();
                break;
            case RecoveryData.RecoveryType.LoyaltyRebron:
                RefreshLoyaltyReBornItem();
                break;
            case RecoveryData.RecoveryType.ArmsBookDe:
                RefreshArmsBookDeItem();
                break;
            case RecoveryData.RecoveryType.ArmsBooksRe:
                RefreshArmsBookReBornItem();
                break;
			default:
                break;

		}
	}
	public void RefreshEquipItem()//刷新装备item
	{
        // Shows the player's Feat total. Each slot view is initialised with its ID and index, so
        // view.recoveryItem needs at least as many entries as the selection array.
        view.Label_renownNum_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.playerData.Feat);
        for (int i = 0; i < data.CurSeleteEquipList.Length; i++)
        {
            view.recoveryItem[i].Init(data.CurSeleteEquipList[i], i);
        }
	}
    public void RefreshGodEquipItem()//刷新神装item
    {
        // Shows the player's HeavenElites total. An ID of zero in a slot is the empty state that
        // GodEquipReBack tests for.
        view.Label_GodrenownNum_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.playerData.HeavenElites);
        for (int i = 0; i < data.CurSeleteGodEquipList.Length; i++)
        {
            view.recoveryGodEquipItem[i].Init(data.CurSeleteGodEquipList[i], i);
        }
    }
	public void RefreshTreasureItem()//刷新宝物item
	{
		// With an ID selected, it shows the icon and the remove button and hides the add button,
		// passing the icon setup to SetIconType as a callback. With no ID it does the reverse.
		if (!string.IsNullOrEmpty(data.CurSeleteTreasureID))
		{
			view.Treasure_inicon.mTransform.gameObject.SetActive(true);
			view.Treasure_AddBtn_btn.gameObject.SetActive(false);
			view.Treasure_Remove_btn.gameObject.SetActive(true);
			view.Treasure_inicon.SetIconType(() =>{
	            view.Treasure_inicon.EquipIcon.Initialize(data.CurSeleteTreasureID);
			});
		}
		else
		{
			view.Treasure_AddBtn_btn.gameObject.SetActive(true);
			view.Treasure_inicon.mTransform.gameObject.SetActive(false);
			view.Treasure_Remove_btn.gameObject.SetActive(false);
		}        
	}
    public void RefreshHeroItem()//刷新英雄item
	{
	    // Zero is the no-hero state; the icon callback receives the numeric hero ID.
	    if (0 != data.CurSeleteHeroID)
		{
		    view.Hero_inicon.mTransform.gameObject.SetActive(true);
            view.Hero_AddBtn_btn.gameObject.SetActive(false);
            view.Hero_Remove_btn.gameObject.SetActive(true);
            view.Hero_inicon.SetIconType(()=>{
                view.Hero_inicon.HeroIcon.Initialize(data.CurSeleteHeroID);} );
		}
		else
		{
		    view.Hero_AddBtn_btn.gameObject.SetActive(true);
		    view.Hero_inicon.mTransform.gameObject.SetActive(false);
            view.Hero_Remove_btn.gameObject.SetActive(false);
		}
	}
    public void RefreshPetResolveItem()//刷新宠物化灵item
    {
        // Each resolve slot gets its pet ID and index, and empty IDs give empty slots.
        for (int i = 0; i < data.CurSeleteResolvePetList.Length; i++)
        {
            view.petResolveItemList[i].Init(data.CurSeleteResolvePetList[i],i);
        }
    }
    public void RefreshPetBeRebornItem()//刷新兽魄重生item
    {
        // Unlike the treasure and hero modes, the icon GameObject is not toggled; pet_inicon.Clear
        // empties it instead.
        if (!string.IsNullOrEmpty(data.CurSeleteBeRebornPetId))
        {
            view.PetBeReborn_AddBtn_btn.gameObject.SetActive(false);
            view.PetBeReborn_Remove_btn.gameObject.SetActive(true);
            view.pet_inicon.SetIconType(() =>
                {
                    view.pet_inicon.PetIcon.Initialize(data.CurSeleteBeRebornPetId);
                });
        }
        else
        {
            view.pet_inicon.Clear();
            view.PetBeReborn_AddBtn_btn.gameObject.SetActive(true);
            view.PetBeReborn_Remove_btn.gameObject.SetActive(false);
        }       
    }

    public void RefreshEquipRebornItem()//刷新装备重生Item
    {
        // Same add, remove and icon switching as the treasure mode, with its own equip icon.
        if (!string.IsNullOrEmpty(data.CurSeleteEquipRebornID))
        {
            view.EquipReborn_inicon.mTransform.gameObject.SetActive(true);
            view.EquipReborn_AddBtn_btn.gameObject.SetActive(false);
            view.EquipReborn_Remove_btn.gameObject.SetActive(true);
            view.EquipReborn_inicon.SetIconType(() =>{
				view.EquipReborn_inicon.EquipIcon.Initialize(data.CurSeleteEquipRebornID);
			});
        }
        else
        {
            view.EquipReborn_AddBtn_btn.gameObject.SetActive(true);
            view.EquipReborn_inicon.mTransform.gameObject.SetActive(false);
            view.EquipReborn_Remove_btn.gameObject.SetActive(false);
        }
    }

    public void RefreshHallowsRebornItem()//炼器
    {
        // Each hallows slot gets its ID and index. The view list must be at least as long as the
        // selection.
        for (int i = 0; i < data.CurSelectHallowsList.Length; i++)
        {
            view.hallowsReItemList[i].Init(data.CurSelectHallowsList[i], i);
        }
    }

    //佳人重生
    public void RefreshBeautyRebornItem()
    {
        // The icon is built from the table ID, while the string ID is only checked. Both must be
        // set for the filled state.
        if (!string.IsNullOrEmpty(data.CurSelectBeautyId) && data.CurSelectBeautyTableId > 0)
        {
            view.BeautyReborn_AddBtn_btn.gameObject.SetActive(false);
            view.BeautyReborn_Remove_btn.gameObject.SetActive(true);
            view.beautyReborn_inicon.SetIconType(() =>
            {
                view.beautyReborn_inicon.BeautyIcon.Initialize(data.CurSelectBeautyTableId);
            });
        }
        else
        {
            view.beautyReborn_inicon.Clear();
            view.BeautyReborn_AddBtn_btn.gameObject.SetActive(true);
            view.BeautyReborn_Remove_btn.gameObject.SetActive(false);
        }
    }


    public void RefreshLoyaltyPropsItem()//忠魄道具回收
    {
        for (int i = 0; i < data.CurSelectLoyaltyPropsList.Length; i++)
        {
            // Each loyalty props slot gets its ID and index from the selection array.
            view.loyaltyPropsReItemList[i].Init(data.CurSelectLoyaltyPropsList[i], i);
        }
    }
    public void RefreshLoyaltyReBornItem()
    {
        if (!string.IsNullOrEmpty(data.CurSelectLoyaltyReBornID))
        {
            view.LoyaltySoulReBorn_inicon.mTransform.gameObject.SetActive(true);
            view.LoyaltySoulReborn_AddBtn_btn.gameObject.SetActive(false);
            view.LoyaltySoulReborn_Remove_btn.gameObject.SetActive(true);
            // GetLoyaltySoulUnit must return a unit for the selected ID, because its type ID feeds
            // the icon.
            view.LoyaltySoulReBorn_inicon.SetIconType(() => view.LoyaltySoulReBorn_inicon.GoodsIcon.InitializeLoyaltySoul(ALDAREX.GameDataMgr.loyaltySoulData.GetLoyaltySoulUnit(data.CurSelectLoyaltyReBornID).loyaltySoulTypeID, false, true));
        }
        else
        {
            view.LoyaltySoulReborn_AddBtn_btn.gameObject.SetActive(true);
            view.LoyaltySoulReBorn_inicon.mTransform.gameObject.SetActive(false);
            view.LoyaltySoulReborn_Remove_btn.gameObject.SetActive(false);
        }
        // The ingots label is updated in both branches, whether or not anything is selected.
        view.Label_LoyaltySoulRebornNum_txt.text = data.LoyaltyIngots.ToString();
    }

    public void RefreshArmsBookDeItem()
    {
        for (int i = 0; i < data.CurSelectArmsBookDeIDList.Length; i++)
        {
            // Each arms book slot gets its ID and index from the selection array.
            view.recoveryArmsBooksItemList[i].Init(data.CurSelectArmsBookDeIDList[i], i);
        }
    }
    public void RefreshArmsBookReBornItem()
    {
        if (!string.IsNullOrEmpty(data.CurSelectArmsBookReID))
        {
            view.ArmsBookReBorn_inicon.mTransform.gameObject.SetActive(true);
            view.ArmsBookRe_AddBtn_btn.gameObject.SetActive(false);
            view.ArmsBookRe_Remove_btn.gameObject.SetActive(true);
            // The selected ID must be a key in armsBooksDic, because the icon callback reads that
            // entry's ItemID.
            view.ArmsBookReBorn_inicon.SetIconType(() => view.ArmsBookReBorn_inicon.GoodsIcon.Initialize((uint)ALDAREX.GameDataMgr.armsCourtData.armsBooksDic[data.CurSelectArmsBookReID].ItemID));
        }
        else
        {
            view.ArmsBookRe_AddBtn_btn.gameObject.SetActive(true);
            view.ArmsBookReBorn_inicon.mTransform.gameObject.SetActive(false);
            view.ArmsBookRe_Remove_btn.gameObject.SetActive(false);
        }
    }
    //将界面上按钮碰撞全部开启关闭
    public void setButtonBoxState(bool state)
    {
        // Locks or unlocks input by enabling the BoxCollider on each listed control. Every listed
        // control must carry one, or GetComponent returns null and this throws. A new button needs
        // a line here to be locked with the rest during animations.
        view.Toggle_Equip_tog.GetComponent<BoxCollider>().enabled = state;
        view.Toggle_Treasure_tog.GetComponent<BoxCollider>().enabled = state;
        view.Toggle_Hero_tog.GetComponent<BoxCollider>().enabled = state;
        view.Toggle_Hallows_tog.GetComponent<BoxCollider>().enabled = state;
        view.Toggle_LoyaltyPropsReborn_tog.GetComponent<BoxCollider>().enabled = state;
        view.Toggle_LoyaltyProps_tog.GetComponent<BoxCollider>().enabled = state;
		view.Toggle_petBeReborn_tog.GetComponent<BoxCollider>().enabled = state;
		view.Toggle_petResolve_tog.GetComponent<BoxCollider>().enabled = state;
		view.Toggle_GodEquip_tog.GetComponent<BoxCollider>().enabled = state;
		view.Toggle_EquipReborn_tog.GetComponent<BoxCollider>().enabled = state;
         view.Toggle_Beauty_tog.GetComponent<BoxCollider>().enabled = state;
		view.ShopBtn_btn.GetComponent<BoxCollider>().enabled = state;
		view.Button_help_btn.GetComponent<BoxCollider>().enabled = state;
		view.Button_HeroRe_btn.GetComponent<BoxCollider>().enabled = state;
		view.Button_TreasureRe_btn.GetComponent<BoxCollider>().enabled = state;
		view.Button_EquipRe_btn.GetComponent<BoxCollider>().enabled = state;
        view.Button_BeautyRe_btn.GetComponent<BoxCollider>().enabled = state;
		view.Button_addAuto_btn.GetComponent<BoxCollider>().enabled = state;
		view.Treasure_AddBtn_btn.GetComponent<BoxCollider>().enabled = state;
		view.Treasure_Remove_btn.GetComponent<BoxCollider>().enabled = state;
		view.Hero_AddBtn_btn.GetComponent<BoxCollider>().enabled = state;
		view.Hero_Remove_btn.GetComponent<BoxCollider>().enabled = state;
        view.Button_HallowsaddAuto_btn.GetComponent<BoxCollider>().enabled = state;
        view.Button_HallowsRe_btn.GetComponent<BoxCollider>().enabled = state;
        view.BeautyReborn_AddBtn_btn.GetComponent<BoxCollider>().enabled = state;
        view.BeautyReborn_Remove_btn.GetComponent<BoxCollider>().enabled = state;
        view.Button_LoyaltyPropsRe_btn.GetComponent<BoxCollider>().enabled = state;
        view.Button_LoyaltyPropsaddAuto_btn.GetComponent<BoxCollider>().enabled = state;
        view.Button_LoyaltySoulReborn_btn.GetComponent<BoxCollider>().enabled = state;
        view.Button_ArmsBookDe_btn.GetComponent<BoxCollider>().enabled = state;
        view.Button_ArmsBookAddAuto_btn.GetComponent<BoxCollider>().enabled = state;
        view.Button_ArmsBookRe_btn.GetComponent<BoxCollider>().enabled = state;

    }
}
