/*
 * Shows a pet's awakening as a before-and-after comparison, and SetData must supply the PetUnit
 * before the panel opens. OnOpen binds the model view, replays the panel's tweens and hides three
 * effects. Two tween-finish callbacks and a 1.18 s timer reveal those effects later. UpdatePanel
 * then loads the model, fills both icons and the levels awakeLv - 1 and awakeLv, and shows four
 * percentages from the configs of those two levels. It picks one of two layouts by whether the new
 * level unlocks a special attribute. OnClose puts back the walk animation and normal offset and
 * cancels the pending skill effect.
 */
using System.Collections.Generic;
using CEvent;
using UnityEngine;

public class PetAwakenWindow : UI.MediatorBase<PetAwakeWindowPanel>
{
    /// <summary>
    /// Background height used when the skill row is shown; UpdatePanel picks this or
    /// BG_HEIGHT_SMALL.
    /// </summary>
    private const int BG_HEIGHT_BIG = 820;
    private const int BG_HEIGHT_SMALL = 666;

    /// <summary>
    /// Model position without the skill row; with it, FBX_POS_BIG places the model 140 units lower
    /// (y 60 instead of 200).
    /// </summary>
    private Vector3 FBX_POS_SMALL = new Vector3(-560, 200, 0);
    private Vector3 FBX_POS_BIG = new Vector3(-560, 60, 0);

    private InstanceIconItem Insicon01_inicon;
    private InstanceIconItem Insicon02_inicon; 
    private PetUnit petUt;
    /// <summary>
    /// Handle returned by DelayCall in OnOpen, kept so OnClose can stop the skill effect if the
    /// panel closes within 1.18 s.
    /// </summary>
    private uint delaySkillId;

    /// <summary>
    /// OnOpen, UpdatePanel, OnClose and LoadModelFinish all dereference petUt, so this must run
    /// before the panel opens.
    /// </summary>
    public void SetData(PetUnit data)
    {
        petUt = data;
    }

