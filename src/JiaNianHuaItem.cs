/*
 * Renders one row of the carnival task list and handles that row's two buttons. OnAwake finds four
 * reward slots, the requirement label, the progress label and three buttons under the row's
 * transform, so it must run before anything else. setPanel builds the row from a HuoDong entry. It
 * combines the live task unit, the activity-task config and the entry's zhuangTai flag to choose
 * the progress text and which single button is visible. It also stores the unit and task ID that
 * the click handlers read later.
 */
using Ixlarel.Asset;
using UI;
using UnityEngine;

public class JiaNianHuaItem : ItemBase
{
    /// <summary>
    /// The mediator loads this same asset path, written there as a literal string.
    /// </summary>
    public const string NAME = "UI/KaiFuJiaNianHuaUI/JiaNianHuaItem.prefab";

    [SerializeField]
    public JiangLi[] jiangLiList;
    [SerializeField]
    public UILabel yaoQiu_txt;
    [SerializeField]
    public UIButton btn_qianWang_sp;
    [SerializeField]
    public UILabel wanChengDu_txt;
    [SerializeField]
    public UISprite btn_lingQu_sp;
    [SerializeField]
    public UISprite btn_yiLingQu_sp;

    /// <summary>
    /// Replaced on every setPanel call; it is null when task data holds no unit for the entry's
    /// task ID.
    /// </summary>
    public TaskUnit unit;
    public int ID;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // The four slots are fixed, so setPanel can show at most the first four rewards of an
        // entry.
        jiangLiList = new JiangLi[4];

        jiangLiList[0] = new JiangLi();
        // Each slot follows the numbered path pattern jiangLiN_go; if a child is missing, Find
        // returns null and the member access throws.
        jiangLiList[0].item = mTransform.Find("jiangLi/jiangLi1_go").gameObject;
        jiangLiList[0].shuLiang = mTransform.Find("jiangLi/jiangLi1_go/shuLiang1_txt").GetComponent<UILabel>();
        jiangLiList[0].tuBiao = new InstanceIconItem(mTransform.Find("jiangLi/jiangLi1_go/InsIcon1_inicon"), IconType.Icon_goods);

        jiangLiList[1] = new JiangLi();
        jiangLiList[1].item = mTransform.Find("jiangLi/jiangLi2_go").gameObject;
        jiangLiList[1].shuLiang = mTransform.Find("jiangLi/jiangLi2_go/shuLiang2_txt").GetComponent<UILabel>();
        jiangLiList[1].tuBiao = new InstanceIconItem(mTransform.Find("jiangLi/jiangLi2_go/InsIcon2_inicon"), IconType.Icon_goods);

        jiangLiList[2] = new JiangLi();
        jiangLiList[2].item = mTransform.Find("jiangLi/jiangLi3_go").gameObject;
        jiangLiList[2].shuLiang = mTransform.Find("jiangLi/jiangLi3_go/shuLiang3_txt").GetComponent<UILabel>();
        jiangLiList[2].tuBiao = new InstanceIconItem(mTransform.Find("jiangLi/jiangLi3_go/InsIcon3_inicon"), IconType.Icon_goods);

        jiangLiList[3] = new JiangLi();
        jiangLiList[3].item = mTransform.Find("jiangLi/jiangLi4_go").gameObject;
        jiangLiList[3].shuLiang = mTransform.Find("jiangLi/jiangLi4_go/shuLiang4_txt").GetComponent<UILabel>();
        jiangLiList[3].tuBiao = new InstanceIconItem(mTransform.Find("jiangLi/jiangLi4_go/InsIcon4_inicon"), IconType.Icon_goods);
        
