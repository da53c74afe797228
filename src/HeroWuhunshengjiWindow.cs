/*
 * Shows the selected hero's Wuhun level change as percentages read from the Wuhun config. OnOpen
 * plays sound 241, binds the model display, replays every tween and hides the title effect until
 * the font tween finishes. It then fills the panel through UpdatePanel and enables the background
 * collider for 1.5 seconds. UpdatePanel compares the config rows for the previous and current
 * soulLevel, and the hero it stores is read again by LoadModelFinish and OnClose.
 */
using UnityEngine;
using CEvent;
using UI;
using System.Collections.Generic;
using ZMG;


public class HeroWuhunshengjiWindow : MediatorBase<HeroWuhunShengjiWindowPanel>
{
    override public PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.HeroWuhunFace);
        }
    }

    private HeroUnit hero;

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.SpriteBG_sp, 327, -478, -2, 2, go, 2);
    }

    override public void OnOpen()
    {
        SoundMgr.PlaySound(241);

        view.FBXDisplay_fbx.Bind(UIModelDisplayType.Hero_widget);
        UITweener[] uiTween = view.mTransform.GetComponentsInChildren<UITweener>();
        for (int i = 0; i < uiTween.Length; i++)
        {
            uiTween[i].ResetToBeginning();
            uiTween[i].PlayForward();
        }

        HidTileFontEffect();
        view.Sprite_font_sp.gameObject.GetComponent<UITweener>().SetOnFinished(ShowTileFontEffect);

        UpdatePanel(null);

        OpenBGBoxEnable();
        BehaviourUtil.JSDelayCall(1.5f, CloseBGBoxEnable);
    }

    private void UpdatePanel(ZEvent ev)
    {
        hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.Hero_widget, (int)hero.id, LoadModelFinish);

        // String 893 must split into at least as many lines as there are key labels.
        string[] keys = JSUtil.SplitStr(JSUtil.FormatUIString(893), '\n');
        for (int i = 0; i < view.Obj_att_key_list.Count; ++i)
        {
            UILabel aLabel = view.Obj_att_key_list[i].GetComponent<UILabel>();
            aLabel.text = JSUtil.FormatUIString(keys[i]);
        }

        // The before row is config entry soulLevel - 1 and the after row is entry soulLevel; for
        // example, soulLevel 3 compares entries 2 and 3.
        JSCWuhunCfg curCfg = CfgMgr.Instance.GetWuhunCfg((int)hero.soulLevel - 1);
        List<int> beforValue = new List<int>();
        beforValue.Add(curCfg.attack_add);
        beforValue.Add(curCfg.hp_add);
        beforValue.Add(curCfg.phydef_add);
        beforValue.Add(curCfg.magdef_add);
        for (int i = 0; i < view.Obj_att_beforValue_list.Count; ++i)
        {
            UILabel aLabel = view.Obj_att_beforValue_list[i].GetComponent<UILabel>();
            // Each value is multiplied by 0.01 and suffixed with %, so a config value of 250
            // prints as 2.5%.
            aLabel.text = EString.EFormat("{0}%", beforValue[i] * 0.01f);
        }

        JSCWuhunCfg nextCfg = CfgMgr.Instance.GetWuhunCfg((int)hero.soulLevel);
        List<int> backValue = new List<int>();
        backValue.Add(nextCfg.attack_add);
        backValue.Add(nextCfg.hp_add);
        backValue.Add(nextCfg.phydef_add);
        backValue.Add(nextCfg.magdef_add);
        for (int i = 0; i < view.Obj_att_backValue_list.Count; ++i)
        {
            UILabel aLabel = view.Obj_att_backValue_list[i].GetComponent<UILabel>();
            aLabel.text = EString.EFormat("{0}%", backValue[i] * 0.01f);
        }

        List<int> addValue = new List<int>();
        // Gains are the difference of the two config rows, scaled the same way, so a change from
        // 250 to 400 shows 1.5%.
        addValue.Add(nextCfg.attack_add - curCfg.attack_add);
        addValue.Add(nextCfg.hp_add - curCfg.hp_add);
        addValue.Add(nextCfg.phydef_add - curCfg.phydef_add);
        addValue.Add(nextCfg.magdef_add - curCfg.magdef_add);
        for (int i = 0; i < view.Obj_att_add_value_list.Count; ++i)
        {
            UILabel aLabel = view.Obj_att_add_value_list[i].GetComponent<UILabel>();
            aLabel.text = EString.EFormat("{0}%", addValue[i] * 0.01f);
        }

        // Level labels show the previous and current soulLevel.
        view.WuhunLvBefore_txt.text = EString.EFormat("{0}", hero.soulLevel - 1);
        view.WuhunLvCur_txt.text = EString.EFormat("{0}", hero.soulLevel);

        // A costWuhun of 0 blanks the cost label; otherwise string 43089 is formatted with the
        // amount.
        if (hero.costWuhun == 0)
        {
            view.AllCost_txt.text = "";
        }
        else
        {
            view.AllCost_txt.text = JSUtil.FormatUIString(43089, hero.costWuhun);
        }



    }

    override public void OnClose()
    {
        // Puts the model back in idle2 before the display is unbound.
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Hero_widget, (int)hero.id, AnimationRunner.AniType.idle2);
        view.FBXDisplay_fbx.UnBind();
    }

    override public void OnDestroy()
    {
        base.OnDestroy();
    }

    private void LoadModelFinish()
    {
        // Load callback from AttachObject: poses the model, plays the win animation, switches its
        // shader and plays the effect on the display object.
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

    /// <summary>
    /// Switched on in OnOpen and off again by the 1.5 second delayed call.
    /// </summary>
    private void OpenBGBoxEnable()
    {
        view.SpriteBG_sp.transform.GetComponent<BoxCollider>().enabled = true;
    }

    private void CloseBGBoxEnable()
    {
        view.SpriteBG_sp.transform.GetComponent<BoxCollider>().enabled = false;
    }

}
