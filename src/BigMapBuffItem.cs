/*
 * Shows one buff marker on the cross-city big map. UpdateItem binds a CrossCityBuffUnit, places
 * the marker at the unit's position, and turns on the one effect object that matches the unit's
 * eventtype. A click on the effect box plays a short click effect and asks the server for that
 * buff's reward. OnAwake must run first because it looks up every effect child under "UIEffect".
 * HideAllEffect, SetEffect and OnEffectClick all read the unit stored by UpdateItem, so they need
 * a bound unit.
 */
using UnityEngine;
using DRARIRO;

public class BigMapBuffItem : UI.ItemBase
{
    /// <summary>
    /// Parent of every effect object. Its click handler is wired in OnAwake, and its
    /// ParticleSystems are gathered into EffectPsArr.
    /// </summary>
    private GameObject EffectBox;

    private GameObject UI_baoxiangjinse_go; 
    private GameObject UI_baoxiangyinse_go;
    private GameObject UI_baoxiangjinse_fly_go;
    private GameObject UI_baoxiangyinse_fly_go;
    private GameObject UI_beijiebaohu_go;
    private GameObject UI_chengchi_dianji_go;
    private GameObject UI_fangshoujiacheng_go;
    private GameObject UI_jiesuanjiacheng_jie_go;
    private GameObject UI_jiesuanjiacheng_jiang_go;
    private GameObject UI_jingongjiacheng_go;

    /// <summary>
    /// Buff from the last UpdateItem call. It supplies eventtype, buffID and position.
    /// </summary>
    private CrossCityBuffUnit unit;

    /// <summary>
    /// Handle returned by BehaviourUtil.DelayCall for the half-second click-effect timer.
    /// </summary>
    private uint delayID;

    /// <summary>
    /// Map scale last read from crossCityWarData.realScaleFloat in SetEffectScale.
    /// </summary>
    private float curScale;

    /// <summary>
    /// Collected with includeInactive set to true, so effects that start inactive in the prefab are
    /// still included.
    /// </summary>
    private ParticleSystem[] EffectPsArr;
    /// <summary>
    /// This array and the two below it are sized to EffectPsArr in OnAwake, one slot per particle
    /// system.
    /// </summary>
    private float[] startSpeed;
    private float[] startSize;
    private float[] startRotation;
    
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        
        // Transform.Find returns null for a missing path, so each .gameObject access here throws
        // if the prefab lacks that child. All effect paths sit under UIEffect.
        EffectBox =  mTransform.Find("UIEffect").gameObject;
        
        UI_baoxiangjinse_go = mTransform.Find("UIEffect/UI_baoxiangjinse_go").gameObject;
        UI_baoxiangyinse_go = mTransform.Find("UIEffect/UI_baoxiangyinse_go").gameObject;
        UI_baoxiangjinse_fly_go = mTransform.Find("UIEffect/UI_baoxiangjinse_fly_go").gameObject;
        UI_baoxiangyinse_fly_go = mTransform.Find("UIEffect/UI_baoxiangyinse_fly_go").gameObject;
        UI_beijiebaohu_go = mTransform.Find("UIEffect/UI_beijiebaohu_go").gameObject;
        UI_chengchi_dianji_go = mTransform.Find("UIEffect/UI_chengchi_dianji_go").gameObject;
        UI_fangshoujiacheng_go = mTransform.Find("UIEffect/UI_fangshoujiacheng_go").gameObject;
        UI_jiesuanjiacheng_jie_go = mTransform.Find("UIEffect/UI_jiesuanjiacheng_jie_go").gameObject;
        UI_jiesuanjiacheng_jiang_go = mTransform.Find("UIEffect/UI_jiesuanjiacheng_jiang_go").gameObject;
        UI_jingongjiacheng_go = mTransform.Find("UIEffect/UI_jingongjiacheng_go").gameObject;

        EffectPsArr = EffectBox.GetComponentsInChildren<ParticleSystem>(true);
        startSpeed = new float[EffectPsArr.Length];
        startSize = new float[EffectPsArr.Length];
        startRotation = new float[EffectPsArr.Length];

