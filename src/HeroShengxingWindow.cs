/*
 * Shows the selected hero's star comparison: star rows before and after, four attribute rows, and
 * an optional skill section. OnOpen binds the model display, replays every tween and hides three
 * effects. Two of those effects return when particular tweens finish, and the skill effect is
 * scheduled for 1.18 seconds later. OnOpen then fills the panel through UpdatePanel and enables
 * the background collider for 1.5 seconds. UpdatePanel stores the hero that LoadModelFinish and
 * OnClose later read, and it resizes the background and moves the model depending on whether a
 * star skill exists.
 */
using UnityEngine;
using CEvent;
using UI;
using System.Collections.Generic;

public class HeroShengxingWindow : MediatorBase<HeroShengxingWindowPanel>
{
    override public PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.HeroShengxingFace);
        }
    }

    private InstanceIconItem Insicon01_inicon;
    private InstanceIconItem Insicon02_inicon;
    private InstanceIconItem Ins_skill_inicon;

    private HeroUnit hero;
    /// <summary>
    /// Background heights and model positions for the two layouts UpdatePanel picks between: the
    /// big set when a star skill is shown and the small set when there is none.
    /// </summary>
    private const int BG_HEIGHT_BIG = 820;
    private const int BG_HEIGHT_SMALL = 666;
    Vector3 FBX_POS_SMALL = new Vector3(-560, 200, 0);
    Vector3 FBX_POS_BIG = new Vector3(-560, 60, 0);

    /// <summary>
    /// Id returned by the delayed skill-effect call; OnClose stops it so the effect is not shown
    /// after the panel closes.
    /// </summary>
    private uint delaySkillId = 0;
    public override void OnInit()
    {
        JSUtil.SetAnchor(view.SpriteBG_sp, 340, -480, -2, 2, go, 2);
        Insicon01_inicon = new InstanceIconItem(view.Insicon01_inicon.transform, IconType.Icon_hero);
        Insicon02_inicon = new InstanceIconItem(view.Insicon02_inicon.transform, IconType.Icon_hero);
        Ins_skill_inicon = new InstanceIconItem(view.Ins_skill_inicon.transform, IconType.Icon_skill);
    }

    override public void OnOpen()
    {
        view.FBXDisplay_fbx.Bind(UIModelDisplayType.Hero_widget);
        UITweener[] uiTween = view.mTransform.GetComponentsInChildren<UITweener>();
        for (int i = 0; i < uiTween.Length; i++)
        {
            uiTween[i].ResetToBeginning();
            uiTween[i].PlayForward();
        }

        // Effects are hidden first; the title and head effects come back through tween finish
        // callbacks, and the skill effect comes back through the 1.18 second timer.
        HidTileFontEffect();
        view.Sprite_font_sp.gameObject.GetComponent<UITweener>().SetOnFinished(ShowTileFontEffect);
        HidHeadEffect();
        view.Insicon02_inicon.gameObject.GetComponent<UITweener>().SetOnFinished(ShowHeadEffect);

        HidSkillEffect();
        delaySkillId = BehaviourUtil.DelayCall(1.18f, ShowSkillEffect);
        UpdatePanel(null);

        OpenBGBoxEnable();
        BehaviourUtil.JSDelayCall(1.5f, CloseBGBoxEnable);
    }

    private void UpdatePanel(ZEvent ev)
    {
        hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);

        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.Hero_widget, (int)hero.id, LoadModelFinish);


        // Both hero icons are built the same way from the hero id; the before and after difference
        // is carried by the two star rows below.
        Insicon01_inicon.SetIconType(() =>
        {
            Insicon01_inicon.HeroIcon.Initialize(hero.id);
        });

        // The first row shows one star fewer than the hero has: starLevel 3 activates children 0
        // and 1 here and children 0 to 2 in the second row. repositionNow makes the grid lay out
        // again.
        for (int i = 0; i < view.Grid_star_01_grd.transform.childCount; ++i)
        {   //星级
            view.Grid_star_01_grd.transform.GetChild(i).gameObject.SetActive(i < (hero.starLevel - 1));
        }
        view.Grid_star_01_grd.repositionNow = true;

        Insicon02_inicon.SetIconType(() =>
        {
            Insicon02_inicon.HeroIcon.Initialize(hero.id);
        });

        for (int i = 0; i < view.Grid_star_02_grd.transform.childCount; ++i)
        {   //星级
            view.Grid_star_02_grd.transform.GetChild(i).gameObject.SetActive(i < hero.starLevel);
        }
        view.Grid_star_02_grd.repositionNow = true;

        // String 888 is split into one line per key label, so it needs at least as many lines as
        // Obj_att_key_list has entries.
        string[] keys = JSUtil.SplitStr(JSUtil.FormatUIString(888), '\n');
        for (int i = 0; i < view.Obj_att_key_list.Count; ++i)
        {
            UILabel aLabel = view.Obj_att_key_list[i].GetComponent<UILabel>();
            aLabel.text = JSUtil.FormatUIString(keys[i]);
        }

        List<int> beforValue = new List<int>();
        // Before values use the previous star level and after values use the current one. Each is
        // computed from the hero's Intelligence and the per-attribute growth in its upgrade
        // config, in the order attack, hp, physical defence, magic defence.
        beforValue.Add(Formula.ComputStarUpGrowUp(hero.starLevel - 1, hero.Intelligence, hero.HeroUpgradeCfg.attack_add));
        beforValue.Add(Formula.ComputStarUpGrowUp(hero.starLevel - 1, hero.Intelligence, hero.HeroUpgradeCfg.hp_add));
        beforValue.Add(Formula.ComputStarUpGrowUp(hero.starLevel - 1, hero.Intelligence, hero.HeroUpgradeCfg.phy_def_add));
        beforValue.Add(Formula.ComputStarUpGrowUp(hero.starLevel - 1, hero.Intelligence, hero.HeroUpgradeCfg.mag_def_add));
        for (int i = 0; i < view.Obj_att_beforValue_list.Count; ++i)
        {
            UILabel aLabel = view.Obj_att_beforValue_list[i].GetComponent<UILabel>();
            aLabel.text = "" + beforValue[i];
        }

        List<int> backValue = new List<int>();
        backValue.Add(Formula.ComputStarUpGrowUp(hero.starLevel, hero.Intelligence, hero.HeroUpgradeCfg.attack_add));
        backValue.Add(Formula.ComputStarUpGrowUp(hero.starLevel, hero.Intelligence, hero.HeroUpgradeCfg.hp_add));
        backValue.Add(Formula.ComputStarUpGrowUp(hero.starLevel, hero.Intelligence, hero.HeroUpgradeCfg.phy_def_add));
        backValue.Add(Formula.ComputStarUpGrowUp(hero.starLevel, hero.Intelligence, hero.HeroUpgradeCfg.mag_def_add));
        for (int i = 0; i < view.Obj_att_backValue_list.Count; ++i)
        {
            UILabel aLabel = view.Obj_att_backValue_list[i].GetComponent<UILabel>();
            aLabel.text = "" + backValue[i];
        }

        // Each gain label is the matching line of string 891 followed by the value from
        // ComputStarUpGrowUpAdd, which takes the hero level rather than the star level.
        string[] header = JSUtil.SplitStr(JSUtil.FormatUIString(891), '\n');
        List<int> addValue = new List<int>();
        addValue.Add(Formula.ComputStarUpGrowUpAdd(hero.Intelligence, hero.HeroUpgradeCfg.attack_add, hero.lv));
        addValue.Add(Formula.ComputStarUpGrowUpAdd(hero.Intelligence, hero.HeroUpgradeCfg.hp_add, hero.lv));
        addValue.Add(Formula.ComputStarUpGrowUpAdd(hero.Intelligence, hero.HeroUpgradeCfg.phy_def_add, hero.lv));
        addValue.Add(Formula.ComputStarUpGrowUpAdd(hero.Intelligence, hero.HeroUpgradeCfg.mag_def_add, hero.lv));
        for (int i = 0; i < view.Obj_att_add_value_list.Count; ++i)
        {
            UILabel aLabel = view.Obj_att_add_value_list[i].GetComponent<UILabel>();
            aLabel.text = EString.EFormat("{0}{1}", header[i], addValue[i]);
        }

        // A skill id of 0 from GetStarActiveSkill(0) means no skill: the skill section is hidden,
        // the shorter background is used and the model sits at y 200 instead of 60.
        int skillId = hero.GetStarActiveSkill(0);
        if (skillId == 0)
        {
            view.Obj_open_skill_go.SetActive(false);
            view.FBXDisplay_fbx.transform.localPosition = FBX_POS_SMALL;
            view.SpriteBG_sp.SetDimensions(1920, BG_HEIGHT_SMALL);
        }
        else
        {
            view.Obj_open_skill_go.SetActive(true);
            // With a skill, its icon and configured name are shown, and the layout switches to the
            // taller background with the model at y 60.
            Ins_skill_inicon.SetIconType((uint)skillId);
            JSCSkillCfg skillCfg = CfgMgr.Instance.GetSkillCfg(skillId);
            view.Label_skill_name_txt.text = skillCfg.name;
            view.FBXDisplay_fbx.transform.localPosition = FBX_POS_BIG;
            view.SpriteBG_sp.SetDimensions(1920, BG_HEIGHT_BIG);
        }
    }

    override public void OnClose()
    {
        // Resets the model to idle2, unbinds the display and cancels the pending skill-effect
        // call.
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Hero_widget, (int)hero.id, AnimationRunner.AniType.idle2);
        view.FBXDisplay_fbx.UnBind();
        BehaviourUtil.StopCoroutine(delaySkillId);
    }

    override public void OnDestroy()
    {
        base.OnDestroy();
        Insicon01_inicon.Clear();
        Insicon01_inicon = null;

        Insicon02_inicon.Clear();
        Insicon02_inicon = null;

        Ins_skill_inicon.Clear();
        Ins_skill_inicon = null;
    }

    private void LoadModelFinish()
    {
        // Runs once the model has loaded: applies the hero's offset position and rotation, plays
        // the win animation, switches its shader and plays the effect on the display object.
        UIModelDisplayMgr.Instance.SetTransform(hero.OffsetPos, hero.OffsetRot, UIModelDisplayType.Hero_widget, (int)hero.id, 1f);
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Hero_widget, (int)hero.id, AnimationRunner.AniType.win);
        UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.Hero_widget, (int)hero.id, true);

        ALDAREX.GameDataMgr.heroData.PlayTake001Effect((int)hero.id, view.FBXDisplay_fbx.gameObject, 9);
    }

    private void ShowTileFontEffect()
    {
        view.Effect_go.SetActive(true);
    }
    private void HidTileFontEffect()
    {
        view.Effect_go.SetActive(false);
    }

    private void ShowHeadEffect()
    {
        view.Effect_head_go.SetActive(true);
    }

    private void HidHeadEffect()
    {
        view.Effect_head_go.SetActive(false);
    }

    private void ShowSkillEffect()
    {
        view.Effect_skill_go.SetActive(true);
    }

    private void HidSkillEffect()
    {
        view.Effect_skill_go.SetActive(false);
    }

    private void OpenBGBoxEnable()
    {
        view.SpriteBG_sp.transform.GetComponent<BoxCollider>().enabled = true;
    }

    private void CloseBGBoxEnable()
    {
        view.SpriteBG_sp.transform.GetComponent<BoxCollider>().enabled = false;
    }
}
