/*
 * Drives one hero's skill button in the combat HUD. OnAwake looks up each child sprite and effect
 * by path, hides the effects and status icons, and hooks a click that broadcasts ON_SKILL_CLICK
 * with the hero id and slot index. When UpdateBuffState is called repeatedly, it shows at most one
 * status icon chosen by the hero's buff controller. OnDestroy hides the effects, unhooks the click
 * and drops every reference.
 */
using UnityEngine;
using UI;
using Ixlarel.Asset;
using CEvent;

public class CombatSkillItem : PanelBase
{
    [HideInInspector]
    public UISprite icon_sp;
    public UISprite iconbg_sp;
    [HideInInspector]
    
    public UISprite hp_sp;
    [HideInInspector]
    
    public UISprite skill_sp;
    [HideInInspector]
    
    public UISprite bg_sp;
    [HideInInspector]
    
    public ParticleSystem kaishifang_ps;
    [HideInInspector]
    public GameObject BreakSkill_go;
    [HideInInspector]
    public UISprite captain_sp;
    [HideInInspector]
    public GameObject buffState_go;
    [HideInInspector]
    public GameObject ui_touxiang_xuanyun_go;
    [HideInInspector]
    
    public GameObject ui_touxiang_bingdong_go;
    [HideInInspector]
    
    public GameObject ui_touxiang_mabi_go;

    private BoxCollider _boxCollider;
    public TweenScale _tweenScale;
    public GameObject nuqiranshao_go;
    public GameObject NoUseSkill_go;
    /// <summary>
    /// Cast to int and sent as the first argument of the click event.
    /// </summary>
    public uint HeroId;
    public float efftime;
    public Hero hero;
    /// <summary>
    /// Slot index sent as the second argument of the click event.
    /// </summary>
    public int index;
    public Skill skill;

    public bool showBreak;

    public bool showJin;

    public JSCSkillCfg skillmpJson;

    /// <summary>
    /// Last icon state shown, where 0 means no icon. OnAwake sets it to 0, so a first state of 0
    /// changes nothing.
    /// </summary>
    private int curBuffState;
    /// <summary>
    /// Countdown that limits buff checks to about one every 0.1 seconds. Its default is 0, so the
    /// first call checks at once.
    /// </summary>
    private float upBuffTimer;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake (viewGO);
        // Find paths are relative to the item root. Find returns null for a missing child, and
        // GetComponent on that throws, so the prefab must use these names.
        icon_sp = mTransform.Find ("icon_sp").GetComponent<UISprite> ();
        iconbg_sp = mTransform.Find ("iconbg_sp").GetComponent<UISprite> ();
        hp_sp = mTransform.Find ("hp_sp").GetComponent<UISprite> ();
        skill_sp = mTransform.Find ("skill_sp").GetComponent<UISprite> ();
        captain_sp = mTransform.Find ("captain_sp").GetComponent<UISprite> ();
        bg_sp = mTransform.Find ("bg_sp").GetComponent<UISprite> ();
        nuqiranshao_go = mTransform.Find ("nuqiranshao_go").gameObject;
        NoUseSkill_go = mTransform.Find ("NoUseSkill_go").gameObject;
        BreakSkill_go = mTransform.Find ("BreakSkill_go").gameObject;
        kaishifang_ps = mTransform.Find ("nuqiranshao_go/kaishifang_ps").GetComponent<ParticleSystem> ();
        buffState_go = mTransform.Find("buffState_go").gameObject;
        ui_touxiang_xuanyun_go = mTransform.Find("buffState_go/ui_touxiang_xuanyun_go").gameObject;
        ui_touxiang_bingdong_go = mTransform.Find("buffState_go/ui_touxiang_bingdong_go").gameObject;
        ui_touxiang_mabi_go = mTransform.Find("buffState_go/ui_touxiang_mabi_go").gameObject;
      
        // Added with += here and removed with -= in OnDestroy; the two must stay paired or the
        // handler stays on the listener.
        UIEventListener.Get(mTransform.gameObject).onClick += OnSkillClick;

        _boxCollider = mTransform.GetComponent<BoxCollider>();

        _tweenScale = mTransform.GetComponent<TweenScale>();

        kaishifang_ps.gameObject.SetActive(false);

        showBreak = false;

        showJin = false;

        BreakSkill_go.SetActive(false);

        NoUseSkill_go.SetActive(false);

        captain_sp.gameObject.SetActive(false);

        ui_touxiang_bingdong_go.SetActive(false);
        ui_touxiang_xuanyun_go.SetActive(false);
        ui_touxiang_mabi_go.SetActive(false);
        // Matches the icons hidden above, so the first non-zero state from UpdateBuffState
        // triggers a refresh.
        curBuffState = 0;
    }


    /// <summary>
    /// 释放技能
    /// </summary>
    /// <param name="go"></param>
    private void OnSkillClick(GameObject go)
    {
        ZEventCenter.DispatchEvent(new ZEvent("ON_SKILL_CLICK", (int)HeroId, index));
    }

    public void UpdateBuffState()
    {
        // Example: with 0.016 s frames, the timer drops below zero on about every seventh call and
        // is then reset to 0.1. GetBuffIconState therefore runs roughly ten times a second, not
        // every frame.
        upBuffTimer -= Time.deltaTime;
        if (upBuffTimer < 0)
        {
            upBuffTimer = 0.1f;
            var state = hero.buffCtrl.GetBuffIconState();
            if (curBuffState != state)
            {
                curBuffState = state;
                // All three icons are hidden before one is shown, so a state other than 1, 2 or 3
                // leaves none visible.
                ui_touxiang_bingdong_go.SetActive(false);
                ui_touxiang_xuanyun_go.SetActive(false);
                ui_touxiang_mabi_go.SetActive(false);
                switch (state)
                {
                    case 1: ui_touxiang_bingdong_go.SetActive(true); break;
                    case 2: ui_touxiang_xuanyun_go.SetActive(true); break;
                    case 3: ui_touxiang_mabi_go.SetActive(true); break;
                }
            }
        }
    }

    public override void OnDestroy()
    {
        // Visual objects are reset before their references are dropped, and base.OnDestroy runs
        // last, after every use of mTransform above.
        ui_touxiang_bingdong_go.SetActive(false);
        ui_touxiang_xuanyun_go.SetActive(false);
        ui_touxiang_mabi_go.SetActive(false);
        _tweenScale.enabled = false;
        nuqiranshao_go.SetActive(false);
        BreakSkill_go.SetActive(false);
        NoUseSkill_go.SetActive(false);
        UIEventListener.Get(mTransform.gameObject).onClick -= OnSkillClick;
        _tweenScale = null;
        icon_sp = null;
        iconbg_sp = null;
        hp_sp = null;
        skill_sp = null;
        captain_sp = null;
        captain_sp = null;
        bg_sp = null;
        kaishifang_ps = null;
        nuqiranshao_go = null;
        hero = null;
        BreakSkill_go = null;
        skill = null;
        NoUseSkill_go = null;
        skillmpJson = null;
        _boxCollider = null;
        buffState_go = null;
        ui_touxiang_xuanyun_go = null;
        ui_touxiang_bingdong_go = null;
        ui_touxiang_mabi_go = null;
        base.OnDestroy();
    }

    public bool effFrist = true;
    public bool islife = true;
}
