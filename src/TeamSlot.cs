/*
 * Represents one lineup position on the team screen. SlotState encodes the slot: -3, -1 and -2 are
 * lock states taken from the embattle config (not open, player level too low, gold purchase
 * needed), 0 is empty, and a positive value is the id of the hero placed there. RefreshState
 * recomputes the lock state when it is given a negative state, redraws the background, label and
 * hero icon, and can broadcast TEAM_SLOT_REFRESH. Placing or removing a hero at a location above 4
 * floats text with the attribute change. Placing one there also raises TEAM_SLOT_REIN, which only
 * occupied slots at location 4 or below answer with a particle.
 */
using CEvent;
using UnityEngine;
using ZMG;

public class TeamSlot : UI.ItemBase
{
    /// <summary>
    /// Raised by RefreshState when isSend is true, with SlotLocation as its payload.
    /// </summary>
    public const string TEAM_SLOT_REFRESH = "TEAM_SLOT_REFRESH";
    public const string TEAM_SLOT_REIN = "TEAM_SLOT_REIN";
    public int SlotState { get; set; }
    public uint SlotLocation;

    private InstanceIconItem _icon;
    private UISprite _sprite_bj;
    private UILabel _labelOpenLv;
    private ParticleSystem _particle;

    /// <summary>
    /// Label gradients: the level pair is used for the -1 and -3 states, and the gold pair for -2.
    /// </summary>
    private Color cor_level_lock_tip_top = new Color(0.6392157f, 0.58431375f, 0.5529412f);
    private Color cor_level_lock_tip_bot = new Color(0.23529412f, 0.19215687f, 0.1764706f);
    private Color cor_gold_lock_tip_top = new Color(0.9843137f, 0.9764706f, 0.007843138f);
    private Color cor_gold_lock_tip_bot = new Color(0.95686275f, 0.4f, 0f);

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        _icon = new InstanceIconItem(mTransform, IconType.Icon_hero);
        _sprite_bj = mTransform.GetComponent<UISprite>();
        _labelOpenLv = mTransform.Find("Label").GetComponent<UILabel>();
        Transform trans_particle = mTransform.Find("Effect/buzhen_tisheng");
        // The particle child is optional, and PlayParticle checks for null before using it.
        if (null != trans_particle)
        {
            _particle = trans_particle.GetComponent<ParticleSystem>();
        }

