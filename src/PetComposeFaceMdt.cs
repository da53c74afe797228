/*
 * Presents a newly composed pet after a draw effect, and SetDate must set the pet config before
 * the panel opens. OnOpen hides the close button and info, shrinks the model to zero scale and
 * starts the draw particles. It then schedules PlayEffectFinish after 4 s and begins loading the
 * model. LoadHeroFinish and PlayEffectFinish each set their flag and call ShowHeroInfo, which goes
 * on only once both are set, whichever arrives first. It then shows the close button and scales
 * the model up, and after that tween it plays the awakening animation and reveals the info.
 */
using CEvent;
using UnityEngine;
using DRARIRO;

public class PetComposeFaceMdt : UI.MediatorBase<PetComposeUIPanel>
{
    // 当前宠物数据
    JSCPetsCfg petCfg;
    // 模型是否加载完成
    bool isModelLoadEnd;
    // 抽卡背景特效是否播放完成
    bool isParticlePlayeEnd;

    /// <summary>
    /// Scale tween on the model, rewound in OnClose so the next opening grows from the start again.
    /// </summary>
    private TweenScale _tweenScale;
    private uint _behaviourID;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.PetComposeFace);
        }
    }

    // 设置宠物数据
    public void SetDate(PetUnit data)
    {
        petCfg = data.cfg;
    }

    public void SetDate(JSCPetsCfg cfg)
    {
        petCfg = cfg;
    }

    // 初始化
    public override void OnInit()
    {
        // 背景适配
        JSUtil.SetAnchor(view.Texture_BG_go.GetComponent<UITexture>(), 540, -540, -2, 2, go, (int)UIAnchor.Side.Left);

        // 监听关闭面板按钮
        UIEventListener.Get(view.Button_close_go).onClick = OnOkPanel;

        // 初始化tween动画
        _tweenScale = view.Fbx_pet_fbx.transform.GetComponent<TweenScale>();
    }

    // 打开面板
    public override void OnOpen()
    {
        ZMG.SoundMgr.PlaySound(238);
        // Zero scale keeps the model invisible until ShowHeroInfo plays the scale tween.
        view.Fbx_pet_fbx.transform.localScale = Vector3.zero;

        // 绑定模型
        view.Fbx_pet_fbx.Bind(UIModelDisplayType.PetCompoes);

        view.Button_close_go.gameObject.SetActive(false);
        view.Obj_petInfo_go.SetActive(false);
        // Both flags are reset so that each opening waits again for the model and the 4 s effect.
        isModelLoadEnd = false;
        isParticlePlayeEnd = false;
        view.chouka_ps.Play();
        view.jiuguan_chouka_ss_ps.Stop();
        // Handle kept so OnClose can cancel PlayEffectFinish if the panel closes before 4 s.
        _behaviourID = BehaviourUtil.DelayCall(4, PlayEffectFinish);

        // The load callback may fire before or after PlayEffectFinish, and ShowHeroInfo handles
        // either order.
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.PetCompoes, petCfg.id, LoadHeroFinish, true);
        UpdatePanel();
    }

    // 关闭面板
    public override void OnClose()
    {
        BehaviourUtil.StopCoroutine(_behaviourID);
        view.Fbx_pet_fbx.UnBind();
        _tweenScale.ResetToBeginning();
    }

    // 销毁面板
    public override void OnDestroy()
    {
        base.OnDestroy();

        _tweenScale = null;
    }

    // 刷新面板
    void UpdatePanel()
    {
        //宠物品质
        PetsData.SetGrade(view.Spriet_petQuality01_sp, view.Sprite_petQuality02_sp, petCfg.intel);

        // 宠物技能名
        var skillId = JSUtil.GetArticle_Int(petCfg.talent_skill)[0];
        var skillCfg = CfgMgr.Instance.GetSkillCfg(skillId);
        view.Label_talent_name_txt.text = skillCfg.name;

        // 宠物技能描述
        view.Label_talent_des_txt.text = skillCfg.SkillDes;
    }

    // 加载模型结束
    void LoadHeroFinish()
    {
        // 加载宠物模型完成回调
        UIModelDisplayMgr.Instance.SetTransform(JSUtil.GetVector3(petCfg.offset_pos_compose), JSUtil.GetVector3(petCfg.offset_rat) - new Vector3(0, 180 , 0), UIModelDisplayType.PetCompoes, petCfg.id, petCfg.scale);
        UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.PetCompoes, petCfg.id, AnimationRunner.AniType.WALK);
        isModelLoadEnd = true;
        ShowHeroInfo();
    }

    // 播放按钮背景特效完成
    void PlayEffectFinish()
    {
        isParticlePlayeEnd = true;
        view.chouka_ps.Stop();
        view.jiuguan_chouka_ss_ps.Stop();
        ShowHeroInfo();
    }

    // 显示宠物模型和信息
    void ShowHeroInfo()
    {
        // Whichever of the two callbacks arrives first returns here, and the second one carries
        // on.
        if (!isModelLoadEnd || !isParticlePlayeEnd)
        {
            return;
        }

        view.Button_close_go.gameObject.SetActive(true);
        _tweenScale.PlayForward();
        // Waits for the tween's delay plus duration, for example 0.2 + 0.5 = 0.7 s, so the info
        // appears once the model is full size.
        BehaviourUtil.DelayCall(_tweenScale.delay + _tweenScale.duration, ()=>
        {
            UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.PetCompoes, petCfg.id, AnimationRunner.AniType.JUEXING);
            view.Obj_petInfo_go.SetActive(true);
        });
    }

    // 点击关闭面板
    void OnOkPanel(GameObject go)
    {
        view.Button_close_go.gameObject.SetActive(false);
        // The button is hidden first, and closing is handed to FaceCenter.
        ALDAREX.FaceCenter.ClosePetComposeFace();
    }
}
