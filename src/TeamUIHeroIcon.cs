/*
 * Hero icon inside a team slot grid, used by the prefabs at the three listed paths. Init sets the
 * slot index and a panel id, and UpdateView draws a hero. The LockSlot and UnLockSlot methods set
 * SlotState (-3, -1, -2 or 0) together with the background sprite, the label and whether the
 * collider takes clicks. Only the gold lock (-2) reacts to clicks: it opens a purchase dialog
 * whose confirmation sends a buy request, and the slot unlocks when EV_TEAM_BUY_SLOT arrives. The
 * red dot follows panelId.
 */
using UnityEngine;
using CEvent;

public class TeamUIHeroIcon : UI.ItemBase {

    public const string PATH = "UI/TeamUI/TeamUIHeroIcon.prefab";
    public const string PATH_MINGGE = "UI/MingGe/TeamUIHeroIcon.prefab";
    public const string PATH_ARMSCOURT = "UI/ArmsCourtUI/TeamUIHeroIcon.prefab";
    public int SlotIndex;
    /// <summary>
    /// Chooses the rule in RefreshRedPointState: 1 shows the hints, 2 hides them, and any other
    /// value leaves the dot unchanged.
    /// </summary>
    private int panelId;
    public int  SlotState;
    /// <summary>
    /// Id of the hero shown; ClearIcon resets it to 0 to mean no hero.
    /// </summary>
    public uint ID;
    public HeroUnit CurHero;

    // transform
    private UISprite _spriteBg;
    private UILabel _labelOpenLv;
    private InstanceIconItem _InsIcon;
    private NotifyItem _redPoint;
    private BoxCollider _boxCollider;

	public override void OnAwake(GameObject viewGO) 
	{		
		base.OnAwake (viewGO);
		_spriteBg    = mTransform.GetComponent<UISprite>();
		_labelOpenLv = mTransform.Find("LabelOpenLv").GetComponent <UILabel> ();
        _InsIcon     = new InstanceIconItem(mTransform, IconType.Icon_hero);
        _redPoint    = new NotifyItem(mTransform.Find("Sprite_red_point"));
        _boxCollider = mTransform.GetComponent<BoxCollider>();

        UIEventListener.Get (mTransform.gameObject).onClick += OnClickBtn;
	}

    public override void OnDestroy()
    {
        // Removes a possibly pending purchase listener so a late response does not reach this
        // destroyed icon.
        ZEventCenter.RemoveEventListener("EV_TEAM_BUY_SLOT", ResBuySlot);
        Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        _spriteBg = null;
        _labelOpenLv = null;
        _InsIcon.Clear();
        _InsIcon = null;
        _redPoint.Clear();
        _redPoint = null;
        _boxCollider = null;
    }

    public void Init(int slotId, int panelId)
    {
        SlotIndex = slotId;
        this.panelId = panelId;
        // The dot starts hidden until RefreshRedPointState runs.
        HidRedPointState();
    }

    public void UpdateView(HeroUnit unit, bool isforceUpdate = true)
    {
        if (unit == null)
        {
            ClearIcon();
            return;
        }

        // With isforceUpdate false, the same hero id is skipped; the default true always redraws.
        if (ID == unit.id && !isforceUpdate)
            return;

        ID = unit.id;
        CurHero = unit;
        // The callback reads the CurHero field when it runs, so it uses whichever hero is current
        // at that point.
        _InsIcon.SetIconType(() =>
        {
            _InsIcon.HeroIcon.Init(CurHero.Icon, HeroData.GetIconQuatily(CurHero.quatily),
                HeroData.GetIconBasemap(CurHero.quatily));
            _InsIcon.HeroIcon.SetActiveStars((int)CurHero.starLevel, (int)CurHero.heroAwakeLv);
            _InsIcon.HeroIcon.SetActiveLevel(EString.EFormat("{0}", CurHero.lv));
            _InsIcon.HeroIcon.SetJinhuaLv(CurHero.quatily);
            _InsIcon.HeroIcon.SetGrade(CurHero.config.quatilyforshow);
        });
    }

