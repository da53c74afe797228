/*
 * Drives one task row. OnAwake caches labels, three reward slots and buttons, then routes row
 * clicks to TaskReward and the GoWay button to FaceGoto. Init(id) fills the row from the task
 * data's unit: name, description, progress, up to three rewards, and a button layout chosen by
 * unit.state. Claim requests are throttled by the isRwarding flag and lastRwardTime, which are
 * shared across all rows through taskData. Init must run before clicks, because both handlers read
 * unit and ID.
 */
using UnityEngine;
using System;

public class TaskItem : UI.ItemBase
{
    public const string NAME = "UI/TaskUI/TaskItem.prefab";
    public int ID;
    public InstanceIconItem Icon_inicon;
    public UILabel Label_Name_txt;
    public UILabel Label_Resume_txt;
    //任务奖励的Gridtable
    public UIGrid Grid_reward_grd;
    //任务奖励的第一项
    public GameObject TaskRewardItem01_go;
    public UISprite Icon01_sp;
    public UILabel Num01_txt;
    public UILabel Label01_txt;
    //任务奖励的第二项
    public GameObject TaskRewardItem02_go;
    public UISprite Icon02_sp;
    public UILabel Num02_txt;
    public UILabel Label02_txt;
    //任务奖励的第三项
    public GameObject TaskRewardItem03_go;
    public UISprite Icon03_sp;
    public UILabel Num03_txt;
    public UILabel Label03_txt;

    public UISprite Button_Get_sp;
    public UIButton Button_GoWay_Btn;
    public UILabel Label_state_txt;
    public UILabel Label_count_txt;
    public TaskUnit unit;
    public UISprite BGPit_sp;
    public BoxCollider boxCollider;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // mTransform is set explicitly from viewGO, so the Find paths below resolve under this
        // row.
        mTransform = viewGO.transform;
        Icon_inicon = new InstanceIconItem(mTransform.Find("Icon_inicon"), IconType.Icon_task);
        Label_Name_txt = mTransform.Find("Label_Name_txt").GetComponent<UILabel>();
        Label_Resume_txt = mTransform.Find("Label_Resume_txt").GetComponent<UILabel>(); 
        Grid_reward_grd = mTransform.Find("reward/Grid_reward_grd").GetComponent<UIGrid>();
        TaskRewardItem01_go = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem01_go").gameObject;
        Icon01_sp = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem01_go/Icon01_sp").GetComponent<UISprite>();
        Num01_txt = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem01_go/Num01_txt").GetComponent<UILabel>();
        Label01_txt = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem01_go/Label01_txt").GetComponent<UILabel>();
        TaskRewardItem02_go = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem02_go").gameObject;
        Icon02_sp = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem02_go/Icon02_sp").GetComponent<UISprite>();
        Num02_txt = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem02_go/Num02_txt").GetComponent<UILabel>();
        Label02_txt = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem02_go/Label02_txt").GetComponent<UILabel>();
        TaskRewardItem03_go = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem03_go").gameObject;
        Icon03_sp = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem03_go/Icon03_sp").GetComponent<UISprite>();
        Num03_txt = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem03_go/Num03_txt").GetComponent<UILabel>();
        Label03_txt = mTransform.Find("reward/Grid_reward_grd/TaskRewardItem03_go/Label03_txt").GetComponent<UILabel>();
        Button_Get_sp = mTransform.Find("Button_Get_sp").GetComponent<UISprite>();
        BGPit_sp = mTransform.Find("BGPit_sp").GetComponent<UISprite>();
        Button_GoWay_Btn = mTransform.Find("Button_GoWay_Btn").GetComponent<UIButton>();
        Label_state_txt = mTransform.Find("Button_GoWay_Btn/Label_state_txt").GetComponent<UILabel>();
        Label_count_txt = mTransform.Find("Label_count_txt").GetComponent<UILabel>();
        // The root collider is the row's click target: TaskReward disables it after a request and
        // Init re-enables it.
        boxCollider = mTransform.gameObject.GetComponent<BoxCollider>();

