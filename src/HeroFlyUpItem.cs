/*
 * A list item that shows one HeroUnit either as an owned hero (evolve name and level) or as chips
 * (owned count against the required count, with a fill bar), and gives it a button whose action
 * depends on the hero's state. OnAwake must run first: it finds the child widgets, builds the icon
 * and wires both click handlers. UpdateItemShowInfo then sets CurrentHero and curBtnType, which
 * both click handlers read. Some clicks send a request and wait for an event (EV_HERO_COMPOSE or
 * EV_HERO_REQ_INFO), and each handler removes its own listener before opening the next face.
 */
using UnityEngine;
using UI;
using CEvent;
using ZMG;

public class HeroFlyUpItem : ItemBase
{
    //UI
    public const string NAME = "UI/HeroFlyUpUI/HeroFlyUpItem.prefab";

    [HideInInspector]public GameObject Obj_iconPos_go;
    [HideInInspector]public UILabel Label_name_txt;
    [HideInInspector]public UILabel Label_pinjie_txt;
    [HideInInspector]public UILabel Label_level_txt;
    [HideInInspector]public GameObject Select_go;
    [HideInInspector]public UISprite Button_Select_btn;
    [HideInInspector]public UISprite Button_Select_sp;
    public UILabel BtnTxt;
    public GameObject obj_heroType;
    public GameObject Obj_offse;
    public GameObject hero_Value;
    public GameObject heroSP_Value;
    public UISprite spriteChipNum;
    public UILabel labelChipNum;

    /// <summary>
    /// Created once in OnAwake under Obj_iconPos_go, refilled by every UpdateItemShowInfo call, and
    /// cleared in OnDestroy.
    /// </summary>
    private InstanceIconItem insIcon;
    private HeroUnit CurrentHero;

    /// <summary>
    /// Id of the pending delayed call, so the callback can stop its own coroutine after opening the
    /// face.
    /// </summary>
    private uint delayID;
    /// <summary>
    /// Chosen action of the select button; None hides the button and shows Button_Select_sp in its
    /// place.
    /// </summary>
    private enum buttonType
    {
        None,
        Select,
        Build,
        From,
    }
    /// <summary>
    /// Hero id saved when the compose request is sent, so ResHeroCompose uses that id even if
    /// CurrentHero is replaced before the reply.
    /// </summary>
    private uint cacheHeroId;
    private buttonType curBtnType;