        yaoQiu_txt = mTransform.Find("yaoQiu_txt").GetComponent<UILabel>();
        btn_qianWang_sp = mTransform.Find("btn_qianWang_sp").GetComponent<UIButton>();
        wanChengDu_txt = mTransform.Find("wanChengDu_txt").GetComponent<UILabel>();
        btn_lingQu_sp = mTransform.Find("btn_lingQu_sp").GetComponent<UISprite>();
        btn_yiLingQu_sp = mTransform.Find("btn_yiLingQu_sp").GetComponent<UISprite>();
    }
    public override void OnDestroy()
    {
        // Unity's Destroy takes effect at the end of the frame, so mTransform is still usable
        // during base.OnDestroy below.
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        jiangLiList = null;
        yaoQiu_txt = null;
        btn_qianWang_sp = null;
        wanChengDu_txt = null;
        btn_lingQu_sp = null;
        btn_yiLingQu_sp = null;
    }

    /// <summary>
    /// Rows are reused by the wrap, so this method must fully reset the row from the given entry.
    /// With mtype 3, count 2 and sum 5, the progress text reads "2/5".
    /// </summary>
    public void setPanel(HuoDong huoDongItem)
    {
        HuoDong Item = huoDongItem;
        ID = Item.taskID;
        // All four slots are hidden first; the reward checks below show only as many slots as the
        // entry has rewards.
        for (int i = 0; i < jiangLiList.Length; i++)
        {
            jiangLiList[i].item.gameObject.SetActive(false);
        }
        unit = ALDAREX.GameDataMgr.taskData.GetTaskUnit((uint)Item.taskID);
        JSCActivitytaskCfg cfg = CfgMgr.Instance.GetActivitytaskCfg(Item.taskID);
        yaoQiu_txt.text = cfg.content;
        if(unit != null)
        {
            if (cfg.mtype == 1)
            {
                // For mtype 1 the progress is whether checkpoint paramater1 is FIGHTED, so the
                // text is either "1/1" or "0/1".
                wanChengDu_txt.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)cfg.paramater1).state == CHECK_POINT_STATE.FIGHTED ? 1 : 0, 1);
            }else if(cfg.mtype == 2)
            {
                // For mtype 2 the progress is the player level against unit.sum; level 12 with sum
                // 20 gives "12/20".
                wanChengDu_txt.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.playerData.Level, unit.sum);
            }
            else
            {
                wanChengDu_txt.text = EString.EFormat("{0}/{1}", unit.count, unit.sum);
            }
            // zhuangTai 0 means not yet claimed. A unit state below 2 shows the go-to button, and
            // a state of exactly 2 shows the claim button.
            if (Item.zhuangTai == 0)
            {
                if (unit.state < 2)
                {
                    btn_lingQu_sp.gameObject.SetActive(false);
                    btn_yiLingQu_sp.gameObject.SetActive(false);
                    btn_qianWang_sp.gameObject.SetActive(true);
                }else if(unit.state == 2)
                {
                    btn_lingQu_sp.gameObject.SetActive(true);
                    btn_yiLingQu_sp.gameObject.SetActive(false);
                    btn_qianWang_sp.gameObject.SetActive(false);
                }
            }else if (Item.zhuangTai == 1)
            {
                // Once claimed, the progress is forced to full: 1/1 for a checkpoint task,
                // otherwise paramater1/paramater1, for example "10/10".
                if (cfg.mtype == 1)
                {
                    wanChengDu_txt.text = EString.EFormat("{0}/{1}", 1, 1);
                }
                else
                {
                    wanChengDu_txt.text = EString.EFormat("{0}/{1}", cfg.paramater1, cfg.paramater1);
                }
                btn_lingQu_sp.gameObject.SetActive(false);
                btn_yiLingQu_sp.gameObject.SetActive(true);
                btn_qianWang_sp.gameObject.SetActive(false);
            }
        }
        else if (Item.zhuangTai == 1)
        {
            if (cfg.mtype == 1)
            {
                wanChengDu_txt.text = EString.EFormat("{0}/{1}", 1, 1);
            }
            else
            {
                wanChengDu_txt.text = EString.EFormat("{0}/{1}", cfg.paramater1, cfg.paramater1);
            }
            btn_lingQu_sp.gameObject.SetActive(false);
            btn_yiLingQu_sp.gameObject.SetActive(true);
            btn_qianWang_sp.gameObject.SetActive(false);
        }
        // Slot N is shown only if the list has more than N rewards; with 2 rewards, slots 0 and 1
        // are filled and slots 2 and 3 stay hidden.
        if (Item.Rewardlist.Count > 0)
        {
            jiangLiList[0].item.gameObject.SetActive(true);
            // The icon id, the "X"+num label and the tips are applied inside SetIconType's
            // callback, which reads Item's reward list when it runs.
            jiangLiList[0].tuBiao.SetIconType(() =>
            {
                jiangLiList[0].tuBiao.GoodsIcon.Initialize(Item.Rewardlist[0].id);
                jiangLiList[0].shuLiang.text = "X" + Item.Rewardlist[0].num;
                jiangLiList[0].tuBiao.GoodsIcon.SetTipsFace();
            });
        }
        if (Item.Rewardlist.Count > 1)
        {
            jiangLiList[1].item.gameObject.SetActive(true);
            jiangLiList[1].tuBiao.SetIconType(() =>
            {
                jiangLiList[1].tuBiao.GoodsIcon.Initialize(Item.Rewardlist[1].id);
                jiangLiList[1].shuLiang.text = "X" + Item.Rewardlist[1].num;
                jiangLiList[1].tuBiao.GoodsIcon.SetTipsFace();
            });
        }
        if (Item.Rewardlist.Count > 2)
        {
            jiangLiList[2].item.gameObject.SetActive(true);
            jiangLiList[2].tuBiao.SetIconType(() =>
            {
                jiangLiList[2].tuBiao.GoodsIcon.Initialize(Item.Rewardlist[2].id);
                jiangLiList[2].shuLiang.text = "X" + Item.Rewardlist[2].num;
                jiangLiList[2].tuBiao.GoodsIcon.SetTipsFace();
            });
        }
        if (Item.Rewardlist.Count > 3)
        {
            jiangLiList[3].item.gameObject.SetActive(true);
            jiangLiList[3].tuBiao.SetIconType(() =>
            {
                jiangLiList[3].tuBiao.GoodsIcon.Initialize(Item.Rewardlist[3].id);
                jiangLiList[3].shuLiang.text = "X" + Item.Rewardlist[3].num;
                jiangLiList[3].tuBiao.GoodsIcon.SetTipsFace();
            });
        }
        // Plain assignment replaces the handler, so a reused row never ends up with handlers
        // stacked from earlier entries.
        UIEventListener.Get(btn_qianWang_sp.gameObject).onClick = qianWangClick;
        UIEventListener.Get(btn_lingQu_sp.gameObject).onClick = lingQuClick;
    }

    private void qianWangClick(GameObject go)
    {
        // Jumps to the screen given by the task unit stored in the last setPanel call.
        ALDAREX.GameDataMgr.faceGotoData.FaceGoto(unit.JumpID);
    }

    private void lingQuClick(GameObject go)
    {
        // A claim request is sent only in state 2, the same state in which setPanel shows the
        // claim button; it passes the stored task ID and unit.king.
        if(unit.state == 2)
        {
            MsgTask.Instance.ReqTaskReward((uint)ID, unit.king);
        }
    }

    /// <summary>
    /// Holds one reward slot: its container object, its quantity label and its icon wrapper.
    /// </summary>
    [System.Serializable]
    public class JiangLi
    {
        [SerializeField]
        public GameObject item;
        [SerializeField]
        public UILabel shuLiang;
        [SerializeField]
        public InstanceIconItem tuBiao;
    }
}
