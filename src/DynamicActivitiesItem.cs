/*
 * One item of the dynamic activities UI. setPanel binds a JSCCarnivalCfg entry and looks up its
 * JSCActivitytaskCfg. From whether the mission is finished and the live TaskUnit state, it chooses
 * the progress text and which of the three buttons shows, then fills up to four reward slots. The
 * go-to and claim click handlers read the config and task cached by the last setPanel call, so
 * setPanel must run before those clicks do anything meaningful.
 */
using UnityEngine;
using UI;

public class DynamicActivitiesItem : ItemBase
{
    /// <summary>
    /// The new modifier hides ItemBase's NAME with this prefab path.
    /// </summary>
    public new const string NAME = "UI/DynamicActivitiesUI/DynamicActivitiesItem.prefab";
    private UILabel yaoQiu_txt;
    private UIButton btn_qianWang_sp;
    private UILabel wanChengDu_txt;
    private UISprite btn_lingQu_sp;
    private UISprite btn_yiLingQu_sp;
    InstanceIconItem[] icons;
    JSCCarnivalCfg carnivalcfg;
    JSCActivitytaskCfg activityTaskCfg;
    private TaskUnit taskUnit;

    public int index;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // The slot count is fixed at four, and setPanel addresses each index directly, so the
        // jiangLi children icon1 to icon4 must exist.
        icons = new InstanceIconItem[4];
        icons[0] = new InstanceIconItem(mTransform.Find("jiangLi/icon1"), IconType.Icon_goods);
        icons[1] = new InstanceIconItem(mTransform.Find("jiangLi/icon2"), IconType.Icon_goods);
        icons[2] = new InstanceIconItem(mTransform.Find("jiangLi/icon3"), IconType.Icon_goods);
        icons[3] = new InstanceIconItem(mTransform.Find("jiangLi/icon4"), IconType.Icon_goods);

        yaoQiu_txt = mTransform.Find("yaoQiu_txt").GetComponent<UILabel>();
        btn_qianWang_sp = mTransform.Find("btn_qianWang_sp").GetComponent<UIButton>();
        wanChengDu_txt = mTransform.Find("wanChengDu_txt").GetComponent<UILabel>();

        btn_lingQu_sp = mTransform.Find("btn_lingQu_sp").GetComponent<UISprite>();
        btn_yiLingQu_sp = mTransform.Find("btn_yiLingQu_sp").GetComponent<UISprite>();

        // taskUnit is null when the task is missing from the player's task data, and the jump is
        // skipped in that case.
        UIEventListener.Get(btn_qianWang_sp.gameObject).onClick = (GameObject go) =>
        {
            if (taskUnit != null)
                ALDAREX.GameDataMgr.faceGotoData.FaceGoto( taskUnit.JumpID, string.Empty);
        };