    // 常规配置
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.OpenPetAwakeWindows);
        }
    }

    // 初始化面板
    public override void OnInit()
    {
        // 背景适配
        JSUtil.SetAnchor(view.SpriteBG_sp,340, -480, -2, 2, go, (int)UIAnchor.Side.Left);
        Insicon01_inicon = new InstanceIconItem(view.Insicon01_inicon.transform, IconType.Icon_pet);
        Insicon02_inicon = new InstanceIconItem(view.Insicon02_inicon.transform, IconType.Icon_pet);
    }

    // 打开面板
    public override void OnOpen()
    {
        // Binds the same display type that UpdatePanel attaches the model to and OnClose unbinds.
        view.FBXDisplay_fbx.Bind(UIModelDisplayType.PetAwakeW);;

        //显示动画
        UITweener[] arrayT = view.mTransform.GetComponentsInChildren<UITweener>();
        for (int i = 0; i < arrayT.Length; i++)
        {
            // Rewinding before PlayForward makes a reopened panel replay each animation from its
            // start.
            arrayT[i].ResetToBeginning();
            arrayT[i].PlayForward();
        }

        // 初始化无阶数字特效
        HidTileFontEffect();
        // 监听数字淡出事件播放觉醒特效
        view.Sprite_font_sp.gameObject.GetComponent<UITweener>().SetOnFinished(ShowTileFontEffect);

        // 初始化头像边框特效
        HidHeadEffect();
        // 监听头像变大事件播放反射光芒
        view.Insicon02_inicon.gameObject.GetComponent<UITweener>().SetOnFinished(ShowHeadEffect);
        
        // 初始化技能特效
        HidSkillEffect();
        // The skill effect appears 1.18 s after opening.
        delaySkillId = BehaviourUtil.DelayCall(1.18f, ShowSkillEffect);

        // UpdatePanel ignores its event argument, so null is passed.
        this.UpdatePanel(null);

        // 打开按钮区
        OpenBGBoxEnable();
        // 1.5秒关闭按钮区
        BehaviourUtil.JSDelayCall(1.5f, CloseBGBoxEnable);
    }

    // 刷新界面面板
    void UpdatePanel(CEvent.ZEvent ev)
    {
        // 加载模型
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.PetAwakeW, petUt.ItemId, LoadModelFinish, true);
        
        //左边头像
        Insicon01_inicon.SetIconType((uint)petUt.ItemId);
        //左边重生等级
        view.Label_LastAwakenLv_txt.text = JSUtil.FormatUIString(500045, petUt.awakeLv - 1u);
        
        //右边头像
        Insicon02_inicon.SetIconType((uint)petUt.ItemId);
        //右边重生等级
        view.Label_NowAwakenLv_txt.text = JSUtil.FormatUIString(500045, petUt.awakeLv);

        //显示属性
        string [] ShowList = 
        {
            JSUtil.FormatUIString(5410)+":",
            JSUtil.FormatUIString(5411) + ":",
            JSUtil.FormatUIString(5412) + ":",
            JSUtil.FormatUIString(5413) + ":"
        };
        
        //属性名字显示
        for (int i = 0; i < view.Obj_att_key_list.Count; i++)
        {
            // Indexes ShowList by the view list's count, so this list can hold at most the four
            // names defined above.
            UILabel label = view.Obj_att_key_list[i].GetComponent<UILabel>();
            label.text = JSUtil.FormatUIString(ShowList[i]);
        }
        
        //属性前值显示
        List<int> PerAtt = new List<int>();
        // Config of the previous level, found from awakeLv - 1 and the pet's intel, gives the
        // "before" column.
        JSCPetAwakeCfg preAwakeCfg = CfgMgr.Instance.GetPetAwakeCfg(ALDAREX.GameDataMgr.petsData.GetAwekeningCfgId(petUt.awakeLv - 1u, petUt.cfg.intel));
        // The order attack, hp, physical defence, magic defence must match the label rows of all
        // three value columns.
        PerAtt.Add(preAwakeCfg.attack_per);
        PerAtt.Add(preAwakeCfg.hp_per);
        PerAtt.Add(preAwakeCfg.phy_def_per);
        PerAtt.Add(preAwakeCfg.mag_def_per);
        for (int i = 0; i < view.Obj_att_beforValue_list.Count; i++)
        {
            UILabel label = view.Obj_att_beforValue_list[i].GetComponent<UILabel>();
            // Config values are in hundredths of a percent, so 1250 is shown as 12.5%.
            label.text = EString.EFormat("{0}%", PerAtt[i] / 100.0f);
        }
        
        //属性后值显示
        List<int> AfterAtt = new List<int>();
        JSCPetAwakeCfg afterAwakeCfg = CfgMgr.Instance.GetPetAwakeCfg(ALDAREX.GameDataMgr.petsData.GetAwekeningCfgId(petUt.awakeLv, petUt.cfg.intel));
        AfterAtt.Add(afterAwakeCfg.attack_per);
        AfterAtt.Add(afterAwakeCfg.hp_per);
        AfterAtt.Add(afterAwakeCfg.phy_def_per);
        AfterAtt.Add(afterAwakeCfg.mag_def_per);
        for (int i = 0; i < view.Obj_att_backValue_list.Count; i++)
        {
            UILabel label = view.Obj_att_backValue_list[i].GetComponent<UILabel>();
            label.text = EString.EFormat("{0}%", AfterAtt[i] / 100.0f);
        }
        
        //属性加值显示
        for (int i = 0; i < view.Obj_att_add_value_list.Count; i++)
        {
            UILabel label = view.Obj_att_add_value_list[i].GetComponent<UILabel>();
            // The gain is after minus before, for example 2000 - 1250 = 750, shown as 7.5%.
            label.text = EString.EFormat("{0}%", (AfterAtt[i] - PerAtt[i]) / 100.0f);
        }

        //技能显示
        int specailId = afterAwakeCfg.lock_specail_att; 
        // A lock_specail_att of 0 means the new level unlocks no special attribute, so the skill
        // row is hidden, the background shrinks and the model moves up.
        if (specailId == 0)
        {
            //没有技能显示
            view.Obj_open_skill_go.SetActive(false);
            view.FBXDisplay_fbx.transform.localPosition = FBX_POS_SMALL;
            view.SpriteBG_sp.SetDimensions(1920, BG_HEIGHT_SMALL);
        }
        else
        {
            // 有技能显示
            view.Obj_open_skill_go.SetActive(true);
            // Only the name is read from this config, wrapped in 【】 brackets.
            JSCPetSpecailAttCfg specailCfg = CfgMgr.Instance.GetPetSpecailAttCfg(specailId);
            //技能名
            view.Label_skill_name_txt.text = EString.EFormat("【{0}】", specailCfg.name);
            
            view.FBXDisplay_fbx.transform.localPosition = FBX_POS_BIG;
            view.SpriteBG_sp.SetDimensions(1920, BG_HEIGHT_BIG);
        }
    }

    // 关闭面板
    public override void OnClose()
    {
        //还原宠物相关设置
        UIModelDisplayMgr.Instance.SetTransform(petUt.OffsetPos, petUt.OffsetRat, UIModelDisplayType.PetAwakeW, petUt.ItemId, petUt.cfg.scale);
        // Puts the model back in its normal offset and walk animation, undoing LoadModelFinish's
        // awakening pose.
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.PetAwakeW, petUt.ItemId, AnimationRunner.AniType.WALK);

        view.FBXDisplay_fbx.UnBind();
        // 打断觉醒技能 
        BehaviourUtil.StopCoroutine(delaySkillId);
    }

    // 销毁面板
    public override void OnDestroy()
    {
        base.OnDestroy();
        // Both icons are released here because OnInit created them.
        Insicon01_inicon.Clear();
        Insicon01_inicon = null;
        Insicon02_inicon.Clear();
        Insicon02_inicon = null;
    }

    // 加载模型结束
    void LoadModelFinish()
    {
        // The awakening pose uses OffsetPosStar, while OnClose restores OffsetPos.
        UIModelDisplayMgr.Instance.SetTransform(petUt.OffsetPosStar, petUt.OffsetRat, UIModelDisplayType.PetAwakeW, petUt.ItemId, petUt.cfg.scale);
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.PetAwakeW, petUt.ItemId, AnimationRunner.AniType.JUEXING);
    }

    // 开启tile特效
    void ShowTileFontEffect()
    {
        // Called when the Sprite_font_sp tween finishes, as wired in OnOpen.
        view.Effect_go.SetActive(true);
    }

    // 关闭tile特效
    void HidTileFontEffect()
    {
        view.Effect_go.SetActive(false);
    }

    // 开启头像特效
    void ShowHeadEffect()
    {
        // Called when the Insicon02 enlarge tween finishes.
        view.Effect_head_go.SetActive(true);
    }

    // 关闭头像边框特效
    void HidHeadEffect()
    {
        view.Effect_head_go.SetActive(false);
    }

    // 开启技能特效
    void ShowSkillEffect()
    {
        view.Effect_skill_go.SetActive(true);
    }

    // 关闭技能特效
    void HidSkillEffect()
    {
        view.Effect_skill_go.SetActive(false);
    }

    // 开启碰撞盒
    void OpenBGBoxEnable()
    {
        // OnOpen enables the background collider and disables it again 1.5 s later through
        // JSDelayCall.
        view.SpriteBG_sp.transform.GetComponent<BoxCollider>().enabled = true;
    }

    // 关闭碰撞盒
    void CloseBGBoxEnable()
    {
        view.SpriteBG_sp.transform.GetComponent<BoxCollider>().enabled = false;
    }
}