        UIEventListener.Get(mTransform.gameObject).onClick = TaskReward;
        UIEventListener.Get(Button_GoWay_Btn.gameObject).onClick = FaceGoto;
    }

    public override void OnDestroy()
    {
        // Unity defers Destroy until the end of the frame, so the references cleared below stay
        // valid for the rest of this method.
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        Icon_inicon.Clear();
        Icon_inicon = null;
        Label_Name_txt = null;
        Label_Resume_txt = null;
        Grid_reward_grd = null;
        TaskRewardItem01_go = null;
        Icon01_sp = null;
        Num01_txt = null;
        Label01_txt = null;
        TaskRewardItem02_go = null;
        Icon02_sp = null;
        Num02_txt = null;
        Label02_txt = null;
        TaskRewardItem03_go = null;
        Icon03_sp = null;
        Num03_txt = null;
        Label03_txt = null;
        Button_Get_sp = null;
        Button_GoWay_Btn = null; 
        Label_state_txt = null;
        Label_count_txt = null;
        BGPit_sp = null;
        boxCollider = null;
    }

    public void Init(int id)
    {
        ID = id;
        unit = ALDAREX.GameDataMgr.taskData.GetTaskUnit((uint)id);
        // The background highlight is shown only in state 2.
        BGPit_sp.gameObject.SetActive(unit.state == 2);//任务状态 可领取
        // The lambda reads the unit field when it runs, so it uses whichever unit the latest Init
        // stored.
        Icon_inicon.SetIconType(() =>
        {
            Icon_inicon.TaskIcon.Initialize(unit.id, (TASK_KIND)unit.king);
        });
        Label_Name_txt.text = unit.name;
        Label_Resume_txt.text = unit.content;
        // Must run before Rewardlist is read below.
        unit.SetTaskReward();

        // Default progress reads count/sum, e.g. "3/5"; two achievement cases overwrite it further
        // down.
        Label_count_txt.text = EString.EFormat("{0}/{1}", unit.count, unit.sum);
        // Places the description 50 units past the name's width: a name at x 0 with width 120 puts
        // it at x 170.
        Label_Resume_txt.transform.localPosition = new Vector3(Label_Name_txt.transform.localPosition.x + Label_Name_txt.localSize.x + 50, Label_Resume_txt.transform.localPosition.y, Label_Resume_txt.transform.localPosition.z);
        
        // All slots are hidden first so a reused row shows only current rewards: Count 2 shows
        // slots one and two and hides three, and any reward past the third is not shown.
        TaskRewardItem01_go.SetActive(false);
        TaskRewardItem02_go.SetActive(false);
        TaskRewardItem03_go.SetActive(false);
        if (unit.Rewardlist.Count > 0)
        {
            TaskRewardItem01_go.SetActive(true);
            // Type 1 shows an icon and number; any other type shows only the propLabel text.
            if(unit.Rewardlist[0].type == 1)
            {
                Icon01_sp.gameObject.SetActive(true);
                Num01_txt.gameObject.SetActive(true);
                Label01_txt.gameObject.SetActive(false);
                Icon01_sp.spriteName = unit.Rewardlist[0].icon;
                Num01_txt.text = EString.EFormat("{0}", unit.Rewardlist[0].num);
            }
            else
            {
                Icon01_sp.gameObject.SetActive(false);
                Num01_txt.gameObject.SetActive(false);
                Label01_txt.gameObject.SetActive(true);
                Label01_txt.text = EString.EFormat("{0}", unit.Rewardlist[0].propLabel);
            }
        }
        if (unit.Rewardlist.Count > 1)
        {
            TaskRewardItem02_go.SetActive(true);
            if (unit.Rewardlist[1].type == 1)
            {
                Icon02_sp.gameObject.SetActive(true);
                Num02_txt.gameObject.SetActive(true);
                Label02_txt.gameObject.SetActive(false);
                Icon02_sp.spriteName = unit.Rewardlist[1].icon;
                Num02_txt.text = EString.EFormat("{0}", unit.Rewardlist[1].num);
            }
            else
            {
                Icon02_sp.gameObject.SetActive(false);
                Num02_txt.gameObject.SetActive(false);
                Label02_txt.gameObject.SetActive(true);
                Label02_txt.text = EString.EFormat("{0}", unit.Rewardlist[1].propLabel);
            }
        }
        if (unit.Rewardlist.Count > 2)
        {
            TaskRewardItem03_go.SetActive(true);
            if (unit.Rewardlist[2].type == 1)
            {
                Icon03_sp.gameObject.SetActive(true);
                Num03_txt.gameObject.SetActive(true);
                Label03_txt.gameObject.SetActive(false);
                Icon03_sp.spriteName = unit.Rewardlist[2].icon;
                Num03_txt.text = EString.EFormat("{0}", unit.Rewardlist[2].num);
            }
            else
            {
                Icon03_sp.gameObject.SetActive(false);
                Num03_txt.gameObject.SetActive(false);
                Label03_txt.gameObject.SetActive(true);
                Label03_txt.text = EString.EFormat("{0}", unit.Rewardlist[2].propLabel);
            }
        }

        if (unit.state == 3)//任务状态 已完成
        {
            Label_state_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2106));//已完成
            Button_GoWay_Btn.gameObject.SetActive(true);
            Button_Get_sp.gameObject.SetActive(false);
            // Disabling the UIButton stops it reacting, and SetState with true applies the
            // disabled look immediately.
            Button_GoWay_Btn.enabled = false;
            Button_GoWay_Btn.SetState(UIButtonColor.State.Disabled, true);
        }
        else if(unit.state == 2)//可领取
        {
            // A claimable row is collected by clicking the row itself, so the GoWay button and
            // count are hidden.
            Button_Get_sp.gameObject.SetActive(true);
            Button_GoWay_Btn.gameObject.SetActive(false);
            Label_count_txt.gameObject.SetActive(false);
        }
        else
        {
            // Any state other than 2 or 3 is treated as unfinished, and the jump button is
            // re-enabled in case the row last showed state 3.
            Button_Get_sp.gameObject.SetActive(false);
            Button_GoWay_Btn.gameObject.SetActive(true);
            Label_count_txt.gameObject.SetActive(true);
            Label_state_txt.text = EString.EFormat("{0}", JSUtil.FormatUIString(2104));//未完成
            Button_GoWay_Btn.enabled = true;
            Button_GoWay_Btn.SetState(UIButtonColor.State.Normal, true);
        }

        //成就任务 玩家等级
        if(unit.king == 1  && unit.type == 2)
        {
            // Progress uses the player's level instead, e.g. level 25 with sum 30 gives "25/30".
            Label_count_txt.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.playerData.Level.ToString(), unit.sum.ToString());   
        }
        //成就任务 玩家战力
        if (unit.king == 1 && unit.type == 13)
        {
            // Progress uses the player's power instead of unit.count.
            Label_count_txt.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.playerData.Power.ToString(), unit.sum.ToString());
        }
        // Undoes TaskReward's collider disable each time the row is refreshed.
        boxCollider.enabled = true;
    }

    void TaskReward(GameObject go)
    {
        // Once more than 5 seconds pass since lastRwardTime, the flag clears and the time
        // restarts. For example, a click at t=10 with lastRwardTime 0 resets and sends; t=12 is
        // blocked; t=16 resets again.
        if (Time.time - ALDAREX.GameDataMgr.taskData.lastRwardTime > 5f)
        {
            ALDAREX.GameDataMgr.taskData.lastRwardTime = Time.time;
            ALDAREX.GameDataMgr.taskData.isRwarding = false;
        }
        if (unit.state == 2 && !ALDAREX.GameDataMgr.taskData.isRwarding)//可领取
        {
            // Sends the task id together with its king value; isRwarding then blocks further
            // claims from every row.
            MsgTask.Instance.ReqTaskReward((uint)ID, unit.king);
            ALDAREX.GameDataMgr.taskData.isRwarding = true;
            boxCollider.enabled = false;
        }
    }
    void FaceGoto(GameObject go)
    {
        // Navigation is left to faceGotoData, keyed by the task's JumpID.
        ALDAREX.GameDataMgr.faceGotoData.FaceGoto(unit.JumpID);
    }
}
