/*
 * Shows the team-skill slider bar with a grade marker, switched by ZEventCenter events. SetData
 * shows the slider with a starting value and subscribes to the open, close and end events. Open
 * shows the item again and places the marker at TeamSkillMgr.gradePoint along the slider sprite's
 * width. Close floats a level message and hides the item. End hides it and removes all three
 * listeners, and OnDestroy removes them as well.
 */
using UI;
using UnityEngine;
using CEvent;
using ZMG;

public class TeamSkillLeiBarItem : PanelBase
{
    [HideInInspector]
    public UISlider ComSkillLei_uis;
    [HideInInspector]
    public UISprite COmSkillLeiIndicator_sp;
    [HideInInspector]
    public GameObject GradePoint_go;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        ComSkillLei_uis = mTransform.Find("ComSkillLei_uis").GetComponent<UISlider>();
        COmSkillLeiIndicator_sp = mTransform.Find("ComSkillLei_uis/COmSkillLeiIndicator_sp").GetComponent<UISprite>();
        GradePoint_go = mTransform.Find("ComSkillLei_uis/GradePoint_go").gameObject;
    }

    public void SetData(int value)
    {
        ComSkillLei_uis.gameObject.SetActive(true);
        ComSkillLei_uis.value = value;
        // All three listeners are added on each SetData call, and only the end event or OnDestroy
        // removes them, so each SetData is expected to be followed by an end.
        ZEventCenter.AddEventListener("TEAM_SKILL_LEIBAR_OPEN", new EventFunc<ZEvent>(OnTeamSkillReset));
        ZEventCenter.AddEventListener("TEAM_SKILL_LEIBAR_CLOSE", new EventFunc<ZEvent>(OnClickTeamSkill));
        ZEventCenter.AddEventListener("TEAM_SKILL_END", new EventFunc<ZEvent>(OnTeamSkillEnd));
    }

    public void OnClickTeamSkill(ZEvent e)
    {
        int level = TeamSkillMgr.level;
        // The current TeamSkillMgr level is passed as the single format argument of the floating
        // text.
        FloatTextMgr.FloatText(FLOAT_TEXT_ID.TEAM_SKILL_LEVEL, 0, new object[] { level });
        mTransform.gameObject.SetActive(false);
    }

    public void OnTeamSkillReset(ZEvent e)
    {
        float gradePoint = TeamSkillMgr.gradePoint;
        mTransform.gameObject.SetActive(true);
        // gradePoint is used as a fraction of the slider sprite's width. For example, a width of
        // 400 and a gradePoint of 0.25 put the marker at local x 100.
        GradePoint_go.transform.localPosition = new Vector3(ComSkillLei_uis.GetComponent<UISprite>().width * gradePoint, 0f, 0f);
    }

    public void OnTeamSkillEnd(ZEvent e)
    {
        mTransform.gameObject.SetActive(false);
        ZEventCenter.RemoveEventListener("TEAM_SKILL_LEIBAR_CLOSE", new EventFunc<ZEvent>(OnClickTeamSkill));
        ZEventCenter.RemoveEventListener("TEAM_SKILL_LEIBAR_OPEN", new EventFunc<ZEvent>(OnTeamSkillReset));
        ZEventCenter.RemoveEventListener("TEAM_SKILL_END", new EventFunc<ZEvent>(OnTeamSkillEnd));
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ComSkillLei_uis = null;
        COmSkillLeiIndicator_sp = null;
        GradePoint_go = null;
        ZEventCenter.RemoveEventListener("TEAM_SKILL_LEIBAR_CLOSE", new EventFunc<ZEvent>(OnClickTeamSkill));
        ZEventCenter.RemoveEventListener("TEAM_SKILL_LEIBAR_OPEN", new EventFunc<ZEvent>(OnTeamSkillReset));
        ZEventCenter.RemoveEventListener("TEAM_SKILL_END", new EventFunc<ZEvent>(OnTeamSkillEnd));
    }
}
