/*
 * Binds seventeen children of a view to public fields: two sections under Obj_DailyTask_go and
 * Obj_ArchieveTask_go, two UIToggle nodes each with a label and a NotifyP child, and a OneKey_pn
 * panel holding one object. OnAwake resolves each path under mTransform after base.OnAwake;
 * OnDestroy nulls the fields after base.OnDestroy.
 */
using UI;
using UnityEngine;

public class TaskUIPanel : PanelBase
{
    [HideInInspector]
    public UnityEngine.GameObject Obj_DailyTask_go;
    [HideInInspector]
    public UIPanel DailyTask_pn;
    [HideInInspector]
    public UnityEngine.GameObject DailyTask_go;
    [HideInInspector]
    public UISprite activepoint_sp;
    [HideInInspector]
    public UnityEngine.GameObject Obj_DailyBox_go;
    [HideInInspector]
    public UILabel DailyTaskTips_txt;
    [HideInInspector]
    public UnityEngine.GameObject Obj_ArchieveTask_go;
    [HideInInspector]
    public UIPanel ArchieveTask_pn;
    [HideInInspector]
    public UnityEngine.GameObject ArchieveTask_go;
    [HideInInspector]
    public UIToggle Toggle_DailyTask_tog;
    [HideInInspector]
    public UILabel Label_DailyTask_txt;
    [HideInInspector]
    public NotifyP DailyTask_ny;
    [HideInInspector]
    public UIToggle Toggle_ArchieveTask_tog;
    [HideInInspector]
    public UILabel Lable_ArchieveTask_txt;
    [HideInInspector]
    public NotifyP ArchieveTask_ny;
    [HideInInspector]
    public UIPanel OneKey_pn;
    [HideInInspector]
    public UnityEngine.GameObject oneKey_go;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Obj_DailyTask_go = mTransform.Find("Obj_DailyTask_go").gameObject;
        DailyTask_pn = mTransform.Find("Obj_DailyTask_go/DailyTask_pn").GetComponent<UIPanel>();
        DailyTask_go = mTransform.Find("Obj_DailyTask_go/DailyTask_pn/DailyTask_go").gameObject;
        // activepoint_sp and Obj_DailyBox_go are reached through Obj_dailyBox, a separate node
        // whose name differs from the cached Obj_DailyBox_go only in case.
        activepoint_sp = mTransform.Find("Obj_DailyTask_go/Obj_dailyBox/BG01/activepoint_sp").GetComponent<UISprite>();
        Obj_DailyBox_go = mTransform.Find("Obj_DailyTask_go/Obj_dailyBox/Obj_DailyBox_go").gameObject;
        DailyTaskTips_txt = mTransform.Find("Obj_DailyTask_go/DailyTaskTips_txt").GetComponent<UILabel>();
        // The Obj_ArchieveTask_go section repeats the first three daily lookups, an outer object,
        // a UIPanel and an object inside that panel, but has no box or tips children.
        Obj_ArchieveTask_go = mTransform.Find("Obj_ArchieveTask_go").gameObject;
        ArchieveTask_pn = mTransform.Find("Obj_ArchieveTask_go/ArchieveTask_pn").GetComponent<UIPanel>();
        ArchieveTask_go = mTransform.Find("Obj_ArchieveTask_go/ArchieveTask_pn/ArchieveTask_go").gameObject;
        Toggle_DailyTask_tog = mTransform.Find("Toggle_DailyTask_tog").GetComponent<UIToggle>();
        Label_DailyTask_txt = mTransform.Find("Toggle_DailyTask_tog/Label_DailyTask_txt").GetComponent<UILabel>();
        // NotifyP is fetched with GetComponent, so the DailyTask_ny node must carry that component
        // or the field stays null.
        DailyTask_ny = mTransform.Find("Toggle_DailyTask_tog/DailyTask_ny").GetComponent<NotifyP>();
        Toggle_ArchieveTask_tog = mTransform.Find("Toggle_ArchieveTask_tog").GetComponent<UIToggle>();
        Lable_ArchieveTask_txt = mTransform.Find("Toggle_ArchieveTask_tog/Lable_ArchieveTask_txt").GetComponent<UILabel>();
        ArchieveTask_ny = mTransform.Find("Toggle_ArchieveTask_tog/ArchieveTask_ny").GetComponent<NotifyP>();
        // OneKey_pn is a top-level UIPanel separate from both sections, and oneKey_go is its only
        // cached child.
        OneKey_pn = mTransform.Find("OneKey_pn").GetComponent<UIPanel>();
        oneKey_go = mTransform.Find("OneKey_pn/oneKey_go").gameObject;
    }
    
    public override void OnDestroy()
    {
        // Clears all seventeen fields after base teardown, both sections and the OneKey_pn panel
        // alike.
        base.OnDestroy();
        Obj_DailyTask_go = null;
        DailyTask_pn = null;
        DailyTask_go = null;
        activepoint_sp = null;
        Obj_DailyBox_go = null;
        DailyTaskTips_txt = null;
        Obj_ArchieveTask_go = null;
        ArchieveTask_pn = null;
        ArchieveTask_go = null;
        Toggle_DailyTask_tog = null;
        Label_DailyTask_txt = null;
        DailyTask_ny = null;
        Toggle_ArchieveTask_tog = null;
        Lable_ArchieveTask_txt = null;
        ArchieveTask_ny = null;
        OneKey_pn = null;
        oneKey_go = null;
    }
}
