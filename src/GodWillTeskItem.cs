/*
 * Shows one task row of the treasure activity. UpdateFace looks up the player's task progress by
 * mission id and two config rows, fills in the name, the reward count and the progress text, and
 * picks one of three widgets by task state. The go and receive buttons are wired once in OnAwake.
 * Their handlers reuse the task unit cached by the last UpdateFace, so UpdateFace must run before
 * either button can act.
 */
using UnityEngine;
using UI;


//GodWillTeskItem
public class GodWillTeskItem : ItemBase
{

    public const string NAME = "UI/GodWillTreasureUI/GodWillTaskItem.prefab";

    // 任务Name
    public UILabel Label_Name_txt;
    // 任务内容
    public UILabel Label_Resume_txt;
    // 已领取
    public UISprite Sprite_Get_sp;
    // 前往
    public UIButton Button_GoWay_btn;
    public UILabel Label_state_txt;
    // 领取
    public UIButton Button_Receive_btn;
    public UILabel Label_Receive_txt;
    // 奖励物品1
    public UISprite material_sp;
    // 奖励刮开券数量
    public UILabel Label_rewardNum_txt;


    /// <summary>
    /// Filled by UpdateFace, read back by the click handlers and cleared in OnDestroy.
    /// </summary>
    JSCActivityChallengeCfg cfg;
    JSCActivitytaskCfg taskCfg;
    TaskUnit taskUnit1;
    GodWillTreasureData data;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // Widgets are found by fixed child paths under the item root. If a child is renamed in the
        // prefab, Find returns null and the GetComponent call on it throws.
        Label_Name_txt = mTransform.Find("Obj_ObjWilltext/Label_Name_txt").GetComponent<UILabel>();
        Label_Resume_txt = mTransform.Find("Obj_ObjWilltext/Label_Resume_txt").GetComponent<UILabel>();
        Sprite_Get_sp = mTransform.Find("Sprite_Get_sp").GetComponent<UISprite>();
        Button_GoWay_btn = mTransform.Find("Button_GoWay_btn").GetComponent<UIButton>();
        Label_state_txt = mTransform.Find("Button_GoWay_btn/Label_state_txt").GetComponent<UILabel>();

        material_sp = mTransform.Find("material_sp").GetComponent<UISprite>();
        Label_rewardNum_txt = mTransform.Find("Label_rewardNum_txt").GetComponent<UILabel>();

        Button_Receive_btn = mTransform.Find("Button_Receive_btn").GetComponent<UIButton>();
        Label_Receive_txt = mTransform.Find("Button_Receive_btn/Label_Receive_txt").GetComponent<UILabel>();


        UIEventListener.Get(Button_GoWay_btn.gameObject).onClick = OnGoWayClick;
        UIEventListener.Get(Button_Receive_btn.gameObject).onClick = OnReceiveClick;



    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        Label_Name_txt = null;
        Label_Resume_txt = null;
        Sprite_Get_sp = null;
        Button_GoWay_btn = null;
        Label_state_txt = null;
        material_sp = null;
        Label_rewardNum_txt = null;
        Button_Receive_btn = null;
        Label_Receive_txt = null;

        cfg = null;
        taskCfg = null;
        taskUnit1 = null;
        data = null;
    }

    public void UpdateFace(int eventID, int missionID)
    {
        // 找到成就任务
        taskUnit1 = ALDAREX.GameDataMgr.taskData.GetTaskUnit((uint)missionID);
        // 读表
        cfg = CfgMgr.Instance.GetActivityChallengeCfg(eventID);//得到任务Cfg类
        // The task config row is keyed by the task unit's own id, while the challenge row comes
        // from eventID, so the two rows use different keys.
        taskCfg = CfgMgr.Instance.GetActivitytaskCfg((int)taskUnit1.id);

        //任务Name
        Label_Name_txt.text = cfg.txt;
        // 奖励刮开券数量
        Label_rewardNum_txt.text = taskCfg.rewardNum_1.ToString();
        // 任务内容
        Label_Resume_txt.text = EString.EFormat("({0}/{1})", taskUnit1.count, taskCfg.paramater1);

        // State 0 or 1 shows the go button, 2 the receive button and 3 the received mark. Any
        // other state leaves the three widgets as the previous call set them.
        if (taskUnit1.state <= 1)
        {
            Button_GoWay_btn.gameObject.SetActive(true);
            Sprite_Get_sp.gameObject.SetActive(false);
            Button_Receive_btn.gameObject.SetActive(false);
        }
        else
            if (taskUnit1.state == 2)
            {
                Button_Receive_btn.gameObject.SetActive(true);
                Button_GoWay_btn.gameObject.SetActive(false);
                Sprite_Get_sp.gameObject.SetActive(false);
            }
            else
                if (taskUnit1.state == 3)
                {
                    Sprite_Get_sp.gameObject.SetActive(true);
                    Button_GoWay_btn.gameObject.SetActive(false);
                    Button_Receive_btn.gameObject.SetActive(false);
                }
    }







    public void OnGoWayClick(GameObject go)
    {
        // The state is checked again here, so a click after the task has moved past state 1 does
        // nothing. The jump uses the task's JumpID with an empty extra argument.
        if (taskUnit1.state <= 1)
        {
            ALDAREX.GameDataMgr.faceGotoData.FaceGoto(taskUnit1.JumpID, "");
        }

    }

    public void OnReceiveClick(GameObject go)
    {
        // The reward request is sent only for a task in state 2, with the task id and the constant
        // 3u.
        if (taskUnit1.state == 2)
        {
            MsgTask.Instance.ReqTaskReward(taskUnit1.id, 3u);
        }
    }
}