        UIEventListener.Get(btn_lingQu_sp.gameObject).onClick = (GameObject go) =>
        {
            // Caches the hero list first, then requests the reward for carnivalcfg.taskid; both
            // values come from the last setPanel call.
            ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
            MsgTask.Instance.ReqTaskReward((uint)carnivalcfg.taskid, taskUnit.king);
        };
    }

    public override void OnDestroy()
    {
        // The item's own GameObject is destroyed before the base teardown, then every cached
        // reference is cleared.
        GameObject.Destroy(this.mTransform.gameObject);
        base.OnDestroy();
        yaoQiu_txt = null;
        btn_qianWang_sp = null;
        wanChengDu_txt = null;
        btn_lingQu_sp = null;
        btn_yiLingQu_sp = null;
        // icons is assigned only in OnAwake, so it may be null here; each wrapper is destroyed
        // before the array is dropped.
        if (null != icons)
        {
            for (int i = 0; i < icons.Length; ++i)
            {
                icons[i].OnDestroy();
            }
        }
        icons = null;

        carnivalcfg = null;
        activityTaskCfg = null;
        taskUnit = null;
    }

    public void setPanel(JSCCarnivalCfg cfg, int index)
    {
        this.index = index;
        carnivalcfg = cfg;
        // The requirement text, progress and rewards below all read this config.
        activityTaskCfg = CfgMgr.Instance.GetActivitytaskCfg(cfg.taskid);

        bool getbutt = ALDAREX.GameDataMgr.dynamicActivitiesData.IsFinishMission(cfg.id, cfg.taskid);

        yaoQiu_txt.text = activityTaskCfg.content;

        if (getbutt)
        {
            // A finished mission shows full progress: 1/1 for mtype 1, otherwise paramater1 over
            // itself, e.g. 30/30 when paramater1 is 30.
            if (activityTaskCfg.mtype == 1)
            {
                wanChengDu_txt.text = EString.EFormat("{0}/{1}", 1, 1);
            }
            else
            {
                wanChengDu_txt.text = EString.EFormat("{0}/{1}", activityTaskCfg.paramater1, activityTaskCfg.paramater1);
            }

            btn_lingQu_sp.gameObject.SetActive(false);
            btn_yiLingQu_sp.gameObject.SetActive(true);
            btn_qianWang_sp.gameObject.SetActive(false);
        }
        else
        {
            // Only this branch refreshes taskUnit; the finished branch keeps whatever an earlier
            // call cached.
            taskUnit = ALDAREX.GameDataMgr.taskData.GetTaskUnit((uint)cfg.taskid);

            if (null != taskUnit)
            {

                // mtype 1 shows 1/1 once checkpoint paramater1 is CPS_COMPLETE, else 0/1. mtype 2
                // shows player level over sum, mtype 22 shows count over paramater2, and any other
                // type shows count over sum.
                if (activityTaskCfg.mtype == 1)
                {
                    wanChengDu_txt.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)activityTaskCfg.paramater1).state == CHECK_POINT_STATE.CPS_COMPLETE ? 1 : 0, 1);
                }
                else if (activityTaskCfg.mtype == 2)
                {
                    wanChengDu_txt.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.playerData.Level, taskUnit.sum);
                }
                else if (activityTaskCfg.mtype == 22)
                {
                    wanChengDu_txt.text = EString.EFormat("{0}/{1}", taskUnit.count, activityTaskCfg.paramater2);
                }
                else
                {
                    wanChengDu_txt.text = EString.EFormat("{0}/{1}", taskUnit.count, taskUnit.sum);
                }

                // State below 2 shows only the go-to button, re-enabled and white. State 2 shows
                // only the claim button, and anything above 2 shows only the claimed marker.
                if (taskUnit.state < 2)
                {
                    btn_lingQu_sp.gameObject.SetActive(false);
                    btn_yiLingQu_sp.gameObject.SetActive(false);
                    btn_qianWang_sp.enabled = true;
                    btn_qianWang_sp.GetComponent<UISprite>().color = Color.white;
                    btn_qianWang_sp.gameObject.SetActive(true);
                }
                else if (taskUnit.state == 2)
                {
                    btn_lingQu_sp.gameObject.SetActive(true);
                    btn_yiLingQu_sp.gameObject.SetActive(false);
                    btn_qianWang_sp.gameObject.SetActive(false);
                }
                else
                {
                    btn_yiLingQu_sp.gameObject.SetActive(true);
                    btn_qianWang_sp.gameObject.SetActive(false);
                    btn_lingQu_sp.gameObject.SetActive(false);
                }
            }
            else
            {
                // Without a task unit, progress is blank and the go-to button stays visible but
                // disabled and tinted black.
                wanChengDu_txt.text = string.Empty;
                btn_yiLingQu_sp.gameObject.SetActive(false);
                btn_qianWang_sp.gameObject.SetActive(true);
                btn_qianWang_sp.enabled = false;
                btn_qianWang_sp.GetComponent<UISprite>().color = Color.black;
                btn_lingQu_sp.gameObject.SetActive(false);
            }
        }

        // Each slot is shown only when its rewardID is positive; e.g. rewardID_3 = 0 hides
        // icons[2]. The id, count and tip setup are passed to SetIconType as a callback.
        if (activityTaskCfg.rewardID_1 > 0)
        {
            icons[0].mTransform.gameObject.SetActive(true);
            // The lambda reads the activityTaskCfg field at the moment it runs, not a copy taken
            // here.
            icons[0].SetIconType(() =>
            {
                icons[0].GoodsIcon.Initialize((uint)activityTaskCfg.rewardID_1);
                icons[0].GoodsIcon.SetGoodNum((uint)activityTaskCfg.rewardNum_1);
                icons[0].GoodsIcon.SetTipsFace(true);
            });
        }
        else
        {
            icons[0].mTransform.gameObject.SetActive(false);
        }

        if (activityTaskCfg.rewardID_2 > 0)
        {
            icons[1].mTransform.gameObject.SetActive(true);
            icons[1].SetIconType(() =>
            {
                icons[1].GoodsIcon.Initialize((uint)activityTaskCfg.rewardID_2);
                icons[1].GoodsIcon.SetGoodNum((uint)activityTaskCfg.rewardNum_2);
                icons[1].GoodsIcon.SetTipsFace(true);

            });
        }
        else
        {
            icons[1].mTransform.gameObject.SetActive(false);
        }

        if (activityTaskCfg.rewardID_3 > 0)
        {
            icons[2].mTransform.gameObject.SetActive(true);
            icons[2].SetIconType(() =>
            {
                icons[2].GoodsIcon.Initialize((uint)activityTaskCfg.rewardID_3);
                icons[2].GoodsIcon.SetGoodNum((uint)activityTaskCfg.rewardNum_3);
                icons[2].GoodsIcon.SetTipsFace(true);
            });
        }
        else
        {
            icons[2].mTransform.gameObject.SetActive(false);
        }

        if (activityTaskCfg.rewardID_4 > 0)
        {
            icons[3].mTransform.gameObject.SetActive(true);
            icons[3].SetIconType(() =>
            {
                icons[3].GoodsIcon.Initialize((uint)activityTaskCfg.rewardID_4);
                icons[3].GoodsIcon.SetGoodNum((uint)activityTaskCfg.rewardNum_4);
                icons[3].GoodsIcon.SetTipsFace(true);
            });
        }
        else
        {
            icons[3].mTransform.gameObject.SetActive(false);
        }
    }
}
