/*
 * Shows the selected hero's before and current attributes side by side. OnOpen binds the model
 * display, replays every tween in the panel, keeps two effects hidden until particular tweens
 * finish, fills the panel through UpdatePanel and enables the background collider for 1.5 seconds.
 * UpdatePanel stores the hero, attaches its model and fills two icons and four stat rows.
 * LoadModelFinish and OnClose both read that stored hero, so they depend on UpdatePanel having
 * run.
 */
using UnityEngine;
using CEvent;
using UI;
using System.Collections.Generic;

public class HeroJinhuaWindow : MediatorBase<HeroJinhuaWindowPanel>
{
    override public PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.HeroJinhuaFace);
        }
    }

    /// <summary>
    /// Set on each open by UpdatePanel, then read by the model-load callback LoadModelFinish and by
    /// OnClose.
    /// </summary>
    private HeroUnit hero;
    private InstanceIconItem Insicon01_inicon;
    private InstanceIconItem Insicon02_inicon;

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.SpriteBG_sp, 340, -323, -2, 2, go, 2);
        Insicon01_inicon = new InstanceIconItem(view.Insicon01_inicon.transform, IconType.Icon_hero);
        Insicon02_inicon = new InstanceIconItem(view.Insicon02_inicon.transform, IconType.Icon_hero);
    }

    override public void OnOpen()
    {
        view.FBXDisplay_fbx.Bind(UIModelDisplayType.Hero_widget);
        // Every UITweener under the panel is reset and then replayed, so the entry animation
        // restarts on each open instead of staying at its end state.
        UITweener[] uiTween = view.mTransform.GetComponentsInChildren<UITweener>();
        for(int i = 0;i<uiTween.Length; i++)
        {
            uiTween[i].ResetToBeginning();
            uiTween[i].PlayForward();
        }

        // Each effect is hidden before its tween's finish callback is set, so the title effect
        // appears only when the font sprite's tween ends and the head effect only when the second
        // icon's tween ends.
        HidTileFontEffect();
        view.Sprite_font_sp.gameObject.GetComponent<UITweener>().SetOnFinished(ShowTileFontEffect);
        HidHeadEffect();
        view.Insicon02_inicon.gameObject.GetComponent<UITweener>().SetOnFinished(ShowHeadEffect);

        UpdatePanel(null);

        OpenBGBoxEnable();
        BehaviourUtil.JSDelayCall(1.5f, CloseBGBoxEnable);
    }

    private void UpdatePanel(ZEvent ev)
    {
        // Looked up fresh on every open from whichever hero id the hero data currently marks as
        // selected.
        hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        // LoadModelFinish is the load callback, so posing and effects wait until the model has
        // loaded.
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.Hero_widget, (int)hero.id, LoadModelFinish);


        Insicon01_inicon.SetIconType(() =>
        {
            // The stored quality is the evolve-level enum, as the name labels read it, so both
            // icons pass it without a shift.
            string quality = HeroData.GetIconQuatily((HERO_EVOLVE_LEVEL)hero.beforHeroAtt.quatily);

            Insicon01_inicon.HeroIcon.Init(hero.Icon, quality, HeroData.GetIconBasemap((HERO_EVOLVE_LEVEL)hero.beforHeroAtt.quatily));
            Insicon01_inicon.HeroIcon.SetJinhuaLv((HERO_EVOLVE_LEVEL)hero.beforHeroAtt.quatily);
            Insicon01_inicon.HeroIcon.SetGrade(hero.IntelligenceTip);
        });

        view.Label_name01_txt.text = hero.GetQutilyName(hero.beforHeroAtt.quatily);

        // The second icon is built from the hero id alone and then takes the current attribute
        // set's quality as its level marker, while the first icon was assembled by hand from the
        // before set.
        Insicon02_inicon.SetIconType(() =>
        {
            Insicon02_inicon.HeroIcon.Initialize(hero.id);
            Insicon02_inicon.HeroIcon.SetJinhuaLv((HERO_EVOLVE_LEVEL)hero.curHeroAtt.quatily);
            Insicon02_inicon.HeroIcon.SetGrade(hero.IntelligenceTip);
        });


        view.Label_name02_txt.text = hero.GetQutilyName(hero.curHeroAtt.quatily);

        // String 891 is split into one line per key label; the loop indexes keys by the label
        // count, so the string needs at least as many lines as Obj_att_key_list has entries.
        string[] keys = JSUtil.SplitStr(JSUtil.FormatUIString(891), '\n');
        for (int i = 0; i < view.Obj_att_key_list.Count; ++i)
        {
            UILabel aLabel = view.Obj_att_key_list[i].GetComponent<UILabel>();
            aLabel.text = JSUtil.FormatUIString(keys[i]);
        }

        // Values go in the order attack, hp, physical defence, magic defence, matching the key
        // lines; each value label list may hold at most these four entries.
        List<int> beforValue = new List<int>();
        beforValue.Add(hero.beforHeroAtt.attack);
        beforValue.Add(hero.beforHeroAtt.hp);
        beforValue.Add(hero.beforHeroAtt.phy_def);
        beforValue.Add(hero.beforHeroAtt.mag_def);
        for (int i = 0; i < view.Obj_att_beforValue_list.Count; ++i)
        {
            UILabel aLabel = view.Obj_att_beforValue_list[i].GetComponent<UILabel>();
            aLabel.text = "" + beforValue[i];
        }

        List<uint> backValue = new List<uint>();
        backValue.Add((uint)hero.curHeroAtt.attack);
        backValue.Add((uint)hero.curHeroAtt.hp);
        backValue.Add((uint)hero.curHeroAtt.phy_def);
        backValue.Add((uint)hero.curHeroAtt.mag_def);
        for (int i = 0; i < view.Obj_att_backValue_list.Count; ++i)
        {
            UILabel aLabel = view.Obj_att_backValue_list[i].GetComponent<UILabel>();
            aLabel.text = "" + backValue[i];
        }

        // Each row shows current minus before; for example, attack 120 before and 150 now shows
        // 30, and a lower current value shows with a minus sign.
        List<int> addValue = new List<int>();
        addValue.Add(hero.curHeroAtt.attack - hero.beforHeroAtt.attack);
        addValue.Add(hero.curHeroAtt.hp - hero.beforHeroAtt.hp);
        addValue.Add(hero.curHeroAtt.phy_def - hero.beforHeroAtt.phy_def);
        addValue.Add(hero.curHeroAtt.mag_def - hero.beforHeroAtt.mag_def);
        for (int i = 0; i < view.Obj_att_add_value_list.Count; ++i)
        {
            UILabel aLabel = view.Obj_att_add_value_list[i].GetComponent<UILabel>();
            aLabel.text = ""+addValue[i];
        }
    }

    override public void OnClose()
    {
        // Returns the model to the idle2 animation before the display is unbound.
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Hero_widget, (int)hero.id, AnimationRunner.AniType.idle2);
        view.FBXDisplay_fbx.UnBind();

    }

    override public void OnDestroy()
    {
        base.OnDestroy();
        Insicon01_inicon.Clear();
        Insicon01_inicon = null;

        Insicon02_inicon.Clear();
        Insicon02_inicon = null;
    }

    private void LoadModelFinish()
    {
        UIModelDisplayMgr.Instance.SetTransform(hero.OffsetPos,hero.OffsetRot, UIModelDisplayType.Hero_widget, (int)hero.id, 1f);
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

    private void OpenBGBoxEnable()
    {
        view.SpriteBG_sp.transform.GetComponent<BoxCollider>().enabled = true;
    }

    private void CloseBGBoxEnable()
    {
        view.SpriteBG_sp.transform.GetComponent<BoxCollider>().enabled = false;
    }

}
