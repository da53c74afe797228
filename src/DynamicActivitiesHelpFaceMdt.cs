/*
 * Shows the overall-reward panel for an activity: progress toward the total goal, the current and
 * next reward tiers, and a claim button. SetData supplies the activity id, OnOpen wires listeners
 * and clicks and then fills the panel through setPanel, and ZUpdate recomputes the claim countdown
 * once per second. The claim button is enabled only when nothing is already claimed (canReward is
 * 0), the countdown is over and goalPoint reaches config 1's needgoalpoint. The claim event
 * disables it again.
 */
using UnityEngine;
using CEvent;
using UI;
using ZMG;

public class DynamicActivitiesHelpFaceMdt : MediatorBase<DynamicActivitiesHelpFaceView>, IZUpdate
{

    /// <summary>
    /// Cached in OnOpen before setPanel, because RefreshBtnState writes through it.
    /// </summary>
    private UIButton btn;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.DynamicActivitiesHelpFace); }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        btn = null;
    }

    public override void OnClose()
    {
        // Stops the countdown and removes the listener that OnOpen added.
        isUpDate = false;
        ZEventCenter.RemoveEventListener("EV_KFJNH_QUANMUBIAOJIANGLI", UpdateState);
        AllUpdate.RemoveUpdate(this);
    }

    private void OnClick_Close(GameObject obj)
    {
        ALDAREX.FaceCenter.CloseEmbattleFace();
    }

    public override int needPanelNum
    {
        get { return 10; }
    }

    public override void OnInit()
    {
    }
    /// <summary>
    /// Used when SetData gets no data; datas[0] must be a boxed uint, since unboxing a boxed int as
    /// uint throws.
    /// </summary>
    private uint activityId = 2u;
    public override void SetData(params object[] datas)
    {
        if (datas == null || datas.Length <= 0)
        {
            return;
        }
        activityId = (uint) datas[0];
    }

    public override void OnOpen()
    {
        isUpDate = true;
        view.neiRong_pn.depth = view.depth + 1;
        ZEventCenter.AddEventListener("EV_KFJNH_QUANMUBIAOJIANGLI", UpdateState);
        // The click repeats the enable checks so each failure shows its own message before the
        // claim request is sent.
        UIEventListener.Get(view.btn_lingQu_sp.gameObject).onClick = go =>
        {
            //领取了就不让再领取
            if (ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.canReward != 0)
            {
                return;
            }
            //积分不够
            if (CfgMgr.Instance.GetCarnivalAllRewardCfg(1).needgoalpoint >
                ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.goalPoint)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFAULT, 0, JSUtil.FormatUIString(60233));
                return;
            }
            //倒计时没结束
            if (dTime > 0)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFAULT, 0, JSUtil.FormatUIString(60234));
                return;
            }
            MsgDynamicActivities.Instance.Re12705(activityId);
        };
        UIEventListener.Get(view.btn_close_sp.gameObject).onClick =
            delegate { ALDAREX.FaceCenter.CloseDynamicActivitiesHelpFace(); };
        view.conext_txt.text = CfgMgr.Instance.GetActivityCfg((int) activityId).Des;
		AllUpdate.AddUpdate (this);
        btn = view.btn_lingQu_sp.GetComponent<UIButton>();

		// Hidden until setPanel has worked out the button state, and shown again there.
		view.btn_lingQu_sp.gameObject.SetActive (false);
		setPanel ();
    }

    private void UpdateState(ZEvent ev)
    {
        // A claim event disables the button; nothing in this class enables it again except
        // setPanel or the countdown.
        RefreshBtnState(false);
    }

    private void RefreshBtnState(bool isTrue)
    {
        btn.isEnabled = isTrue;
    }

    private void setPanel(ZEvent go = null)
    {
        // Remaining claim time clamped at 0; for example, rewardTime 500 at server 450 gives 50.
        dTime = ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.rewardTime >= TimeMgr.serverTime
            ? ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.rewardTime - (int)TimeMgr.serverTime
            : 0;
        RefreshBtnState(ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.canReward == 0 && dTime == 0 &&
                        !(CfgMgr.Instance.GetCarnivalAllRewardCfg(1).needgoalpoint >
                          ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.goalPoint));
        view.btn_lingQu_sp.gameObject.SetActive(true);
        float curMissionGoalPoint = CfgMgr.Instance.GetCarnivalAllRewardCfg(1).allgoalpoint;
        view.dangQianJinDu_txt.text = ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.goalPoint + "/" + curMissionGoalPoint;
        // The division is in float; for example, 30 points of 120 gives 25.
        view.yiDaJinDu_txt.text = JSUtil.FormatUIString(50112,
            ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.goalPoint * 100 / curMissionGoalPoint);
        // Config ids are consecutive, so the next tier is cfgID + 1; when it does not exist, fixed
        // texts replace the next amount and target.
        int cfgID = ALDAREX.GameDataMgr.dynamicActivitiesData.GetAllRewardCfgId((int) ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.goalPoint);
        JSCCarnivalAllRewardCfg curRewardCfg = CfgMgr.Instance.GetCarnivalAllRewardCfg(cfgID);
        view.dangQianKeLin_txt.text = curRewardCfg != null ? curRewardCfg.itemnum.ToString() : "0";
        JSCCarnivalAllRewardCfg nextRewardCfg = CfgMgr.Instance.GetCarnivalAllRewardCfg(cfgID + 1);
        if (nextRewardCfg != null)
        {
            view.xiaDangKeLin_txt.text = nextRewardCfg.itemnum.ToString();
            view.xuDaDao_txt.text = JSUtil.FormatUIString(50112,
                nextRewardCfg.needgoalpoint*100/curMissionGoalPoint);
        }
        else
        {
            view.xiaDangKeLin_txt.text = JSUtil.FormatUIString(60146);
            view.xuDaDao_txt.text = JSUtil.FormatUIString(60147);

        }

        JSCCarnivalAllRewardCfg rewardLastCfg = ALDAREX.GameDataMgr.dynamicActivitiesData.GetLastRewardCfg();
        // The icon and amount are set inside the SetIconType callback for the last reward tier's
        // item.
        view.InsIcon.SetIconType(delegate ()
        {
            view.InsIcon.GoodsIcon.Initialize((uint) rewardLastCfg.itemid);
            view.InsIcon.GoodsIcon.SetTipsFace(true);
            view.shuLiang_txt.text = JSUtil.FormatUIString(50113,rewardLastCfg.itemnum);
        });
			
    }

    private float timer = 0f;
    private int dTime = 0;


    /// <summary>
    /// Turned off once the button is enabled, which also stops the countdown text from updating.
    /// </summary>
    private bool isUpDate = true;

    public void ZUpdate()
    {
        if (!isUpDate)
        {
            return;
        }
        timer += Time.deltaTime;
        if (timer >= 1f)
        {
            dTime = ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.rewardTime >= TimeMgr.serverTime ? ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.rewardTime - (int)TimeMgr.serverTime : 0;
            view.daoJiShi_txt.text = JSUtil.FormatStrTime_CH_day(dTime);
            // Applies the same three conditions as setPanel; once met, the button is enabled a
            // single time and updates stop.
            if (dTime <= 0 && ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.canReward == 0
                && !(CfgMgr.Instance.GetCarnivalAllRewardCfg(1).needgoalpoint > ALDAREX.GameDataMgr.dynamicActivitiesData.daHelpData.goalPoint))
            {
                RefreshBtnState(true);
                isUpDate = false;
            }
            timer = 0f;
        }
    }
}
