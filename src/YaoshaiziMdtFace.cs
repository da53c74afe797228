/*
 * Mediates the dice panel: it requests the roll state, shows remaining rolls and the best union
 * result, animates dice through ShaiziMgr and lists rewards for the current result. Each request
 * subscribes a one-shot handler just before sending, and each handler removes itself first;
 * OnClose removes them all in case a reply comes after closing. Rolls and re-rolls lock touch
 * input, play dice at the chosen speed and, after the delay the dice use, redraw the panel and
 * unlock.
 */
using CEvent;
using ZMG;
using UnityEngine;
using UI;
using System.Collections.Generic;

public class YaoshaiziMdtFace : MediatorBase<YaoshaiziUIPanel>
{
    /// <summary>
    /// Goods id passed to the shop lookup when pricing a paid re-roll.
    /// </summary>
    public const int CHANGE_ROLL_ID = 10001;
    public const string YAOSHAIZI_JUMP_SPEED_KEY = "YAOSHAIZI_JUMP_SPEED_KEY";

    //PanelVO
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.YaoshaiziFace); } }

    //combind panel
    public override int needPanelNum { get { return 1; } }

    //const
    private Vector3 _reward_pos_start = new Vector3(-268, -380, 0);
    /// <summary>
    /// Each reward view sits 200 units right of the previous one, starting at _reward_pos_start;
    /// rwPos tracks the next free spot and is reset in OnOpen because OnClose destroys every view.
    /// </summary>
    private Vector3 _reward_way = new Vector3(200, 0, 0);

    //var
    private Vector3 rwPos;
    private List<ShaiziReward> _rewardList = new List<ShaiziReward>();
    private ShaiziMgr _shaiziMgr;
    private MsgYaoshaizi.UnionBestData ub;
    private MsgYaoshaizi.RoleRollData roll;
    private int _openJumpSpeed = 1;    //1为正常速度 5为5倍速
    /// <summary>
    /// Coroutine ids stopped and cleared by both UnLock and OnClose.
    /// </summary>
    List<uint> lockDelayIdList = new List<uint>();

    //method
    public override void OnInit()
    {
        UIEventListener.Get(view.Button_yaoshaizi_btn.gameObject).onClick = OnYaoshaizi;
        UIEventListener.Get(view.Button_ok_btn.gameObject).onClick = OnReceiveRewards;
        UIEventListener.Get(view.Button_zhuanyun_btn.gameObject).onClick = OnZhuanyun;
        UIEventListener.Get(view.Button_help_go).onClick = OnOpenVipPanel;
        UIEventListener.Get(view.Button_jump_go).onClick = OnOpenJumpBtn;

        _shaiziMgr = new ShaiziMgr();
        // The dice manager is created once per mediator and torn down in OnDestroy.
        _shaiziMgr.OnAwake(view.Obj_center_go);
    }

    public override void OnOpen()
    {
        ZEventCenter.AddEventListener("EV_YAOSHAIZI_INFO", ResYaoshaiziInfo);

        //星星位置
        rwPos = _reward_pos_start;

        //是否开启5倍速
        openJumpSpeed = PlayerPrefs.HasKey(YAOSHAIZI_JUMP_SPEED_KEY) ? PlayerPrefs.GetInt(YAOSHAIZI_JUMP_SPEED_KEY) : 1;

        // The reply reaches ResYaoshaiziInfo, which fills ub and roll before UpdatePanel reads
        // them.
        MsgYaoshaizi.Instance.ReqYaoshaiziInfo();

    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_YAOSHAIZI_INFO", ResYaoshaiziInfo);
        ZEventCenter.RemoveEventListener("EV_YAOSHAIZI_START", ResYaoshaizi);
        ZEventCenter.RemoveEventListener("EV_YAOSHAIZI_ZHUANYUN", ResZhuanyun);
        ZEventCenter.RemoveEventListener("EV_YAOSHAIZI_REWARDS", ResRewards);

        ItemBase.ClearItemBase(_rewardList);

        for (int i = 0; i < lockDelayIdList.Count; i++)
        {
            BehaviourUtil.StopCoroutine(lockDelayIdList[i]);
        }

        lockDelayIdList.Clear();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        _shaiziMgr.OnDestroy();
    }

    //方法
    private void UpdatePanel()
    {
        var vipUnit = ALDAREX.GameDataMgr.vipData.GetVipUnit();
        // Remaining over total rolls, e.g. rollchance 3 with rollnum 1 gives 2/3.
        view.Label_times_txt.text = string.Format("{0}/{1}", vipUnit.cfg.rollchance - (int)roll.rollnum, vipUnit.cfg.rollchance);
        view.Label_zhuanyun_times_txt.text = string.Format("{0}", vipUnit.cfg.rollchangechance - (int)roll.freeChangeNum);

        if (string.IsNullOrEmpty(ub.bestName))
        {
            view.Label_zuijia_name_txt.text = "";
            view.Label_zuijia_times_txt.text = "";
        }
        else
        {
            view.Label_zuijia_name_txt.text = ub.bestName;
            view.Label_zuijia_times_txt.text = JSUtil.FormatUIString(3306, ub.bestWinNum, ub.bestWinTimes);
        }

        //未摇
        if (roll.rollResult == -1)
        {
            // A rollResult of -1 hides the reward area and shows the roll button, skipping
            // everything below.
            view.Obj_down_go.SetActive(false);
            view.Button_yaoshaizi_btn.gameObject.SetActive(true);
            return;
        }

        view.Obj_down_go.SetActive(true);
        view.Button_yaoshaizi_btn.gameObject.SetActive(false);

        //获取结果
        var cfg = CfgMgr.Instance.GetIwantguanyuCfg(roll.rollResult);
        // The result selects a config row with up to four item slots; slots with a count of 0 or
        // less are skipped.
        var list = new List<Items>();

        if (cfg.getitem1_num > 0)
        {
            list.Add(new Items((uint)cfg.getitem1_id, (uint)cfg.getitem1_num));
        }

        if (cfg.getitem2_num > 0)
        {
            list.Add(new Items((uint)cfg.getitem2_id, (uint)cfg.getitem2_num));
        }

        if (cfg.getitem3_num > 0)
        {
            list.Add(new Items((uint)cfg.getitem3_id, (uint)cfg.getitem3_num));
        }

        if (cfg.getitem4_num > 0)
        {
            list.Add(new Items((uint)cfg.getitem4_id, (uint)cfg.getitem4_num));
        }

        // Surplus views from a longer previous list are destroyed from the end, stepping rwPos
        // back so the next new view fills the freed spot.
        for (int i = _rewardList.Count - 1; i >= list.Count; i--)
        {
            rwPos -= _reward_way;
            _rewardList[i].OnDestroy();
            _rewardList.RemoveAt(i);
        }

        for (int i = 0; i < list.Count; i++)
        {
            // New views are cloned from the template, parented under the reward area and placed at
            // rwPos; e.g. the third view sits at x = -268 + 400 = 132.
            if (i >= _rewardList.Count)
            {
                var ga = GameObject_Instantiate.Instantiate(view.Obj_reward_go);
                GameObject_Hierarchy.ChangeParent(ga, view.Obj_down_go, true);
                ga.transform.localPosition = rwPos;
                ga.SetActive(true);

                var reward = new ShaiziReward();
                reward.OnAwake(ga);
                _rewardList.Add(reward);

                rwPos += _reward_way;
            }

            _rewardList[i].UpdateView(list[i].id, list[i].num);
        }

        // Re-roll stays enabled only while rollResult is below all-config entry 1025.
        SetBtnState(view.Button_zhuanyun_btn, roll.rollResult < CfgMgr.Instance.GetAllConfigCfg(1025).int_value);

        // With free re-rolls left the free label shows; otherwise the paid label shows the price
        // of the next one.
        if (roll.freeChangeNum < vipUnit.cfg.rollchangechance)
        {
            view.Label_free_zhuanyun_txt.gameObject.SetActive(true);
            view.Label_cost_zhuanyun_txt.gameObject.SetActive(false);
        }
        else
        {
            view.Label_free_zhuanyun_txt.gameObject.SetActive(false);
            view.Label_cost_zhuanyun_txt.gameObject.SetActive(true);
            view.Label_cost_zhuanyun_txt.text = string.Format("{0}", GetCostChangePice());
        }
    }

    private void OnYaoshaizi(GameObject go)
    {
        var vipUnit = ALDAREX.GameDataMgr.vipData.GetVipUnit();

        // With no rolls left a float text is shown and no request goes out.
        if (vipUnit.cfg.rollchance - (int)roll.rollnum <= 0)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.FLOAT_TEXT_ID_CORNER, 0, JSUtil.FormatUIString(3310));
            return;
        }

        //停止操作
        GlobalGOMgr.Lock2DTouchEvent("LS_YAOSHAIZI");

        // Subscribed just for this click; ResYaoshaizi unsubscribes on reply.
        ZEventCenter.AddEventListener("EV_YAOSHAIZI_START", ResYaoshaizi);
        MsgYaoshaizi.Instance.ReqYaoshaizi();
    }

    private void OnZhuanyun(GameObject go)
    {
        var vipUnit = ALDAREX.GameDataMgr.vipData.GetVipUnit();

        // A paid re-roll stops before locking input when IsGoldFulfil returns false.
        if (roll.freeChangeNum >= vipUnit.cfg.rollchangechance)
        {
            if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)GetCostChangePice()))
            {
                return;
            }
        }

        //停止操作
        GlobalGOMgr.Lock2DTouchEvent("LS_YAOSHAIZI");

        ZEventCenter.AddEventListener("EV_YAOSHAIZI_ZHUANYUN", ResZhuanyun);
        // Asks for the gap to the all-config value, e.g. a value of 5 with rollResult 2 sends 3.
        MsgYaoshaizi.Instance.Reqzhuanyun((uint)(CfgMgr.Instance.GetAllConfigCfg(1025).int_value - roll.rollResult));
    }

    private void OnOpenVipPanel(GameObject go)
    {
        ALDAREX.FaceCenter.OpenVipFace(0);
    }

    private void OnReceiveRewards(GameObject go)
    {
        //记录当前阵上英雄
        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();

        ZEventCenter.AddEventListener("EV_YAOSHAIZI_REWARDS", ResRewards);
        MsgYaoshaizi.Instance.ReqRewards();
    }

    private void OnOpenJumpBtn(GameObject go)
    {
        // Toggles between normal and five times speed and saves the choice, which OnOpen reloads
        // (1 when nothing is saved).
        if (openJumpSpeed > 1)
            openJumpSpeed = 1;
        else
            openJumpSpeed = 5;

        PlayerPrefs.SetInt(YAOSHAIZI_JUMP_SPEED_KEY, openJumpSpeed);
    }

    private int openJumpSpeed
    {
        get {
            return _openJumpSpeed;
        }
        set {
            _openJumpSpeed = value;
            // The setter keeps the checkmark sprite in step, visible for any speed above 1.
            view.Sprite_seleteJump_sp.gameObject.SetActive((_openJumpSpeed > 1));
        }
    }

    //----响应请求
    //获取信息
    private void ResYaoshaiziInfo(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener("EV_YAOSHAIZI_INFO", ResYaoshaiziInfo);

        ub = (MsgYaoshaizi.UnionBestData)ev.arg;
        roll = (MsgYaoshaizi.RoleRollData)ev.arg1;

        UpdatePanel();
    }

    //摇奖
    private void ResYaoshaizi(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener("EV_YAOSHAIZI_START", ResYaoshaizi);

        // An arg1 of 0 marks success; arg then carries the new result, which Play uses as the
        // number of dice showing 6.
        if ((uint)ev.arg1 == 0)
        {
            roll.rollnum += 1;
            roll.rollResult = (int)ev.arg;

            _shaiziMgr.Play(roll.rollResult, openJumpSpeed);
            // The delay matches ShaiziMgr's wait, so changing 播放时长 moves the panel refresh along
            // with the dice.
            BehaviourUtil.JSDelayCall(_shaiziMgr.播放时长 / openJumpSpeed, UpdatePanel);
        }

        // Unlock is scheduled even on failure, so input stays locked for the full delay either
        // way.
        BehaviourUtil.JSDelayCall(_shaiziMgr.播放时长 / openJumpSpeed, UnLock);
    }

    //重摇
    private void ResZhuanyun(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener("EV_YAOSHAIZI_ZHUANYUN", ResZhuanyun);

        if ((uint)ev.arg1 == 0)
        {
            var zhuanyunNum = (int)ev.arg;
            // arg holds how many more dice turn to 6; PlayAgain converts that many non-six dice.
            _shaiziMgr.PlayAgain(zhuanyunNum, openJumpSpeed);

            //免费次数
            var vipUnit = ALDAREX.GameDataMgr.vipData.GetVipUnit();
            // Free uses are counted first; once they run out the paid count grows, raising the
            // next price.
            if (roll.freeChangeNum < vipUnit.cfg.rollchangechance)
            {
                roll.freeChangeNum += 1;
            }
            else
            {
                roll.costChangeNum += 1;
            }

            // The result grows by the converted count, e.g. 2 plus 3 gives 5.
            roll.rollResult += zhuanyunNum;
            BehaviourUtil.JSDelayCall(_shaiziMgr.转运时长 / openJumpSpeed, UpdatePanel);
        }

        BehaviourUtil.JSDelayCall(_shaiziMgr.转运时长 / openJumpSpeed, UnLock);
    }

    //领取奖励
    private void ResRewards(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener("EV_YAOSHAIZI_REWARDS", ResRewards);

        // The info handler is subscribed again so the refreshed state redraws the panel.
        ZEventCenter.AddEventListener("EV_YAOSHAIZI_INFO", ResYaoshaiziInfo);
        MsgYaoshaizi.Instance.ReqYaoshaiziInfo();

        var heroId = (List<Items>)ev.arg;
        for (int i = 0; i < heroId.Count; i++)
        {
            // Entries with a zero count are skipped; the rest are queued before the rewards face
            // opens.
            if (heroId[i].num != 0)
            {
                PropUnit rewardHero = new PropUnit();
                rewardHero.id = heroId[i].id;
                rewardHero.num = heroId[i].num;
                ALDAREX.GameDataMgr.propData.AddRewardsList(rewardHero);
            }
        }

        ALDAREX.FaceCenter.OpenRewardsFace();
    }

    //解锁面板
    private void UnLock()
    {
        GlobalGOMgr.UnLock2DTouchEvent("LS_YAOSHAIZI");

        for (int i = 0; i < lockDelayIdList.Count; i++)
        {
            BehaviourUtil.StopCoroutine(lockDelayIdList[i]);
        }

        lockDelayIdList.Clear();
    }

    ///计算下一次转运需要的元宝
    private int GetCostChangePice()
    {
        // Paid count plus one, kept within 1 to 100: 0 paid re-rolls prices tier 1, 150 prices
        // tier 100.
        int count = Mathf.Clamp((int)roll.costChangeNum + 1, 1, 100);
        var cfgGoods = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByGoodIdAndCount(CHANGE_ROLL_ID, count);
       return cfgGoods.curPrice_1;
    }

    //修改按键状态//-----全部通用
    private void SetBtnState(UIButton btn, bool isState)
    {
        btn.enabled = isState;
        btn.transform.GetComponent<BoxCollider>().enabled = isState;
        // Disabled buttons lose their collider and get a tint with red at 0; enabled ones are
        // white.
        btn.transform.GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1, 1);
    }
}