        // The click listener sits on EffectBox itself, not on the individual effect objects.
        UIEventListener.Get(EffectBox).onClick = OnEffectClick;
    }

    private void OnEffectClick(GameObject go)
    {
        // Clears whatever SetEffect turned on, so after a click only the effects chosen below
        // remain visible. For example, eventtype 6 replaces UI_baoxiangjinse_fly_go with
        // UI_baoxiangjinse_go.
        HideAllEffect();
        switch (unit.eventtype)
        {
            case 6:
                UI_baoxiangjinse_go.SetActive(true);
                break;
            case 7:
                UI_baoxiangyinse_go.SetActive(true);
                break;
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                break;
            case 5:
                break;
        }

        // The click effect is shown for every eventtype, on top of the effect chosen by the case.
        UI_chengchi_dianji_go.SetActive(true);
        
        // After 0.5 seconds the click effect and both non-fly chest effects switch off. The effect
        // that SetEffect chose is not turned back on here, so it stays hidden until the next
        // UpdateItem.
        delayID = BehaviourUtil.DelayCall(0.5f, () =>
        {
           UI_chengchi_dianji_go.SetActive(false);
           UI_baoxiangjinse_go.SetActive(false);
           UI_baoxiangyinse_go.SetActive(false);
           
        });
        
        // The reward request is sent straight away and does not wait for the delayed hide.
        MsgCrossCityWar.Instance.ReqCrossCityWarCityRewardBuff(unit.buffID);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        UI_baoxiangjinse_go = null;
        UI_baoxiangyinse_go = null;
        UI_beijiebaohu_go = null;
        UI_chengchi_dianji_go = null;
        UI_fangshoujiacheng_go = null;
        UI_jiesuanjiacheng_jie_go = null;
        UI_jiesuanjiacheng_jiang_go = null;
        UI_jingongjiacheng_go = null;
       
        EffectBox = null;
        UI_baoxiangjinse_fly_go = null;
        UI_baoxiangyinse_fly_go = null;
    }

    public void UpdateItem(CrossCityBuffUnit unit)
    {
        // The unit is stored first because SetEffect reads this.unit. The order bind, hide, set,
        // scale must be kept.
        this.unit = unit;
        mTransform.gameObject.SetActive(true);
     
        mTransform.localPosition = unit.position;
        // Hiding everything first means that rebinding to a different eventtype never leaves the
        // old effect visible.
        HideAllEffect();
        SetEffect();
        SetEffectScale();
        
    }

    /// <summary>
    /// Resets all ten effect objects. Both rebinding and clicks use it as their starting point.
    /// </summary>
    public void HideAllEffect()
    {
        UI_baoxiangjinse_go.SetActive(false);
        UI_baoxiangyinse_go.SetActive(false);
        UI_beijiebaohu_go.SetActive(false);
        UI_chengchi_dianji_go.SetActive(false);
        UI_fangshoujiacheng_go.SetActive(false);
        UI_jiesuanjiacheng_jie_go.SetActive(false);
        UI_jiesuanjiacheng_jiang_go.SetActive(false);
        UI_jingongjiacheng_go.SetActive(false);
        UI_baoxiangjinse_fly_go.SetActive(false);
        UI_baoxiangyinse_fly_go.SetActive(false);
    }
    
    public void SetEffect()
    {
        // Each eventtype from 1 to 7 turns on exactly one effect. Any other value leaves every
        // effect hidden after HideAllEffect.
        switch (unit.eventtype)
        {
            case 1://免战保护
                UI_beijiebaohu_go.SetActive(true);
                 break;
            case 2://内部结算奖励
                UI_jiesuanjiacheng_jiang_go.SetActive(true);
                 break;
            case 3://残局
                UI_jiesuanjiacheng_jie_go.SetActive(true);
                 break;
            case 4://加强攻击力
                UI_jingongjiacheng_go.SetActive(true);
                 break;
            case 5://防守
                UI_fangshoujiacheng_go.SetActive(true);
                 break;
            case 6://金色宝箱
                UI_baoxiangjinse_fly_go.SetActive(true);
                 break;
            case 7://银色宝箱
                UI_baoxiangyinse_fly_go.SetActive(true);
                break;
        }
    }

    public void SetEffectScale()
    {
        // Caches the shared map scale kept in crossCityWarData.
        curScale = ALDAREX.GameDataMgr.crossCityWarData.realScaleFloat;
        for (int i = 0; i < EffectPsArr.Length; i++)
        {
            
        }
    }

    public void HideItem()
    {
        // Only deactivates the item. The bound unit and the effect states are left as they are
        // until the next UpdateItem.
        mTransform.gameObject.SetActive(false);
    }
}
