/*
 * Shows one hero in the hero list as either an owned hero card (level, soul level, state, upgrade
 * red point) or a shard card (shard count, fill bar, compose or obtain button). UpdateView picks
 * the mode from the hero's state and rebinds the click handlers. Clicks start server requests and
 * add one-shot event listeners. The response handlers remove those listeners and open the info
 * face or the compose face, and OnDestroy removes them too in case no response arrives.
 */
using UnityEngine;
using CEvent;
using ZMG;

/// <summary>
/// 英雄item
/// </summary>
public class HeroItem : UI.ItemBase
    {

    public const string NAME = "UI/Hero/HeroUI/HeroItem.prefab";
    /// <summary>
    /// Fixed row height exposed as a constant.
    /// </summary>
    public const int ITEM_HEIGHT = 254;
    public HeroUnit curHero;
    /// <summary>
    /// True when the hero is not owned or can be composed. It is set in UpdateView and chooses
    /// which card is shown.
    /// </summary>
    public bool isChip;
    //记录合成英雄的和ID，便于判断
    private uint cacheHeroId;
    /// <summary>
    /// 重画用的父节点
    /// </summary>
    private GameObject objOffse;
    /// <summary>
    /// 英雄类型提示用的父节点
    /// </summary>
    private GameObject heroTypeTip;
    private NotifyItem redPoint;
    private InstanceIconItem insIcon;
    private UILabel heroName;
    private UISprite attackType;
    private GameObject objHeroItem;
    private UILabel labelLv;
    private UILabel labelWuhunLv;
    private UISprite SpriteState;
    private GameObject objHeroChipItem;
    private GameObject button_chip;
    private UILabel labelChipNum;
    private UISprite spriteChipNum;

    public override void OnAwake(GameObject viewGO)
        {
        base.OnAwake(viewGO);
        objOffse = mTransform.Find("Obj_offse").gameObject;
        heroTypeTip = mTransform.Find("Obj_offse/SpriteBG/Obj_heroType").gameObject;
        redPoint = new NotifyItem(mTransform.Find("Obj_offse/SpriteBG/Obj_iconPos/Sprite_redPointTip"));
        insIcon = new InstanceIconItem(mTransform.Find("Obj_offse/SpriteBG/Obj_iconPos"), IconType.Icon_hero);
        heroName = mTransform.Find("Obj_offse/SpriteBG/Label_name").GetComponent<UILabel>();
        attackType = mTransform.Find("Obj_offse/SpriteBG/Sprite_attackType").GetComponent<UISprite>();
        objHeroItem = mTransform.Find("Obj_offse/SpriteBG/Obj_hero").gameObject;
        labelLv = mTransform.Find("Obj_offse/SpriteBG/Obj_hero/Label_level/Label_level").GetComponent<UILabel>();
        labelWuhunLv = mTransform.Find("Obj_offse/SpriteBG/Obj_hero/Label_wuhun/Label_wuhun").GetComponent<UILabel>();
        SpriteState = mTransform.Find("Obj_offse/SpriteBG/Obj_hero/Sprite_state").GetComponent<UISprite>();
        objHeroChipItem = mTransform.Find("Obj_offse/SpriteBG/Obj_heroChip").gameObject;
        button_chip = mTransform.Find("Obj_offse/SpriteBG/Obj_heroChip/Button_operation").gameObject;
        labelChipNum = mTransform.Find("Obj_offse/SpriteBG/Obj_heroChip/Sprite_numBg/Label_num").GetComponent<UILabel>();
        spriteChipNum = mTransform.Find("Obj_offse/SpriteBG/Obj_heroChip/Sprite_numBg/Sprite_num_foreground").GetComponent<UISprite>();
        }

    public override void OnDestroy()
        {
        // Drops any listener still waiting for a reply, so a destroyed item is not called back.
        ZEventCenter.RemoveEventListener("EV_HERO_REQ_INFO", ResHeroInfo);
        ZEventCenter.RemoveEventListener("EV_HERO_COMPOSE", ResHeroCompose);

        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        objOffse = null;
        heroTypeTip = null;
        redPoint.Clear();
        redPoint = null;
        insIcon.Clear();
        insIcon = null;
        heroName = null;
        attackType = null;
        objHeroItem = null;
        SpriteState = null;
        labelLv = null;
        labelWuhunLv = null;
        objHeroChipItem = null;
        button_chip = null;
        labelChipNum = null;
        spriteChipNum = null;
        }


    public void UpdateView(HeroUnit hero)
        {
        curHero = hero;
        // A null hero hides the whole card and skips every other update.
        objOffse.SetActive(curHero != null);
        if (curHero == null)
            {
            return;
            }
        isChip = (curHero.state == HERO_STATE.HERO_OWN_NONE || curHero.state == HERO_STATE.HERO_CAN_COMP);
        // Shard cards show the plain name; owned cards use NameQty.
        heroName.text = isChip ? curHero.name : curHero.NameQty;
        attackType.spriteName = HeroData.GetHeroType(curHero.HeroType);

        if (isChip)
            {
            UpdateHeroChipItem();
            }
        else
            {
            UpdateHeroItem();
            }
        objHeroItem.SetActive(!isChip);
        objHeroChipItem.SetActive(isChip);
        // onClick is assigned, not added to, so calling this on every refresh keeps a single
        // handler.
        UIEventListener.Get(mTransform.Find("Obj_offse/SpriteBG").gameObject).onClick = OnClickOpenInfoPanel;
        UIEventListener.Get(button_chip).onClick = OnClickHeroChip;
        }

    void UpdateHeroItem()
        {
       
        // The red point is shown if any upgrade path is open right now: evolve, star up, awaken,
        // level up, skill, training, or soul upgrade.
        redPoint.SetShowState(ALDAREX.GameDataMgr.heroData.CanJinhuaHero(curHero.id, true) || ALDAREX.GameDataMgr.heroData.CanShengxingHero(curHero.id, true) || ALDAREX.GameDataMgr.heroData.CanAwakenHeroAndProp(curHero.id, true) ||ALDAREX.GameDataMgr.heroData.CanShengjiHero(curHero.id, true) || ALDAREX.GameDataMgr.heroData.CanSkillUpgradeHero(curHero.id) || ALDAREX.GameDataMgr.heroData.CanPeiyangHero(curHero.id) || ALDAREX.GameDataMgr.heroData.CanAwakenHeroAndProp(curHero.id, true) || ALDAREX.GameDataMgr.heroData.CanZhanhunUpgrade(curHero.id));
        insIcon.SetIconType(() =>
            {
            insIcon.HeroIcon.Initialize(curHero.id);
            insIcon.HeroIcon.SetHeroChipFace(false,HeroChipInfoMdt.HeroType.chip);
            insIcon.HeroIcon.SetActiveStars((int)curHero.starLevel, (int)curHero.heroAwakeLv);
            });
        labelLv.text = JSUtil.FormatUIString(817, curHero.lv);
        labelWuhunLv.text = JSUtil.FormatUIString(817, curHero.soulLevel);
        SpriteState.spriteName = HeroData.GetHeroState(curHero.state);
        }

    void UpdateHeroChipItem()
        {
        redPoint.SetShowState(ALDAREX.GameDataMgr.heroData.CanComposeHero(curHero.id));
        insIcon.SetIconType(() =>
            {
            insIcon.HeroIcon.Initialize(curHero.id);
            insIcon.HeroIcon.SetHeroChipFace(true,HeroChipInfoMdt.HeroType.chip);
            insIcon.HeroIcon.SetActiveStars(curHero.InitStar);
            });
        // Counts the owned shards of the configured next piece against the number the hero needs.
        uint pieceNum = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)curHero.NextPiece).num;
        labelChipNum.text = EString.EFormat("{0}/{1}", pieceNum, curHero.PieceCall);
        // The fill is the fraction collected. For example, 30 owned of 50 needed gives 0.6.
        spriteChipNum.fillAmount = (1f * pieceNum) / curHero.PieceCall;
        // A hero that can be composed gets the highlighted button and text 918. Otherwise the
        // button offers text 919.
        if (curHero.state == HERO_STATE.HERO_CAN_COMP)
            {
            button_chip.GetComponent<UISprite>().spriteName = "tiaozhanhuangbutton";
            button_chip.GetComponentInChildren<UILabel>().text = JSUtil.FormatUIString(918);
            }
        else
            {
            button_chip.GetComponent<UISprite>().spriteName = "tiaozhanbutton";
            button_chip.GetComponentInChildren<UILabel>().text = JSUtil.FormatUIString(919);
            }
        }

    void OnClickHeroChip(GameObject go)
        {
        if (curHero == null)
            {
            return;
            }
        // Composing locks 2D touch until the reply arrives. It also snapshots the hero list and
        // registers the one-shot listener before sending the request.
        if (curHero.state == HERO_STATE.HERO_CAN_COMP)
            {
            GlobalGOMgr.Lock2DTouchEvent("LS_HERO");
            cacheHeroId = curHero.id;
            ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
            ZEventCenter.AddEventListener("EV_HERO_COMPOSE", ResHeroCompose);
            MsgHero.Instance.ReqComposeHero(curHero.id);
            //碎片数还不够时，弹出道具获取途径提示框
            }
        else
            {
            // Without enough shards, opens the obtain-route face for the missing piece and its
            // required count.
            ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, (uint)curHero.NextPiece, (uint)curHero.PieceCall);
            ALDAREX.FaceCenter.OpenPropGetwayFace();
            }
        }

    void OnClickOpenInfoPanel(GameObject go)
        {
        if (curHero == null)
            {
            return;
            }
        // Shard cards do not open the info face; only owned heroes request details.
        if (isChip)
            {
            return;
            }
        // The listener is added before the request, so an immediate reply is still caught.
        ZEventCenter.AddEventListener( "EV_HERO_REQ_INFO" , ResHeroInfo);
        ALDAREX.GameDataMgr.heroData.GetHeroUnitSer(curHero.id);
        }

    void ResHeroInfo(ZEvent ev)
        {
        // Removes itself first so it runs once per request. It then sets the selected hero and the
        // default tab before opening the face.
        ZEventCenter.RemoveEventListener("EV_HERO_REQ_INFO", ResHeroInfo);
        ALDAREX.GameDataMgr.heroData.CurIndexTogger=HeroInfoFaceMdt.HeroInfoPanelToggle.hpt_jinhua;
        ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = curHero.id;
        ALDAREX.FaceCenter.OpenHeroInfoFace();
        }

    //英雄合成
    void ResHeroCompose(ZEvent ev)
        {
        // Unlocks touch and removes the listener whether or not the compose succeeded.
        GlobalGOMgr.UnLock2DTouchEvent("LS_HERO");
        ZEventCenter.RemoveEventListener("EV_HERO_COMPOSE", ResHeroCompose);
        bool boo = (bool)ev.arg;
        //成功才显示合成面板
        if (boo)
            {
            ALDAREX.FaceCenter.OpenHeroComposeFace(cacheHeroId);
            }
        }
    /// <summary>
    /// 英雄类型提示
    /// </summary>
    public void SetHeroTypeTipState(bool isChip, bool isFirst)
        {
        // The tip appears only on the first shard entry. Shard cards shift the tip up 170 and the
        // content down 80, and owned cards reset both to zero.
        heroTypeTip.SetActive(isChip && isFirst);
        heroTypeTip.transform.localPosition = new Vector3( 0, isChip ? 170 : 0, 0);
        objOffse.transform.localPosition = new Vector3( 0, isChip ? -80 : 0, 0);
        }

    }
