/*
 * Shows one row of a cumulative-recharge reward list with up to four reward icons and three button
 * states. OnAwake binds the widgets and icon slots, wires the recharge and claim buttons, and
 * caches the activity data. Init is the refresh entry. For rechargeLeiXing 1 it fills the icons
 * and labels, copies every server reward state into the recharge activity's task list, and shows
 * the button for this row's unit. It then shows or hides the row by type. Both click handlers end
 * in Init, and unit must be assigned before Init or any click.
 */
using System;
using UnityEngine;

public class RechargeItem : UI.ItemBase
{
    /// <summary>
    /// Prefab path for this row.
    /// </summary>
    public const string NAME = "UI/HuoDongUI/RechargeItem.prefab";
    [HideInInspector]
    public UISprite yiLingQu_sp;
    [HideInInspector]
    public UILabel LeiChong_txt;
    [HideInInspector]
    public UILabel jinDu_txt;
    [HideInInspector]
    public UISprite Btn_lingQu_sp;
    [HideInInspector]
    public UILabel Btn_lingQu_txt;
    [HideInInspector]
    public UISprite Btn_chongZhi_sp;
    [HideInInspector]
    public UILabel Btn_chongZhi_txt;
    [HideInInspector]
    public UIPanel Item_pn;
    [HideInInspector]
    public GameObject GridBtn_go;
    [HideInInspector]
    public GameObject jiangLi_go;
    [HideInInspector]
    public GameObject Icon01_go;
    [HideInInspector]
    public GameObject Icon02_go;
    [HideInInspector]
    public GameObject Icon03_go;
    [HideInInspector]
    public GameObject Icon04_go;
    /// <summary>
    /// The task row being displayed; the owner assigns it, and every update method reads it.
    /// </summary>
    public ActivityTaskUnit unit;
    private ActivityData data;
    /// <summary>
    /// The recharge activity unit whose taskList receives the button states that Init copies from
    /// rewardArr.
    /// </summary>
    private ActivityUnit unit2; 
    private InstanceIconItem Icon01;
    private InstanceIconItem Icon02;
    private InstanceIconItem Icon03;
    private InstanceIconItem Icon04;

    private JSCRebatePacketRewardCfg cfg;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        this.yiLingQu_sp = this.mTransform.Find("yiLingQu_sp").GetComponent<UISprite>();
        this.LeiChong_txt = this.mTransform.Find("LeiChong_txt").GetComponent<UILabel>();
        this.jinDu_txt = this.mTransform.Find("jinDu_txt").GetComponent<UILabel>();
        this.Btn_lingQu_sp = this.mTransform.Find("Btn_lingQu_sp").GetComponent<UISprite>();
        this.Btn_lingQu_txt = this.mTransform.Find("Btn_lingQu_sp/Btn_lingQu_txt").GetComponent<UILabel>();
        this.Btn_chongZhi_sp = this.mTransform.Find("Btn_chongZhi_sp").GetComponent<UISprite>();
        this.Btn_chongZhi_txt = this.mTransform.Find("Btn_chongZhi_sp/Btn_chongZhi_txt").GetComponent<UILabel>();
        this.Item_pn = this.mTransform.Find("Item_pn").GetComponent<UIPanel>();
        this.GridBtn_go = this.mTransform.Find("Item_pn/GridBtn_go").gameObject;
        this.jiangLi_go = this.mTransform.Find("Item_pn/jiangLi_go").gameObject;
        this.Icon01_go = this.mTransform.Find("Item_pn/jiangLi_go/Icon01_go").gameObject;
        this.Icon02_go = this.mTransform.Find("Item_pn/jiangLi_go/Icon02_go").gameObject;
        this.Icon03_go = this.mTransform.Find("Item_pn/jiangLi_go/Icon03_go").gameObject;
        this.Icon04_go = this.mTransform.Find("Item_pn/jiangLi_go/Icon04_go").gameObject;
        this.Icon01 = new InstanceIconItem(this.Icon01_go, IconType.Icon_goods);
        this.Icon02 = new InstanceIconItem(this.Icon02_go, IconType.Icon_goods);
        this.Icon03 = new InstanceIconItem(this.Icon03_go, IconType.Icon_goods);
        this.Icon04 = new InstanceIconItem(this.Icon04_go, IconType.Icon_goods);

