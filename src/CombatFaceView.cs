/*
 * Extends the combat UI panel. OnAwake caches components taken from the sprites and objects the
 * base panel provides, and OnDestroy drops them again. It also owns the TeamSkillFengItem list,
 * which it creates empty and hands to ItemBase.ClearItemBase on destroy.
 */
using UI;
using System.Collections.Generic;
using UnityEngine;

public class CombatFaceView : CombatUIPanel
{
    public BoxCollider PauseBtn_box;
    public UIButton Property_btn;

    public List<TeamSkillFengItem> CycloneList;

    public ParticleSystem suodingEff_ps;
    public suodingEff suoding_Eff;

    public TweenAlpha teamSkill_ta;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Property_btn = Property_sp.GetComponent<UIButton>();
        CycloneList = new List<TeamSkillFengItem>();
        suodingEff_ps = suodingEff_go.GetComponentInChildren<ParticleSystem>();
        suoding_Eff = suodingEff_go.GetComponent<suodingEff>();
        teamSkill_ta = TeamSkillTips_sp.GetComponent<TweenAlpha>();
        PauseBtn_box = PauseBtn_sp.GetComponent<BoxCollider>();
    }
     

    public override void OnDestroy()
    {
        base.OnDestroy(); 
        Property_btn = null;
        suodingEff_ps = null;
        suoding_Eff = null;
        teamSkill_ta = null;
        PauseBtn_box = null;
        ItemBase.ClearItemBase(CycloneList);
    }

    /// <summary>
    /// Has an empty body, so calling it does nothing.
    /// </summary>
    public void UImask()
    {
    }
}
