/*
 * Shows the result of composing a hero: one of two particle effects plays while the hero model
 * loads, and the reveal waits until both have finished. PlayEffectFinish and LoadHeroFinish each
 * set their own flag and call ShowHeroInfo, which proceeds only on the second call. It then shows
 * the close button and grows the model with the scale tween. After the tween it plays the win
 * animation and voice line, and a later delayed call opens the fate panel for heroes not owned
 * before. SetDate must run before OnOpen, and OnClose cancels the two tracked delayed calls.
 */
using UI;
using UnityEngine;
using Ixlarel.Asset;
using ZMG;

public class HeroComposeFaceMdt : MediatorBase<HeroComposeUIPanel>
{
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.HeroComposeFace); } }
    private HeroUnit _cur_hero;

    /// <summary>
    /// Set by LoadHeroFinish and PlayEffectFinish; ShowHeroInfo needs both true.
    /// </summary>
    private bool isModelLoadEnd = false;
    private bool isParticlePlayeEnd = false;

    private TweenScale _tweenScale;
    /// <summary>
    /// Handles from BehaviourUtil.DelayCall, kept so OnClose can stop them.
    /// </summary>
    private uint _behaviourID;
    private uint _behaviour_open_fate_id;
    /// <summary>
    /// Must be called before OnOpen, because OnOpen, UpdatePanel and every callback read _cur_hero.
    /// </summary>
    public void SetDate(uint heroId)
    {
        _cur_hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroId);
    }

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.Texture_BG_go.GetComponent<UIWidget> (), 540,-540,-2,2,go,2);
        UIEventListener.Get(view.Button_close_go).onClick = OnOkPanel;
        _tweenScale = view.Fbx_hero_fbx.transform.GetComponent<TweenScale>();
    }

    public override void OnOpen()
    {
        SoundMgr.PlaySound(238);
        // The model starts at zero scale and stays invisible until ShowHeroInfo plays the tween
        // forward.
        view.Fbx_hero_fbx.transform.localScale = Vector3.zero;
        view.Fbx_hero_fbx.Bind(UIModelDisplayType.Normal);
        view.Label_chipNum_txt.text = "";
        
        view.Button_close_go.gameObject.SetActive(false);
        view.showHero_go.SetActive(false);

        // Reset on every open, so a reopened panel again waits for both the effect and the model.
        isModelLoadEnd = false;
        isParticlePlayeEnd = false;

        // Compares the hero id with two card-data ids, each reduced by the same constant; a match
        // plays the other effect and stops the normal one.
        if (_cur_hero.id == ALDAREX.GameDataMgr.cardData.SShitHeroID - 2040000 || _cur_hero.id == ALDAREX.GameDataMgr.cardData.SSShitHeroID - 2040000)
        {
            view.jiuguan_chouka_ss_ps.Play();
            view.chouka_ps.Stop();
        }
        else
        {
            view.chouka_ps.Play();
            view.jiuguan_chouka_ss_ps.Stop();
        }
        // After 4 seconds the effect counts as finished, whether or not the model has loaded yet.
        _behaviourID = BehaviourUtil.DelayCall(4f, PlayEffectFinish);
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.Normal, (int)_cur_hero.id, LoadHeroFinish, true);
        UpdatePanel ();
    }

    public override void OnClose()
    {
        // Stops pending callbacks so they cannot touch the view after close.
        BehaviourUtil.StopCoroutine(_behaviourID);
        BehaviourUtil.StopCoroutine(_behaviour_open_fate_id);
        view.Fbx_hero_fbx.UnBind();
        _tweenScale.enabled = false;
    }
    
    public override void OnDestroy()
    {
        base.OnDestroy();
        _tweenScale = null;
    }

    private void UpdatePanel()
    {
        view.HeroName_sp.spriteName = _cur_hero.config.heroshow;
        view.HeroName_sp.MakePixelPerfect();

        view.HeroType_sp.spriteName = HeroData.GetHeroType(_cur_hero.HeroType);
        HeroData.SetGrade(view.HeroQuality01_sp, view.HeroQuality02_sp, _cur_hero.IntelligenceTip);

        SkillData data = _cur_hero.GetzhudongSkill();
        view.HeroSkillName_txt.text = data.cfg.name;
        view.HeroSkillInfo_txt.text = data.cfg.skillbrief;
        view.HeroSkillIcon_sp.spriteName = data.cfg.icon;
    }

    void LoadHeroFinish()
    {
        // Shader and transform are applied before the loaded flag is set, so the reveal always
        // sees a positioned model.
        UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.Normal, (int)_cur_hero.id, true);
        UIModelDisplayMgr.Instance.SetTransform(_cur_hero.OffsetPos, _cur_hero.OffsetRot, UIModelDisplayType.Normal, (int)_cur_hero.id, 1f);

        isModelLoadEnd = true;
        ShowHeroInfo();
    }
    void PlayEffectFinish()
    {
        isParticlePlayeEnd = true;
        view.chouka_ps.Stop();
        view.jiuguan_chouka_ss_ps.Stop();
        ShowHeroInfo();
    }

    /// <summary>
    /// Whichever callback comes second does the reveal; for example, a model loaded at 1.2 s
    /// returns here early, and the 4 s effect timer then proceeds.
    /// </summary>
    void ShowHeroInfo()
    {
        if (isModelLoadEnd == false || isParticlePlayeEnd == false)
            return;
        // Only a hero that was already owned shows the piece-conversion text, filled with
        // PieceChange.
        if (ALDAREX.GameDataMgr.heroData.IsBeforHaveHero(_cur_hero.id))
        {
            view.Label_chipNum_txt.text = JSUtil.FormatUIString(40314, new object[] { _cur_hero.PieceChange });//分解成英雄碎片
        }
        else
        {
            view.Label_chipNum_txt.text = "";
        }
    
        view.Button_close_go.gameObject.SetActive(true);
        _tweenScale.PlayForward();
        // Fires when the scale tween ends, that is after its delay plus duration.
        BehaviourUtil.DelayCall(_tweenScale.delay + _tweenScale.duration,()=> {
            UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Normal, (int)_cur_hero.id, AnimationRunner.AniType.Win);
            SoundMgr.PlaySound(_cur_hero.config.line);
            view.showHero_go.SetActive(true);

            ALDAREX.GameDataMgr.heroData.PlayTake001Effect((int)_cur_hero.id, view.Fbx_hero_fbx.gameObject, 149);
        });
         // Opens the fate panel 1.8 s after the tween ends.
         _behaviour_open_fate_id = BehaviourUtil.DelayCall(_tweenScale.delay + _tweenScale.duration + 1.8f, OpenFateFace);
    }

    void OpenFateFace()
    {
        // Same ownership test as ShowHeroInfo, so only a newly obtained hero opens fate
        // activation.
        if (!ALDAREX.GameDataMgr.heroData.IsBeforHaveHero(_cur_hero.id))
        {
            ALDAREX.FaceCenter.OpenHeroActiveFateFace(ALDAREX.GameDataMgr.heroData.GetFateIds(_cur_hero.id, 1, 0).ToArray());
        }
    }

    void OnOkPanel(GameObject go)
    {
        // Hides the button at once so a second click cannot land before the face closes.
        view.Button_close_go.gameObject.SetActive(false);
        ALDAREX.FaceCenter.CloseHeroComposeFace();
    }
}