        UIEventListener.Get(this.Btn_chongZhi_sp.gameObject).onClick = delegate (GameObject self)
        {
            this.OnFunctionClick(self);
        };
        UIEventListener.Get(Btn_lingQu_sp.gameObject).onClick = delegate (GameObject self)
        {
            this.OnLingQuClick(self);
        };

        data = ALDAREX.GameDataMgr.activityData;
    }
    public override void OnDestroy()
    {
        // Destroys the row's GameObject before the base teardown and before the references are
        // cleared.
        UnityEngine.Object.Destroy(this.mTransform.gameObject);
        base.OnDestroy();
        data = null;
        this.yiLingQu_sp = null;
        this.LeiChong_txt = null;
        this.jinDu_txt = null;
        this.Btn_lingQu_sp = null;
        this.Btn_lingQu_txt = null;
        this.Btn_chongZhi_sp = null;
        this.Btn_chongZhi_txt = null;
        this.Item_pn = null;
        this.GridBtn_go = null;
        this.jiangLi_go = null;
        this.Icon01_go = null;
        this.Icon02_go = null;
        this.Icon03_go = null;
        this.Icon04_go = null;
    }

    /// <summary>
    /// Records this row as the selected task unit. The VIP face opens only in the recharge state,
    /// but Init runs on every click.
    /// </summary>
    private void OnFunctionClick(GameObject go)
    {
        ALDAREX.GameDataMgr.activityData.curSeleteTaskUnit = unit;
        if (unit.buttonState == ActivityButtonState.recharge)
        {
            ALDAREX.FaceCenter.OpenVipFace(1, false, 0);
        }
        Init();
    }

    /// <summary>
    /// A type other than 1 or 2 leaves the row's active state unchanged.
    /// </summary>
    public void UpdataInfo()
    {
        if (ALDAREX.GameDataMgr.activityData.rechargeLeiXing == 1)
        {
            mTransform.gameObject.SetActive(true);

        }else if (ALDAREX.GameDataMgr.activityData.rechargeLeiXing == 2)
        {
            mTransform.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Needs propIDArr to hold at least four entries, and propNumArr to hold an entry for each
    /// nonzero slot. A zero ID hides its slot: IDs {7, 0, 9, 0} show slots 1 and 3 only.
    /// </summary>
    public void UpdataItem()
    {
        this.jiangLi_go.SetActive(true);
        this.Icon01_go.SetActive(unit.propIDArr[0] != 0);
        this.Icon02_go.SetActive(unit.propIDArr[1] != 0);
        this.Icon03_go.SetActive(unit.propIDArr[2] != 0);
        this.Icon04_go.SetActive(unit.propIDArr[3] != 0);

        if (unit.propIDArr[0] != 0)
        {
            this.Icon01.SetIconType(() =>
            {
                // Checks the ID again because the callback may run later and reads unit as it is
                // at that time.
                if (unit.propIDArr[0] == 0) return;
                Icon01.GoodsIcon.Initialize((uint)unit.propIDArr[0]);
                Icon01.GoodsIcon.SetTipsFace(true);
                Icon01.GoodsIcon.SetGoodNum(unit.propNumArr[0].ToString());
            }
            );
        }

        if (unit.propIDArr[1] != 0)
        {
            this.Icon02.SetIconType(() =>
            {
                if (unit.propIDArr[1] == 0) return;
                Icon02.GoodsIcon.Initialize((uint)unit.propIDArr[1]);
                Icon02.GoodsIcon.SetTipsFace(true);
                Icon02.GoodsIcon.SetGoodNum(unit.propNumArr[1].ToString());
            }
            );
        }

        if (unit.propIDArr[2] != 0)
        {
            this.Icon03.SetIconType(() =>
            {
                if (unit.propIDArr[2] == 0) return;
                Icon03.GoodsIcon.Initialize((uint)unit.propIDArr[2]);
                Icon03.GoodsIcon.SetTipsFace(true);
                Icon03.GoodsIcon.SetGoodNum(unit.propNumArr[2].ToString());
            }
            );
        }

        if (unit.propIDArr[3] != 0)
        {
            this.Icon04.SetIconType(() =>
            {
                if (unit.propIDArr[3] == 0) return;
                Icon04.GoodsIcon.Initialize((uint)unit.propIDArr[3]);
                Icon04.GoodsIcon.SetTipsFace(true);
                Icon04.GoodsIcon.SetGoodNum(unit.propNumArr[3].ToString());  
            }
            );
        }
    }

    public void UpdateLabel()
    {
        LeiChong_txt.text = unit.context01;
        jinDu_txt.text = unit.progressStr; 
    }

    /// <summary>
    /// Each of the three known states shows exactly one of the three widgets; any other state
    /// leaves the widgets as they were.
    /// </summary>
    public void UpdaeButton()
    {
        switch (unit.buttonState)
        {
            case ActivityButtonState.isCanReward:
                this.yiLingQu_sp.gameObject.SetActive(false);
                this.Btn_lingQu_sp.gameObject.SetActive(true); //领取
                this.Btn_chongZhi_sp.gameObject.SetActive(false);
                break;
            case ActivityButtonState.recharge:
                this.yiLingQu_sp.gameObject.SetActive(false);
                this.Btn_lingQu_sp.gameObject.SetActive(false);
                this.Btn_chongZhi_sp.gameObject.SetActive(true); //充值
                break;
            case ActivityButtonState.beenReward:
                this.yiLingQu_sp.gameObject.SetActive(true);  //已领取
                this.Btn_lingQu_sp.gameObject.SetActive(false);
                this.Btn_chongZhi_sp.gameObject.SetActive(false);
                break;
            default:
                  break;
        }
    }

    public void Init()
    {
        // Fetched on every Init, so the state copy below writes into the current recharge activity
        // unit.
        unit2 = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.Recharge);
       
        if (ALDAREX.GameDataMgr.activityData.rechargeLeiXing == 1)
        {
            UpdataItem();
            UpdateLabel();

            //类型1的按钮状态要在这里设置了
            for (int i = 0; i < ALDAREX.GameDataMgr.activityData.rewardArr.Length; i++)
            {
                switch (ALDAREX.GameDataMgr.activityData.rewardArr[i].state)
                {
                    case 0: unit2.taskList[i].buttonState = ActivityButtonState.recharge;  //充值按钮
                        break;
                    case 1: unit2.taskList[i].buttonState = ActivityButtonState.isCanReward;  //领取
                        break;
                    case 2: unit2.taskList[i].buttonState = ActivityButtonState.beenReward;  //已领取
                        break;
                    default: break;
                }
            }

            UpdaeButton();
        }
        
        // Runs for every type, so the row's visibility is set even when the type-1 refresh was
        // skipped.
        UpdataInfo();
    }

    public void OnLingQuClick(GameObject go)
    {
        // Sends the claim only when progress has reached the target, for example 600 of 600. Below
        // that, the click only re-runs Init.
        if (unit.progress >= unit.maxNum)
        {
            data = ALDAREX.GameDataMgr.activityData;
            ALDAREX.GameDataMgr.activityData.curSeleteTaskUnit = unit;
            MsgActivity.Instance.ReqRechargeAndRebate(unit.activityID, unit.id);
            // Switches the row to the claimed look right away, without waiting for the server
            // reply, and then raises the recharge-info event.
            this.yiLingQu_sp.gameObject.SetActive(true);
            this.Btn_lingQu_sp.gameObject.SetActive(false);
            this.Btn_chongZhi_sp.gameObject.SetActive(false);
            CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent((PanelEventID.EV_RECHARGEINFO).ToString()));
        }
        // For type 1, this Init recomputes the buttons from rewardArr, which replaces the three
        // SetActive calls above with whatever state that array holds.
        Init();
    }
}