    public void RefreshRedPointState()
    {
        // ID is tested first, so CurHero is not read when no hero is set. A hero whose lineup is
        // HL_WITHOUT also gets no dot.
        if (ID <= 0 || CurHero.lineup == HERO_LINEUP.HL_WITHOUT)
        {
            HidRedPointState();
            return;
        }

        if (panelId == 1)
        {
            // The dot shows if any of the three checks is true.
            _redPoint.SetShowState(ALDAREX.GameDataMgr.heroData.CanExchangeEquip(ID)
                                   || ALDAREX.GameDataMgr.heroData.CanStrengthenAndRefineEquipHero(ID)
                                   || ALDAREX.GameDataMgr.hallowsData.IsCanChangeOrForingHallowsOne(CurHero));
        }
        else if (panelId == 2)
        {
            HidRedPointState();
        }
    }

    public void HidRedPointState()
    {
        _redPoint.SetShowState(false);
    }

    /// <summary>
    /// Sets the dot directly, without the panelId rule.
    /// </summary>
    public void RedPointInRune(bool isShow)
    {
        _redPoint.SetShowState(isShow);
    }

    public void RedPointArmsBook(bool isShow)
    {
        _redPoint.SetShowState(isShow);
    }

    public void LockSlot_version()
    {
        SlotState = -3;
        _spriteBg.spriteName = "weikaifangkuangjia";
        _labelOpenLv.text = JSUtil.FormatUIString(348);
        // Turning the collider off makes -3 and -1 locked slots ignore clicks.
        _boxCollider.enabled = false;
    }

    public void LockSlot_lv()
    {
        SlotState = -1;
        _spriteBg.spriteName = "weikaifangkuangjia";
        _labelOpenLv.text = JSUtil.FormatUIString(341, CfgMgr.Instance.GetHeroEmbattleCfg(SlotIndex).level);
        _boxCollider.enabled = false;
    }

    public void LockSlot_gold()
    {
        SlotState = -2;
        _spriteBg.spriteName = "weikaifangkuangjia";
        _labelOpenLv.text = JSUtil.FormatUIString(347);
        // The gold lock stays clickable so OnClickBtn can offer the purchase.
        _boxCollider.enabled = true;
    }

    public void UnLockSlot()
    {
        SlotState = 0;
        _spriteBg.spriteName = "weixuanzhongkuangjia";
        _labelOpenLv.text = "";
        _boxCollider.enabled=true;
    }
	
	public void ClearIcon()
	{
		ID = 0;
		CurHero = null; 
        // The null check lets ClearIcon run even after OnDestroy has dropped the icon helper.
        if (_InsIcon != null)
        {
            _InsIcon.Clear();
        }
	}

    private void OnClickBtn(GameObject go)
    {
        if (SlotState == -2)
        {
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(346,
                CfgMgr.Instance.GetHeroEmbattleCfg(SlotIndex).costGold),
                DialogType.None, new System.Action[] { OnSureBuySlot }, new string[] { JSUtil.FormatUIString(24), JSUtil.FormatUIString(23) }, false, false);
        }
    }


    private void OnSureBuySlot()
    {
        // The purchase stops when IsGoldFulfil fails for the config cost of this slot index.
        if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)CfgMgr.Instance.GetHeroEmbattleCfg(SlotIndex).costGold))
        {
            return;
        }

        // The listener is added before the request and removed in ResBuySlot, so one response is
        // handled.
        ZEventCenter.AddEventListener("EV_TEAM_BUY_SLOT", ResBuySlot);
        MsgHero.Instance.ReqBuyHeroSlot((uint)SlotIndex);
    }

    private void ResBuySlot(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener("EV_TEAM_BUY_SLOT", ResBuySlot);
        UnLockSlot();
    }

    public int GetSlotPage()
    {
        // Indexes below 7 are page 0 and 7 or more are page 1; for example 6 gives 0 and 7 gives
        // 1.
        if (SlotIndex < 7)
        {
            return 0;
        }
        else
            return 1;
    }
}
