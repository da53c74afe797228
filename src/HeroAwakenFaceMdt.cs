/*
 * Awakening panel for the currently selected hero. UpdataFace rereads the hero, picks the awaken
 * config for the next level and shows three materials: the hero's next_ship item plus aweak_item2
 * and aweak_item3. It also shows their owned/required counts, the attribute names and values, and
 * before/after stats. OnOpen subscribes to USING_PROP, which refreshes the panel, and to
 * EV_HERO_AWAKEN, which closes it; OnClose removes both listeners. The awaken button is active
 * only when all three counts meet their requirements.
 */
using UnityEngine;
using CEvent;
using UI;
using Ixlarel.Asset;

public class HeroAwakenFaceMdt : MediatorBase<HeroAwakenUIPanel>
{
    /// <summary>
    /// Icon wrappers for the three materials. The first one shows the next_ship item.
    /// </summary>
    InstanceIconItem propIcon01;
    InstanceIconItem propIcon02;
    InstanceIconItem propIcon03;

    /// <summary>
    /// Config for the hero's next awaken level, set in UpdataFace. The click handlers read it, so
    /// it reflects the last refresh.
    /// </summary>
    JSCAweakCfg aweakCfg;
    HeroUnit heroUnit;

    /// <summary>
    /// Labels found by GetComponentsInChildren, filled index by index from the awaken attribute
    /// arrays.
    /// </summary>
    UILabel[] AttKeyArr;
    UILabel[] AttValueArr;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.HeroAwakenFace); }
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("USING_PROP", UpdataFace);
        ZEventCenter.RemoveEventListener("EV_HERO_AWAKEN", AwakenSuccess);
    }

    public override void OnOpen()
    {
        ZEventCenter.AddEventListener("USING_PROP", UpdataFace);
        ZEventCenter.AddEventListener("EV_HERO_AWAKEN", AwakenSuccess);
        UpdataFace(null);
    }

    public override void OnInit()
    {
        propIcon01 = new InstanceIconItem(view.PropIcon01_go, IconType.Icon_goods);
        propIcon02 = new InstanceIconItem(view.PropIcon02_go, IconType.Icon_goods);
        propIcon03 = new InstanceIconItem(view.PropIcon03_go, IconType.Icon_goods);

        AttKeyArr = view.AttKeyGo_go.GetComponentsInChildren<UILabel>();
        AttValueArr = view.AttValueGo_go.GetComponentsInChildren<UILabel>();

        UIEventListener.Get(view.Awaken_go).onClick = AwakenClick;
        UIEventListener.Get(view.CurrencyChip_go).onClick = CurrencyChipClick;

        UIEventListener.Get(view.PropIconAdd_go).onClick = PropIconTips;
        UIEventListener.Get(view.PropIconAdd02_go).onClick = PropIconTips02;
        UIEventListener.Get(view.PropIconAdd03_go).onClick = PropIconTips03;

        // Only the second material's get-way button stays visible. The handlers for the first and
        // third are still wired.
        view.PropIconAdd_go.SetActive(false);
        view.PropIconAdd03_go.SetActive(false);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        AttKeyArr = null;
        AttValueArr = null;
    }

    void PropIconTips(GameObject go)
    {
        // Uses heroUnit from the last UpdataFace, so the panel must have opened before any click.
        ALDAREX.GameDataMgr.getwayData.id = (uint)heroUnit.config.next_ship;
        ALDAREX.GameDataMgr.getwayData.type = EPropGetwayType.PGT_Prop;
        ALDAREX.FaceCenter.OpenPropGetwayFace();
    }

    void PropIconTips02(GameObject go)
    {
        ALDAREX.GameDataMgr.getwayData.id = (uint)aweakCfg.aweak_item2;
        ALDAREX.GameDataMgr.getwayData.type = EPropGetwayType.PGT_Prop;
        ALDAREX.FaceCenter.OpenPropGetwayFace();
    }

    void PropIconTips03(GameObject go)
    {
        ALDAREX.GameDataMgr.getwayData.id = (uint)aweakCfg.aweak_item3;
        ALDAREX.GameDataMgr.getwayData.type = EPropGetwayType.PGT_Prop;
        ALDAREX.FaceCenter.OpenPropGetwayFace();
    }

    void AwakenClick(GameObject go)
    {
        // Only sends the request. The panel closes later, when EV_HERO_AWAKEN arrives and calls
        // AwakenSuccess.
        MsgHero.Instance.ReqHeroAwaken(heroUnit.id);

    }

    void CurrencyChipClick(GameObject go)
    {
        // Stays -1 when the hero is already at HERO_MAX_AWAKEN. Otherwise it becomes the missing
        // count clamped at zero: needing 30 with 12 owned gives 18, and owning 40 gives 0.
        int buyLastNumber = -1;

        if (heroUnit.heroAwakeLv < ALDAREX.GameDataMgr.heroData.HERO_MAX_AWAKEN)
        {
            int chipCount = (int)ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)heroUnit.config.next_ship);//当前拥有碎片
            buyLastNumber = Mathf.Max( aweakCfg.chip_number - chipCount, 0);
        }

        // The exchange id comes from the item config of the star config's piece, not from
        // next_ship.
        ALDAREX.FaceCenter.OpenExchangeFace(ExchangeUIData.EXCHANG_TYPE.ET_TO_HERO_CHIP,
            CfgMgr.Instance.GetItemCfg(heroUnit.HeroStarCfg.piece).exchangeID, 
            buyLastNumber);
    }

    public void AwakenSuccess(ZEvent ev)
    {
        ALDAREX.FaceCenter.CloseHeroAwakenFace();
    }

    public void UpdataFace(ZEvent ev)
    {
        // The hero is looked up again on each refresh, so a change of selection is picked up on
        // the next event.
        heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        // At max awaken the panel closes before any config for level+1 is looked up.
        if (heroUnit.heroAwakeLv == ALDAREX.GameDataMgr.heroData.HERO_MAX_AWAKEN)
        {
            ALDAREX.FaceCenter.CloseHeroAwakenFace();
            return;
        }

        // Everything below shows the requirements and gains of moving from heroAwakeLv to
        // heroAwakeLv+1.
        aweakCfg = heroUnit.GetHeroAwakenCfg((int)heroUnit.heroAwakeLv + 1);
      

        SetAttKey();
        SetAttValue();
        uint itemNum01 = ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)heroUnit.config.next_ship);
        uint itemNum02 = ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)aweakCfg.aweak_item2);
        uint itemNum03 = ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)aweakCfg.aweak_item3);
        // The button is enabled only if all three owned counts reach their required numbers.
        SetButtonState(view.Awaken_go, itemNum01 >= aweakCfg.chip_number && itemNum02 >= aweakCfg.aweak_number2 && itemNum03 >= aweakCfg.aweak_number3);

        // The count text is prefixed with an NGUI colour tag: green when the requirement is met,
        // red when it is not.
        if (itemNum01 >= aweakCfg.chip_number)
            view.PropIcon01_txt.text = EString.EFormat("[00ff00]{0}/{1}", itemNum01, aweakCfg.chip_number);
        else
            view.PropIcon01_txt.text = EString.EFormat("[ff0000]{0}/{1}", itemNum01, aweakCfg.chip_number);

        if (itemNum02 >= aweakCfg.aweak_number2)
            view.PropIcon02_txt.text = EString.EFormat("[00ff00]{0}/{1}", itemNum02, aweakCfg.aweak_number2);
        else
            view.PropIcon02_txt.text = EString.EFormat("[ff0000]{0}/{1}", itemNum02, aweakCfg.aweak_number2);

        // Unlike the first two counts, the third pair is formatted through JSUtil.NumToString.
        if (itemNum03 >= aweakCfg.aweak_number3)          
            view.PropIcon03_txt.text = EString.EFormat("[00ff00]{0}/{1}", JSUtil.NumToString(itemNum03, 1), JSUtil.NumToString((uint)aweakCfg.aweak_number3, 1));
        else
            view.PropIcon03_txt.text = EString.EFormat("[ff0000]{0}/{1}", JSUtil.NumToString(itemNum03, 1), JSUtil.NumToString((uint)aweakCfg.aweak_number3, 1));
        


        // SetColor receives whether any of the item is owned at all, not whether the requirement
        // is met.
        propIcon01.SetIconType(() =>
        {
            (propIcon01.GoodsIcon).Initialize((uint)heroUnit.config.next_ship);
            (propIcon01.GoodsIcon).SetColor(itemNum01 != 0);
        });
        propIcon02.SetIconType(() =>
        {
            (propIcon02.GoodsIcon).Initialize((uint)aweakCfg.aweak_item2);
            (propIcon02.GoodsIcon).SetColor(itemNum02 != 0);
        });
        propIcon03.SetIconType(() =>
        {
            (propIcon03.GoodsIcon).Initialize((uint)aweakCfg.aweak_item3);
            (propIcon03.GoodsIcon).SetColor(itemNum03 != 0);
        });
        // Ratio of owned to required next_ship items. 12 of 30 gives 0.4, and holding more than
        // required gives a ratio above 1.
        view.PropIconBar_sp.fillAmount = 1.0f* itemNum01 / aweakCfg.chip_number;


        // The before label uses the current awaken level, while both after labels use the next
        // level with the same UI string.
        view.beforeStart_txt.text = JSUtil.FormatUIString(40904, heroUnit.heroAwakeLv);
        view.afterStart_txt.text = JSUtil.FormatUIString(40905, heroUnit.heroAwakeLv + 1);
        view.AwakenLv_txt.text = JSUtil.FormatUIString(40905, heroUnit.heroAwakeLv + 1);

        // Stats are computed at star level plus awaken level; the after block below adds one. With
        // star 3 and awaken 1, it compares level 4 with level 5.
        float att = Formula.ComputStarUpGrowUp(heroUnit.starLevel + heroUnit.heroAwakeLv, heroUnit.Intelligence, heroUnit.HeroUpgradeCfg.attack_add);
        float hp = Formula.ComputStarUpGrowUp(heroUnit.starLevel + heroUnit.heroAwakeLv, heroUnit.Intelligence, heroUnit.HeroUpgradeCfg.hp_add);
        float phydef = Formula.ComputStarUpGrowUp(heroUnit.starLevel + heroUnit.heroAwakeLv, heroUnit.Intelligence, heroUnit.HeroUpgradeCfg.phy_def_add);
        float magdef = Formula.ComputStarUpGrowUp(heroUnit.starLevel + heroUnit.heroAwakeLv, heroUnit.Intelligence, heroUnit.HeroUpgradeCfg.mag_def_add);
        view.beforeAtt_txt.text = EString.EFormat("{0}\n{1}\n{2}\n{3}", att, hp, phydef, magdef);

        att = Formula.ComputStarUpGrowUp(heroUnit.starLevel + heroUnit.heroAwakeLv + 1, heroUnit.Intelligence, heroUnit.HeroUpgradeCfg.attack_add);
        hp = Formula.ComputStarUpGrowUp(heroUnit.starLevel + heroUnit.heroAwakeLv + 1, heroUnit.Intelligence, heroUnit.HeroUpgradeCfg.hp_add);
        phydef = Formula.ComputStarUpGrowUp(heroUnit.starLevel + heroUnit.heroAwakeLv + 1, heroUnit.Intelligence, heroUnit.HeroUpgradeCfg.phy_def_add);
        magdef = Formula.ComputStarUpGrowUp(heroUnit.starLevel + heroUnit.heroAwakeLv + 1, heroUnit.Intelligence, heroUnit.HeroUpgradeCfg.mag_def_add);
        view.afterAtt_txt.text = EString.EFormat("{0}\n{1}\n{2}\n{3}", att, hp, phydef, magdef);
    }

    public void SetAttKey()
    {
        // The returned array must have at least as many entries as AttKeyArr has labels, and the
        // same holds for the values below.
        string[] attKey = heroUnit.GetHeroAwakenAtt((int)heroUnit.heroAwakeLv + 1);
        for (int i = 0; i < AttKeyArr.Length; i++)
        {
            AttKeyArr[i].text = attKey[i];
        }
    }

    public void SetAttValue()
    {
        string[] attValue = heroUnit.GetHeroAwakenAttValue((int)heroUnit.heroAwakeLv + 1);
        for (int i = 0; i < AttValueArr.Length; i++)
        {
            AttValueArr[i].text = attValue[i];
        }
    }

    /// <summary>
    /// The awaken effect and the button's collider are switched together with the button state.
    /// </summary>
    void SetButtonState(GameObject go, bool isActive)
    {
        view.HeroAwakenEffect_go.SetActive(isActive);
        go.GetComponent<BoxCollider>().enabled = isActive;
        UIButton uiBtn = go.transform.GetComponent<UIButton>();
        if (uiBtn != null)
        {
            // A UIButton gets its disabled colour set to cyan before its state changes. Without a
            // UIButton the sprite is tinted directly: white when active and cyan (red channel 0)
            // when inactive.
            uiBtn.disabledColor = new Color(0, 1, 1);
            uiBtn.SetState(isActive ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled, true);
        }
        else
        {
            go.GetComponent<UISprite>().color = new Color(isActive ? 1 : 0, 1, 1);
        }
    }
}