    //获取控件
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // Paths are relative to the item root; if a child is renamed in the prefab, Find returns
        // null and the member access throws.
        Obj_offse = mTransform.Find("Obj_offse").gameObject;
        obj_heroType = mTransform.Find("Obj_offse/Obj_heroType").gameObject;
        Obj_iconPos_go = mTransform.Find("Obj_offse/Obj_iconPos_go").gameObject;
        Label_name_txt = mTransform.Find("Obj_offse/Label_name_txt").GetComponent<UILabel>();
        Label_pinjie_txt = mTransform.Find("Obj_offse/hero_Value/Label_pinjie/Label_pinjie_txt").GetComponent< UILabel>();
        Label_level_txt = mTransform.Find("Obj_offse/hero_Value/Label_level/Label_level_txt").GetComponent< UILabel>() ;
        // Must follow the Obj_iconPos_go lookup, because the icon is placed under its transform.
        insIcon = new InstanceIconItem(Obj_iconPos_go.transform, IconType.Icon_hero);
        Select_go = mTransform.Find("Obj_offse/Select_go").gameObject;
        Button_Select_btn = mTransform.Find("Obj_offse/Select_go/Button_Select_btn").GetComponent<UISprite>(); ;
        Button_Select_sp = mTransform.Find("Obj_offse/Select_go/Button_Select_sp").GetComponent<UISprite>(); ;
        hero_Value = mTransform.Find("Obj_offse/hero_Value").gameObject;
        BtnTxt = mTransform.Find("Obj_offse/Select_go/Button_Select_btn/Button_Select_btn_txt").GetComponent< UILabel>();
        heroSP_Value = mTransform.Find("Obj_offse/heroSP_Value").gameObject;
        spriteChipNum = mTransform.Find("Obj_offse/heroSP_Value/Sprite_numBg/Sprite_num_foreground").GetComponent< UISprite>();
        labelChipNum = mTransform.Find("Obj_offse/heroSP_Value/Sprite_numBg/Label_num").GetComponent< UILabel>();
        // The button and the whole item have separate handlers, and assigning with = replaces any
        // onClick already set on them.
        UIEventListener.Get(Button_Select_btn.gameObject).onClick = OnSelectClick;
        UIEventListener.Get(mTransform.gameObject).onClick = OnItemClick;
    }
    //按钮点击事件
    private void OnSelectClick(GameObject go)
    {
        if (CurrentHero == null) {
            return;
        }
        switch (curBtnType) {
            case buttonType.Select:
                // Select path: calls GetHeroUnitSer, requests refine info only when the god
                // equip's awakenLv is above 0, stores the id, then opens the fly-up info face
                // after a 0.01 s delay.
                ALDAREX.GameDataMgr.heroData.GetHeroUnitSer(CurrentHero.id);
                if(CurrentHero.godEquipUnit != null && CurrentHero.godEquipUnit.awakenLv > 0) {
                    MsgGodEquip.Instance.ReqRefineInfo(CurrentHero.id);
                }
                ALDAREX.GameDataMgr.recoveryData.CurSeleteHeroID = CurrentHero.id;
                // The lambda reads the CurrentHero field when it runs, so a new hero set within
                // the delay is the one that gets opened.
                delayID = BehaviourUtil.DelayCall(0.01f, () => {
                    ALDAREX.FaceCenter.OpenHeroFlyUpInfoFace(CurrentHero);
                    BehaviourUtil.StopCoroutine(delayID);
                });
                break;
            case buttonType.Build:
                // Touch stays locked under "LS_HERO" until ResHeroCompose unlocks it; the listener
                // is added before the compose request is sent.
                GlobalGOMgr.Lock2DTouchEvent("LS_HERO");
                cacheHeroId = CurrentHero.id;
                ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
                ZEventCenter.AddEventListener("EV_HERO_COMPOSE", ResHeroCompose);
                MsgHero.Instance.ReqComposeHero(CurrentHero.id);
                break;
            case buttonType.From:
                // From path: NextPiece and PieceCall are cast to uint and passed to the getway
                // data before the getway face opens.
                ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, (uint) CurrentHero.NextPiece,(uint) CurrentHero.PieceCall);
                ALDAREX.FaceCenter.OpenPropGetwayFace();
                break;
        }
        
    }
    //点击事件
    private void OnItemClick(GameObject go)
    {
        if (CurrentHero == null)
            return;

        // Chip states open the chip info face whatever curBtnType is.
        if (CurrentHero.state == HERO_STATE.SP_NOT_GOT || CurrentHero.state == HERO_STATE.SP_GOT) {
            ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = CurrentHero.id;
            HeroChipInfoMdt.heroType = HeroChipInfoMdt.HeroType.chip;
            ALDAREX.FaceCenter.OpenHeroChipInfoFace();
        } else {
            
            // A hero with is_god == 1 waits for EV_HERO_REQ_INFO and then opens the hero info
            // face; any other hero takes the same path as the Select button.
            if (CfgMgr.Instance.GetHerosCfg((int)CurrentHero.id).is_god == 1) {
                ZEventCenter.AddEventListener("EV_HERO_REQ_INFO", ResHeroInfo);
                ALDAREX.GameDataMgr.heroData.GetHeroUnitSer(CurrentHero.id);
            }else {
                ALDAREX.GameDataMgr.heroData.GetHeroUnitSer(CurrentHero.id);
                if(CurrentHero.godEquipUnit != null && CurrentHero.godEquipUnit.awakenLv > 0) {
                    MsgGodEquip.Instance.ReqRefineInfo(CurrentHero.id);
                }
                ALDAREX.GameDataMgr.recoveryData.CurSeleteHeroID = CurrentHero.id;
                delayID = BehaviourUtil.DelayCall(0.01f, () => {
                    ALDAREX.FaceCenter.OpenHeroFlyUpInfoFace(CurrentHero);
                    BehaviourUtil.StopCoroutine(delayID);
                });
            }
        }
    }
    //英雄详情返回
    private void ResHeroInfo(ZEvent ev)
    {
        // Removed first, so one reply opens the face once; a later click adds the listener again.
        ZEventCenter.RemoveEventListener("EV_HERO_REQ_INFO", ResHeroInfo);
        ALDAREX.GameDataMgr.heroData.CurIndexTogger = HeroInfoFaceMdt.HeroInfoPanelToggle.hpt_jinhua;
        ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = CurrentHero.id;
        ALDAREX.FaceCenter.OpenHeroInfoFace();
    }

    //释放事件
    public override void OnDestroy()
    {
        base.OnDestroy();
        Obj_iconPos_go = null;
        Label_name_txt = null;
        Label_pinjie_txt = null;
        Label_level_txt = null;
        Select_go = null;
        Button_Select_btn = null;
        Button_Select_sp = null;
        hero_Value = null;
        obj_heroType = null;
        Obj_offse = null;
        BtnTxt = null;
        heroSP_Value = null;
        spriteChipNum = null;
        labelChipNum = null;
        this.curBtnType = buttonType.None;
        // insIcon is only cleared if OnAwake created it.
        if (insIcon != null) {
            insIcon.Clear();
        }
    }
    //更新item信息
    public void UpdateItemShowInfo(HeroUnit hero)
    {
        this.CurrentHero = hero;
        // A null hero hides the whole content root, and both click handlers then return early.
        Obj_offse.SetActive(CurrentHero != null);
        if (this.CurrentHero == null)
            return;

        // SP_NOT_GOT maps to From, SP_GOT maps to Build, and every other state maps to Select.
        switch (this.CurrentHero.state) {
            case HERO_STATE.SP_NOT_GOT: this.curBtnType = buttonType.From; break;
            case HERO_STATE.SP_GOT: this.curBtnType = buttonType.Build; break;
            default: this.curBtnType = buttonType.Select; break;
        }

        // Relies on HERO_STATE ordering: a god hero at SP_HAD_GOT or later gets None, so
        // OnSelectClick does nothing, but an item click still opens the info face.
        if (CfgMgr.Instance.GetHerosCfg((int)CurrentHero.id).is_god == 1 && CurrentHero.state >= HERO_STATE.SP_HAD_GOT) {
            this.curBtnType = buttonType.None;
        }
        
        // The setup is handed to SetIconType as a callback; it reads the hero parameter, which is
        // the same object as CurrentHero here.
        insIcon.SetIconType(() => {
            insIcon.HeroIcon.Initialize(hero.id);
            insIcon.HeroIcon.SetHeroChipFace(false, HeroChipInfoMdt.HeroType.chip);
            insIcon.HeroIcon.SetActiveStars( (int)hero.starLevel, (int)hero.heroAwakeLv);
        }) ;

        Label_name_txt.text = hero.Name;

        // Exactly one of hero_Value and heroSP_Value is active, and only the matching update
        // method runs.
        var isChip = CurrentHero.state == HERO_STATE.SP_NOT_GOT || CurrentHero.state == HERO_STATE.SP_GOT;
        hero_Value.SetActive(!isChip);
        heroSP_Value.SetActive(isChip);

        if (isChip)
            updateHeroSpValueShow();
        else
            updateHeroValueShow();

        // Must come after curBtnType is final, including the god-hero override.
        ButtonActivity();
    }
    //根据不同状态改变按钮
    private void ButtonActivity()
    {
        switch (curBtnType) {
            case buttonType.None:
                //没有按钮
                Button_Select_btn.gameObject.SetActive(false);
                Button_Select_sp.gameObject.SetActive(true);
                break;
            case buttonType.Select:
                //显示选择状态
                Button_Select_btn.gameObject.SetActive(true);
                Button_Select_sp.gameObject.SetActive(false);
                BtnTxt.text = JSUtil.FormatUIString(400034);
                break;
            case buttonType.Build:
                Button_Select_btn.gameObject.SetActive(true);
                Button_Select_sp.gameObject.SetActive(false);
                BtnTxt.text = JSUtil.FormatUIString(400032);
                break;
            case buttonType.From:
                Button_Select_btn.gameObject.SetActive(true);
                Button_Select_sp.gameObject.SetActive(false);
                BtnTxt.text = JSUtil.FormatUIString(400033);
                break;
        }
    }
    //更新英雄阶数与等级
    private void updateHeroValueShow()
    {
        Label_pinjie_txt.text = GetEvolveName(CurrentHero.HeroEvolveCfg);
        Label_level_txt.text = JSUtil.FormatUIString(817, CurrentHero.lv);
    }
    //更新碎片显示
    private void updateHeroSpValueShow()
    {
        // For example, 3 owned pieces with PieceCall 10 gives "3/10" and a fillAmount of 0.3.
        var curPropCount = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)CurrentHero.NextPiece).num;
        labelChipNum.text = EString.EFormat("{0}/{1}", curPropCount, CurrentHero.PieceCall);
        spriteChipNum.fillAmount = (1.0f * curPropCount) / CurrentHero.PieceCall;
    }
    //颜色代号，根据level获取
    private string GetEvolveName(JSCHeroEvolveCfg evolveCfg)
    {
        // Bands for the colour index: up to 1 gives 1, 2–4 gives 2, 5–8 gives 3, 9–13 gives 4,
        // 14–19 gives 5, and exactly 20 gives 6. For example, evolve_level 6 gets index 3. Any
        // other value logs and returns null, which becomes the label text.
        if (evolveCfg.evolve_level <= 1) {
            return JSUtil.GetColorTxt(evolveCfg.name, 1);
        }
        else if (evolveCfg.evolve_level > 1 && evolveCfg.evolve_level <= 4) {
            return JSUtil.GetColorTxt(evolveCfg.name, 2);
        }
        else if (evolveCfg.evolve_level > 4 && evolveCfg.evolve_level <= 8) {
            return JSUtil.GetColorTxt(evolveCfg.name, 3);
        }
        else if (evolveCfg.evolve_level > 8 && evolveCfg.evolve_level <= 13) {
            return JSUtil.GetColorTxt(evolveCfg.name, 4);
        }
        else if (evolveCfg.evolve_level > 13 && evolveCfg.evolve_level <= 19) {
            return JSUtil.GetColorTxt(evolveCfg.name, 5);
        }
        else if (evolveCfg.evolve_level == 20) {
            return JSUtil.GetColorTxt(evolveCfg.name, 6);
        }
        EDebug.Log(EString.EFormat("为找到相应的{0}的颜色", evolveCfg.evolve_level));
        return null;
    }
    //设置英雄属性提示
    public void SetHeroTypeTipState(bool isChip, bool isFirst)
    {
        // The tip shows only when both flags are true. Chip layout moves obj_heroType up to y 170
        // and Obj_offse down to y −80, while non-chip layout puts both at y 0.
        this.obj_heroType.SetActive(isChip && isFirst);
        obj_heroType.transform.localPosition = new Vector3(-118, isChip ? 170 : 0, 0);
        Obj_offse.transform.localPosition = new Vector3(0, isChip ? -80 : 0, 0);
    }

    private void ResHeroCompose(ZEvent ev)
    {
        // Touch is unlocked and the listener removed before ev.arg is checked, so a false result
        // still restores touch; only true opens the compose face for cacheHeroId.
        GlobalGOMgr.UnLock2DTouchEvent("LS_HERO");
        ZEventCenter.RemoveEventListener("EV_HERO_COMPOSE", ResHeroCompose);
        if (!(bool) ev.arg) {
            return;
        }
        ALDAREX.FaceCenter.OpenHeroComposeFace(this.cacheHeroId);
    }
}
