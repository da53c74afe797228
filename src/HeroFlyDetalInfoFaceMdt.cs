/*
 * Shows, for one hero, whether each fly-up condition is met, with one row per condition. SetData
 * stores the hero from the first argument, and OnInit maps each HeroFlyUpCondition value to its
 * row in the view. OnOpen reads the shared fly-up data and refreshes each row. So SetData and
 * OnInit must both run before OnOpen. A met condition shows its completion mark; an unmet one
 * shows the requirement text that heroFlyUpData builds for this hero.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;

public class HeroFlyDetalInfoFaceMdt : MediatorBase<HeroFlyDetalInfoView>
{
    /// <summary>
    /// Keyed by condition and filled in OnInit. SetConditionValue indexes it directly, so a
    /// condition that was never added throws KeyNotFoundException.
    /// </summary>
    private Dictionary<HeroFlyUpCondition, GameObject> ConditionValueDic = new Dictionary<HeroFlyUpCondition, GameObject>();

    private HeroFlyUpData heroFlyUpData;
    
    private HeroUnit currentHero;
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.HeroFlyDetalInfoFace); }
    }

    public override int needPanelNum
    {
        get { return 1; }
    }

    public override void SetData(params object[] datas)
    {
        base.SetData(datas);

        // The as-cast gives null when the first argument is not a HeroUnit, and that null reaches
        // every heroFlyUpData call.
        currentHero = datas[0] as HeroUnit;
    }

    public override void OnInit()
    {
        // Five UI strings are joined with newlines into one title label, one line each.
        view.Value_Title_txt.text = JSUtil.FormatUIString(400025) +"\n" +  JSUtil.FormatUIString(400026) + "\n" + JSUtil.FormatUIString(400027) + "\n" + JSUtil.FormatUIString(400028) + "\n" + JSUtil.FormatUIString(400029);

        // Clearing first matters because Dictionary.Add throws on a duplicate key if OnInit runs
        // again.
        ConditionValueDic.Clear();
        ConditionValueDic.Add(HeroFlyUpCondition.LvValue_go, view.LvValue_go);
        ConditionValueDic.Add(HeroFlyUpCondition.StarLvValue_go, view.StarLvValue_go);
        ConditionValueDic.Add(HeroFlyUpCondition.SkillValue_go, view.SkillValue_go);
        ConditionValueDic.Add(HeroFlyUpCondition.SuiPianValue_go, view.SuiPianValue_go);
        ConditionValueDic.Add(HeroFlyUpCondition.EvoPinZhiValue_go, view.EvoPinZhiValue_go);
        UIEventListener.Get(view.BG_sp.gameObject).onClick = OnCloseClick;

    }

    public override void OnOpen()
    {
        // Fetched on every open, so each showing reflects the current global data rather than a
        // copy taken at init.
        heroFlyUpData = ALDAREX.GameDataMgr.heroFlyUpData;
        UpDateShow();
    }

    public override void OnClose()
    {
        
    }

    /// <summary>
    /// 数值显示更新
    /// </summary>
    private void UpDateShow()
    {
        string Errinfo = "";

        // Each check's bool decides how its row is shown.
        SetConditionValue(HeroFlyUpCondition.LvValue_go, heroFlyUpData.IsLevelOk(currentHero, out Errinfo));
        SetConditionValue(HeroFlyUpCondition.StarLvValue_go, heroFlyUpData.IsStarLevelOk(currentHero, out Errinfo));
        SetConditionValue(HeroFlyUpCondition.EvoPinZhiValue_go, heroFlyUpData.IsEvolveColorOk(currentHero, out Errinfo));
        SetConditionValue(HeroFlyUpCondition.SkillValue_go, heroFlyUpData.IsSkillLevelOk(currentHero, out Errinfo));
        SetConditionValue(HeroFlyUpCondition.SuiPianValue_go, heroFlyUpData.IsSuiPianNumOk(currentHero, out Errinfo));
    }

    /// <summary>
    /// A true flag hides the needValue child and shows CompleteFlag. A false flag reverses that and
    /// writes the requirement string into needValue. Children are found by name on every call, so a
    /// renamed child gives a NullReferenceException.
    /// </summary>
    private void SetConditionValue(HeroFlyUpCondition condition, bool flag)
    {
        string curValue = string.Empty;
        if (flag)
        {
            ConditionValueDic[condition].transform.Find("needValue").gameObject.SetActive(false);
            ConditionValueDic[condition].transform.Find("CompleteFlag").gameObject.SetActive(true);
        }
        else
        {
            ConditionValueDic[condition].transform.Find("needValue").gameObject.SetActive(true);
            ConditionValueDic[condition].transform.Find("CompleteFlag").gameObject.SetActive(false);
            // A value with no case leaves curValue empty, so the label is blanked.
            switch (condition)
            {
                case HeroFlyUpCondition.LvValue_go:
                    curValue = heroFlyUpData.LevelCondition(currentHero);
                    break;
                case HeroFlyUpCondition.StarLvValue_go:
                    curValue = heroFlyUpData.StarLevelCondition(currentHero);
                    break;
                case HeroFlyUpCondition.EvoPinZhiValue_go:
                    curValue = heroFlyUpData.EvolveLevelCondition(currentHero);
                    break;
                case HeroFlyUpCondition.SkillValue_go:
                    curValue = heroFlyUpData.SkillLevelCondition(currentHero);
                    break;
                case HeroFlyUpCondition.SuiPianValue_go:
                    curValue = heroFlyUpData.SuiPianLevelCondition(currentHero);
                    break;
            }
            ConditionValueDic[condition].transform.Find("needValue").GetComponent<UILabel>().text = curValue;
        }
    }

    /// <summary>
    /// Each value is also a key of ConditionValueDic and a case in SetConditionValue.
    /// </summary>
    public enum HeroFlyUpCondition
    {
        LvValue_go,
        StarLvValue_go,
        EvoPinZhiValue_go,
        SkillValue_go,
        SuiPianValue_go
    }

    private void OnCloseClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseHeroFlyDetalInfoFaceMdt();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        heroFlyUpData = null;
        currentHero = null;
        if (ConditionValueDic != null)
        {
            ConditionValueDic.Clear();
        }
    }
}