        // Subscribed for the slot's whole lifetime and removed in OnDestroy.
        ZEventCenter.AddEventListener(TEAM_SLOT_REIN, PlayParticle);
        UIEventListener.Get(mTransform.gameObject).onClick = OnClickBtn;
    }

    /// <summary>
    /// Stores the values only; nothing is drawn until RefreshState runs.
    /// </summary>
    public void Init(uint location, int state)
    {
        SlotLocation = location;
        SlotState = state;
    }

    public void RefreshState(int state, bool isSend)
    {
        // isLock is computed on every call but used only when the given state is negative.
        int isLock = 0;
        if (CfgMgr.Instance.GetHeroEmbattleCfg((int)SlotLocation).is_open)
        {
            if (ALDAREX.GameDataMgr.playerData.Level >= CfgMgr.Instance.GetHeroEmbattleCfg((int)SlotLocation).level)
            {
                // Reaching the level is not enough when a gold cost is set: the slot stays locked
                // as -2, and only a cost of 0 gives 0.
                if (CfgMgr.Instance.GetHeroEmbattleCfg((int)SlotLocation).costGold > 0)
                {
                    isLock = -2;
                }
                else
                {
                    isLock = 0;
                }
            }
            else
            {
                isLock = -1;
            }
        }
        else 
        {
            isLock = -3;
        }
        
        // Example: state -1 with a config level of 30 and a player level of 25 gives -1. A state
        // of 0 or a hero id is taken as it is, without checking the config.
        SlotState = state >= 0 ? state : isLock;

        if (SlotState == -1)
        {
            _icon.Clear();
            _sprite_bj.spriteName = "weikaifangkuangjia";
            _labelOpenLv.text = JSUtil.FormatUIString(341, 
                CfgMgr.Instance.GetHeroEmbattleCfg((int)SlotLocation).level);

            _labelOpenLv.gradientTop = cor_level_lock_tip_top;
            _labelOpenLv.gradientBottom = cor_level_lock_tip_bot;
        }
        else if (SlotState == -2)
        {
            _icon.Clear();
            _sprite_bj.spriteName = "weikaifangkuangjia";
            _labelOpenLv.text = JSUtil.FormatUIString(345);

            _labelOpenLv.gradientTop = cor_gold_lock_tip_top;
            _labelOpenLv.gradientBottom = cor_gold_lock_tip_bot;
        }
        else if(SlotState == -3)
        {
            _icon.Clear();
            _sprite_bj.spriteName = "weikaifangkuangjia";
            _labelOpenLv.text = JSUtil.FormatUIString(348);
            _labelOpenLv.gradientTop = cor_level_lock_tip_top;
            _labelOpenLv.gradientBottom = cor_level_lock_tip_bot;
        }
        else if (SlotState == 0)
        {
            _icon.Clear();
            _sprite_bj.spriteName = "weixuanzhongkuangjia";
            _labelOpenLv.text = "";
        }
        else if(!_icon.IsIconLoading)
        {
            // The lambda captures the local CurHero, so it draws the hero looked up here.
            HeroUnit CurHero = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)SlotState);
            _icon.SetIconType(() =>
            {
                _icon.HeroIcon.mTransform.localScale = Vector3.one * 0.8f;
                _icon.HeroIcon.Initialize(CurHero.id);
                _icon.HeroIcon.SetActiveStars((int)CurHero.starLevel, (int)CurHero.heroAwakeLv);
                _icon.HeroIcon.SetActiveLevel(EString.EFormat("{0}", CurHero.lv));
                _icon.HeroIcon.SetJinhuaLv(CurHero.quatily);
            });
        }

        if (isSend)
        {
            ZEventCenter.DispatchEvent(new ZEvent(TEAM_SLOT_REFRESH, SlotLocation));
        }
    }

    public void AddHero(int id)
    {
        // SlotState is set before RefreshState so both agree; a positive id makes RefreshState
        // draw the hero icon.
        SlotState = id;
        RefreshState(SlotState, true);
        if (SlotLocation > 4 && SlotState > 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent(TEAM_SLOT_REIN));
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FT_HERO_REIN, 0,
                GetAttributeArr(true), "", "", "", "", "", "", "", "", "", "");
        }
    }

    public void RemoveHero()
    {
        // The float text is built before SlotState is cleared, because GetAttributeArr finds the
        // hero through SlotState.
        if (SlotLocation > 4 && SlotState > 0)
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FT_HERO_REIN, 0,
                GetAttributeArr(false), "", "", "", "", "", "", "", "", "", "");

        SlotState = 0;
        RefreshState(SlotState, true);
    }

    public string GetAttributeArr(bool isAdd)
    {
        string param = "";
        // Reads the hero named by SlotState, so callers use this method while the slot is
        // occupied.
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)SlotState);
        int add = isAdd ? 1 : -1;
        bool isGiftTwo = ALDAREX.GameDataMgr.vipData.IsHaveGifg(VipGiftType.Gift_2);
        // Config values are in ten-thousandths. Example: attPlus 500 gives 0.05, so an attack of
        // 2000 yields (int)(2000 * 0.05) = 100, or -100 when removing; the cast truncates toward
        // zero. attPlus_T replaces attPlus when the VIP Gift_2 is owned.
        float att = isGiftTwo ? CfgMgr.Instance.GetHeroEmbattleCfg((int)SlotLocation).attPlus_T / 10000f
            : CfgMgr.Instance.GetHeroEmbattleCfg((int)SlotLocation).attPlus / 10000f;
        param += JSUtil.AddAttribute("attack", (int)(add * hero.attack * att)) + "\n";
        param += JSUtil.AddAttribute("phy_def", (int)(add * hero.phy_def * att)) + "\n";
        param += JSUtil.AddAttribute("mag_def", (int)(add * hero.mag_def * att)) + "\n";
        param += JSUtil.AddAttribute("hp", (int)(add * hero.hp * att));

        return param;
    }

    public void PlayParticle(ZEvent ev)
    {
        // Only occupied slots at location 4 or below play, so the slot above 4 that raised the
        // event does not.
        if (null != _particle && SlotLocation <= 4 && SlotState > 0)
        {
            _particle.Play();
        }
    }

    public void OnClickBtn(GameObject go)
    {
        // -1 and -3 ignore clicks, and 0 also does nothing because no branch matches it.
        if (SlotState == -1 || SlotState == -3)
        {
            return;
        }
        else if(SlotState == -2)
        {
            // The dialog gets one action, OnSureBuySlot, along with two button labels.
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(346,
                CfgMgr.Instance.GetHeroEmbattleCfg((int)SlotLocation).costGold), 
                DialogType.None, new System.Action[] { OnSureBuySlot}, new string[] { JSUtil.FormatUIString(24), JSUtil.FormatUIString(23) }, false, false);
            
        }
        else if (SlotState > 0)
        {
            RemoveHero();
        }
    }

    private void OnSureBuySlot()
    {
        // The purchase stops if IsGoldFulfil reports too little gold for the config cost.
        if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint) CfgMgr.Instance.GetHeroEmbattleCfg((int) SlotLocation).costGold))
        {
            return;
        }

        // The listener is added before the request is sent, so the response event can be caught.
        ZEventCenter.AddEventListener("EV_TEAM_BUY_SLOT", ResBuySlot);
        MsgHero.Instance.ReqBuyHeroSlot(SlotLocation);
    }

    private void ResBuySlot(ZEvent ev)
    {
        // Unsubscribes at once so one response is handled per purchase; the slot then becomes
        // empty and announces the change.
        ZEventCenter.RemoveEventListener("EV_TEAM_BUY_SLOT", ResBuySlot);
        SlotState = 0;
        RefreshState(SlotState, true);
    }

    public override void OnDestroy()
    {
        // The shared event listener is removed first, so the event no longer reaches this slot.
        ZEventCenter.RemoveEventListener(TEAM_SLOT_REIN, PlayParticle);
        base.OnDestroy();
        _sprite_bj = null;
        _icon.Clear();
        _icon = null;
        _labelOpenLv = null;
        _particle = null;
    }
}
