/*
 * A list entry for one hero skill. OnAwake finds its child widgets by fixed names and hooks the
 * clicks. Init stores the SkillData, and UpdateView uses it to draw the icon, labels, colors and
 * buttons, then registers for per-frame updates. So Init must precede UpdateView. Clicking the
 * entry opens skill info, and releasing the add button learns one level. When vipData.GetSkillAll
 * is true, holding the button 0.8s makes ZUpdate open a dialog to learn up to the hero's level.
 * Press, isAddPress and isSkillUp carry that hold state between OnLearnSkill and ZUpdate.
 */
using System;
using UnityEngine;
using CEvent;
using UI;
using ZMG;

public class _hero_skill_item : ItemBase, IZUpdate
{
    public const string PATH = "UI/Hero/HeroInfo/Skill_item.prefab";

    public SkillData Skill;
    public InstanceIconItem Icon;

    UIButton _button;

    UISprite _sprite_bj;

    UISprite _sprite_bj2;

    UILabel _label_type;

    UILabel _label_name;

    UILabel _label_des;

    UILabel _label_cost;

    UILabel _label_level;

    UILabel _label_open_term;

    UIButton _button_add;
    UISprite _sprite_button_add;

    /// <summary>
    /// Every child is found by a fixed name. A missing one makes Find return null, and the
    /// following GetComponent then throws.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        _button = mTransform.GetComponent<UIButton>();
        _sprite_bj = mTransform.Find("SpriteBG").GetComponent<UISprite>() ;
        _sprite_bj2 = mTransform.Find("SpriteBG/SpriteBG").GetComponent<UISprite>();
        Icon = new InstanceIconItem(mTransform.Find("icon"), IconType.Icon_skill);
        _label_type = mTransform.Find("Label_type").GetComponent<UILabel>();
        _label_name = mTransform.Find("Label_name").GetComponent<UILabel>();
        _label_des = mTransform.Find("Label_des").GetComponent<UILabel>();
        _label_cost = mTransform.Find("Label_cost").GetComponent<UILabel>();
        _label_level = mTransform.Find("Label_level").GetComponent<UILabel>() ;
        _label_open_term = mTransform.Find("Label_open_term").GetComponent<UILabel>();
        _button_add = mTransform.Find("Button_skill_go").GetComponent<UIButton>();
        _sprite_button_add = _button_add.transform.GetComponent<UISprite>() ; 
        UIEventListener.Get(mTransform.gameObject).onClick = OnOpenSkillPanel;
        // onPress reports both press and release, which the hold timing in ZUpdate relies on.
        UIEventListener.Get(_button_add.gameObject).onPress = OnLearnSkill;
    }

    public void Init(SkillData skill)
    {
        Skill = skill;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        _button = null;
        _sprite_bj = null;
        _sprite_bj2 = null ;
        Icon.Clear();
        Icon = null;
        _label_type = null;
        _label_name = null;
        _label_des = null;
        _label_cost = null;
        _label_level = null;
        _label_open_term = null;
        _button_add = null;
        _sprite_button_add = null ; 
        // Pairs with AddUpdate in UpdateView, so a destroyed item stops receiving ZUpdate.
        AllUpdate.RemoveUpdate(this);
    }

    public void UpdateView()
    {
        // The icon is reassigned only when there is no skill icon yet or it is not currently
        // loading.
        if (Icon.SkillIcon == null || !Icon.IsIconLoading)
        {
            Icon.SetIconType(Skill.id, (icon) => {
                // A state-0 skill gets a color with a zero red channel; any other state gets
                // white.
                if (Skill.state == 0)
                {
                    (icon as UI_Icon_skill).SetColor(new Color(0,1,1));
                }
                else
                {
                    (icon as UI_Icon_skill).SetColor(new Color(1, 1, 1));
                }
            });
        }

        // Visibility depends on the skill type. For the three cost-bearing types, UpdateCostCopper
        // later sets the cost label again based on state.
        _label_des.gameObject.SetActive(Skill.cfg.type == (uint)SKILL_TYPE.TYPE_BEILV);
        _label_level.gameObject.SetActive(false);
        _label_cost.gameObject.SetActive(Skill.cfg.type == (uint)SKILL_TYPE.TYPE_CHONGNEXIULIAN || Skill.cfg.type == (uint)SKILL_TYPE.TYPE_PUTUNGONGFA  || Skill.cfg.type == (uint)SKILL_TYPE.TYPE_NEIGONGGONGFA);
        
       
      


        // The add button shows for the three learnable types, or for any type while a guide is
        // running.
        _button_add.gameObject.SetActive(Skill.cfg.type == (uint)SKILL_TYPE.TYPE_CHONGNEXIULIAN || Skill.cfg.type == (uint)SKILL_TYPE.TYPE_PUTUNGONGFA  || Skill.cfg.type == (uint)SKILL_TYPE.TYPE_NEIGONGGONGFA || ALDAREX.GuideMgr.IsGuide);
        _label_open_term.gameObject.SetActive(Skill.cfg.type == (uint)SKILL_TYPE.TYPE_CHONGNEXIULIAN || Skill.cfg.type == (uint)SKILL_TYPE.TYPE_NEIGONGGONGFA);

        // Types not listed here, including TYPE_PUTUNGONGFA, leave the type and name label texts
        // as they were.
        switch ((SKILL_TYPE)Skill.cfg.type)
        {
            case SKILL_TYPE.TYPE_ZHIDONG:
                _label_type.text = JSUtil.FormatUIString(873);
                _label_type.applyGradient = false ;
                _label_name.text = EString.EFormat("{0} Lv{1}", Skill.cfg.name, Skill.level);
                _label_name.applyGradient = false;
                // RGB byte values divided by 255 give the 0–1 range Color expects.
                _label_name.color = new Color((float)(49) / 255, (float)(245) / 255, (float)(2) / 255);
                _label_name.transform.localPosition = new Vector3(-191, 15, 0);
                _label_type.transform.localPosition = new Vector3(-191, 50, 0);
                UpdateCostCopper();
                break;
            case SKILL_TYPE.TYPE_BEILV:
                _label_type.text = JSUtil.FormatUIString(874);
                _label_type.applyGradient = true ;
                _label_name.text = Skill.cfg.name;
                _label_name.applyGradient = true;
                _label_name.color = new Color(1, 1, 1);
                _label_name.transform.localPosition = new Vector3(-15, _label_name.transform.localPosition.y, 0);
                _label_des.text = Skill.cfg.SkillDes;
                break;
            case SKILL_TYPE.TYPE_CHONGNEXIULIAN:
            case SKILL_TYPE.TYPE_NEIGONGGONGFA:
                _label_type.text = "";
                string str = Skill.cfg.name;
                _label_name.transform.localPosition = new Vector3(-191, _label_name.transform.localPosition.y, 0);
			    _label_name.applyGradient = false ;
                _label_name.color = new Color((float)(255) / 255, (float)(245) / 255, (float)228 / 255);
                // A locked skill (state 0) shows its open condition in red. Otherwise the level is
                // appended, giving for example "Name  Lv3".
                if (Skill.state == 0)
                {
                    _label_open_term.gameObject.SetActive(true);
                    _label_open_term.text = JSUtil.GetRedTxt(Skill.cfg.openTermDes);
                }
                else
                {
                    _label_open_term.gameObject.SetActive(false);
                    str += EString.EFormat("  Lv{0}",Skill.level);
                }
                UpdateCostCopper();
                _label_name.text = str;
                break;
            default:
                break;
        }

       

        // Only state 1 counts as enabled; every other state disables the button and zeroes the
        // background red channel.
        bool enable = Skill.state == 1;
        _sprite_bj.color = new Color((float)(enable ? 1 : 0),(float)1,(float)1);
        _sprite_bj2.color = new Color(enable ? 1 : 0, 1, 1);
        _sprite_bj.spriteName = Skill.cfg.type == (int)SKILL_TYPE.TYPE_BEILV ? "jnxxkbg02" : "jnxxkbg01";
        _sprite_bj2.spriteName = Skill.cfg.type == (int)SKILL_TYPE.TYPE_BEILV ? "jnxxkbg02" : "jnxxkbg01";
        _button.enabled = enable;
        var hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        // The add button looks active only if the skill is enabled and the hero's level is above
        // the skill's. A hero at level 30 with a level-30 skill shows it inactive, though the
        // collider below stays enabled.
        SetBtnAddState(enable && hero.lv > Skill.level);
        _button_add.GetComponent<BoxCollider>().enabled = enable;
        AllUpdate.AddUpdate(this); 
    }

    public void UpdateCostCopper()
    {
        // The cost is shown only for an unlocked skill of one of the three learnable types.
        var active = Skill.state != 0 && (Skill.cfg.type == (uint)SKILL_TYPE.TYPE_CHONGNEXIULIAN || Skill.cfg.type == (uint)SKILL_TYPE.TYPE_PUTUNGONGFA  || Skill.cfg.type == (uint)SKILL_TYPE.TYPE_NEIGONGGONGFA);
        _label_cost.gameObject.SetActive(active);
        if (active)
        {
            // A missing upgrade config returns early, leaving the label's previous text in place.
            var skillUPGCfg = Skill.GetUpgradeCfg(0);
            if (skillUPGCfg == null)
            {
                return;
            }
            var needCopper = skillUPGCfg.copper;
            // Green when the player's copper covers the cost, red otherwise.
            _label_cost.text = ALDAREX.GameDataMgr.playerData.Copper >= needCopper ? JSUtil.GetGreenTxt(needCopper.ToString()) : JSUtil.GetRedTxt(needCopper.ToString());
        }
    }
    bool isSkillUp = true ; 
    bool isAddPress;
    float Press;
    /// <summary>
    /// With GetSkillAll, a release learns one level only if the hold was under 0.8s and no dialog
    /// opened. A 0.5s press learns once. A 0.9s hold has already opened the dialog in ZUpdate and
    /// cleared isSkillUp, so the release learns nothing and just resets. Without GetSkillAll, every
    /// release learns once.
    /// </summary>
    private void OnLearnSkill(GameObject go, bool ispress)
    {
        isAddPress = ispress;
        if (!isAddPress && Press < 0.8f && isSkillUp && ALDAREX.GameDataMgr.vipData.GetSkillAll())
        {
            OnOneLearnSkill(go);
        }

        if (!isAddPress)
        {
             if(ALDAREX.GameDataMgr.vipData.GetSkillAll())
            {
                Press = 0;
                isSkillUp = true;
            }
            else
            {
                OnOneLearnSkill(go);
            }
        }
    }

    /// <summary>
    /// Checks run in order: hero level above skill level (else a float message), enough copper, one
    /// skill point. Then the current level is recorded before the request is sent.
    /// </summary>
    private void OnOneLearnSkill(GameObject go)
    {
        var hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        if (hero.lv <= Skill.level)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_0, 0, JSUtil.FormatUIString(878));
            return;
        }
        if (!ALDAREX.GameDataMgr.playerData.IsCopperFulfil((uint)Skill.GetUpgradeCfg(0).copper))
        {
            return;
        }
        if (!ALDAREX.GameDataMgr.playerData.IsSkillPointFulfil(1))
        {
            return;
        }
        ALDAREX.GameDataMgr.vipData.SkillLvBefore = Skill.level;
        MsgHero.Instance.ReqLearnSkill(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId, Skill.id);
    }

    /// <summary>
    /// Sums the copper of upgrade configs from curlv to needlv - 1. With curlv 5 and needlv 8 it
    /// adds indices 5, 6 and 7; curlv at or above needlv gives 0.
    /// </summary>
    private int CostUpSkillAll(uint curlv, uint needlv)
    {
        int cost = 0;
        for (uint i = curlv; i < needlv; i++)
        {
            cost += Skill.GetUpgradeCfg((int)i).copper;
        }
        return cost;
    }

    private void OnOpenSkillPanel(GameObject go)
    {
        ALDAREX.FaceCenter.OpenSkillInfoFace(Skill);
    }

    /// <summary>
    /// Every button state color gets the same red channel, so hover or press cannot change the
    /// active or inactive look.
    /// </summary>
    private void SetBtnAddState(bool active)
    {
        _sprite_button_add.color = new Color((float)(active ? 1 : 0),(float)1, (float)1);
        var btnComp = _sprite_button_add.transform.GetComponent<UIButton>();
        btnComp.defaultColor = new Color(active ? 1 : 0, 1, 1);
        btnComp.hover = new Color(active ? 1 : 0, 1, 1);
        btnComp.pressed = new Color(active ? 1 : 0, 1, 1);
        btnComp.disabledColor = new Color(active ? 1 : 0, 1, 1);
    }

    private void ReqLearnSkillAll()
    {
        // The level before the request is stored, as in the single-level path.
        ALDAREX.GameDataMgr.vipData.SkillLvBefore = Skill.level;
        MsgHero.Instance.ReqLearnSkillAll(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId, Skill.id);
    }

    /// <summary>
    /// While the button is held with GetSkillAll, Press accumulates frame time. At 0.8s it resets
    /// Press, clears isSkillUp and opens a confirmation dialog. The dialog shows the total copper
    /// from skill level to hero level and the hero level, and Sure sends ReqLearnSkillAll.
    /// </summary>
    public void ZUpdate()
    {
        if (isAddPress && ALDAREX.GameDataMgr.vipData.GetSkillAll())
        {
            Press += Time.deltaTime;
            if (Press >= 0.8f)
            {
                isSkillUp = false;
                Press = 0;
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(600070, CostUpSkillAll(Skill.level, ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId).lv), ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId).lv), DialogType.Cancel_Sure, new Action[] { ReqLearnSkillAll });
            }
        }
    }
}
