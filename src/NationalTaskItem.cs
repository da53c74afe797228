/*
 * Shows one activity task row. OnAwake resolves the child widgets under TaskItemBg and hooks up
 * the go-to and get buttons. UpdateItemView fills the row from a TaskUnit, given directly or
 * looked up by ID. Each update first hides all three state widgets, so only what the task's
 * activity type sets ends up visible. The go-to button jumps by the JumpID of the last unit shown.
 */
using UnityEngine;
using UI;

public class NationalTaskItem : ItemBase
{
    private uint _taskID;
    private TaskUnit _taskUnit;

    private InstanceIconItem Icon_inicon = null;

    [HideInInspector]
    public GameObject Sprite_rightNotify_go;

    [HideInInspector]
    public GameObject stateBtn_go;
    [HideInInspector]
    public UILabel stateDes_txt;


    [HideInInspector]
    public GameObject stateOK_go;

    [HideInInspector]
    public UILabel TaskDes_txt;

    [HideInInspector]
    public UILabel TaskAmount_txt;

    [HideInInspector]
    public UISprite Button_Get_sp;
    public override void OnAwake(GameObject go)
    {
        base.OnAwake(go);

        Sprite_rightNotify_go = mTransform.Find("TaskItemBg/Sprite_rightNotify_go").gameObject;
        stateBtn_go = mTransform.Find("TaskItemBg/stateBtn_go").gameObject;
        stateDes_txt = mTransform.Find("TaskItemBg/stateBtn_go/stateDes_txt").GetComponent<UILabel>();
        stateOK_go = mTransform.Find("TaskItemBg/stateOK_go").gameObject;
        TaskDes_txt = mTransform.Find("TaskItemBg/TaskDes_txt").GetComponent<UILabel>();
        TaskAmount_txt = mTransform.Find("TaskItemBg/TaskAmount_txt").GetComponent<UILabel>();
        Button_Get_sp = mTransform.Find("TaskItemBg/Button_Get_sp").GetComponent<UISprite>();

        UIEventListener.Get(stateBtn_go).onClick = FaceGoto;
        UIEventListener.Get(Button_Get_sp.gameObject).onClick = OnClickGetRewardBtn;
    }

    public void UpdateItemView(uint taskID)
    {
        // Stored before the lookup so that the error below can name the ID even when no unit is
        // found.
        _taskID = taskID;
        var taskUnit = ALDAREX.GameDataMgr.taskData.GetTaskUnit(taskID);

        UpdateItemView(taskUnit);
    }

    public void UpdateItemView(TaskUnit tu)
    {
        // The reset runs before the null check, so a missing task leaves the row with its buttons
        // hidden but its previous texts and _taskUnit in place.
        DefBtnState();

        if (tu == null)
        {
            EDebug.LogError(EString.EFormat("TaskData找不到ID{0}的任务", _taskID));
            return;
        }

        _taskUnit = tu;
        _taskID = _taskUnit.id;

        var taskType = tu.ActType;

        // Only National tasks get texts and a state; for any other type the row keeps all state
        // widgets hidden and its old texts.
        switch(taskType)
        {
            case ActitityType.National:
                {
                    TaskDes_txt.text = tu.content;
                    TaskAmount_txt.text = JSUtil.FormatUIString(200090, tu.count, tu.sum);
                    stateDes_txt.text = JSUtil.FormatUIString(15);
                    // Exactly one of the go-to button and the done mark is visible: the mark once
                    // the state equals TS_GET, the button otherwise.
                    stateBtn_go.SetActive(tu.state != (uint)TASK_STATE.TS_GET);
                    stateOK_go.SetActive(tu.state == (uint)TASK_STATE.TS_GET);
                }
                break;
        }
        
    }

    private void DefBtnState()
    {
        stateBtn_go.SetActive(false);
        stateOK_go.SetActive(false);
        Button_Get_sp.gameObject.SetActive(false);
    }

    public void OnClickGetRewardBtn(GameObject go)
    {
        var taskType = _taskUnit.ActType;
    }

    private void FaceGoto(GameObject go)
    {
        // Relies on an earlier successful UpdateItemView, since _taskUnit is only assigned there.
        ALDAREX.GameDataMgr.faceGotoData.FaceGoto(_taskUnit.JumpID);
    }

    public override void OnDestroy()
    {
        Sprite_rightNotify_go = null;
        stateBtn_go = null;
        stateDes_txt = null;
        stateOK_go = null;
        TaskDes_txt = null;
        TaskAmount_txt = null;
        Button_Get_sp = null;

        base.OnDestroy();
    }
}
