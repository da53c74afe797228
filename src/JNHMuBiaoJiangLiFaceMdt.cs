/*
 * Drives a goal-reward panel from the shared kaiFuJiaNianHuaData. OnOpen sends Req12703(2), raises
 * the content panel above its own panel, registers for per-frame updates and two events, and wires
 * the claim button; OnClose reverses the registration and listeners. setPanel fills the progress
 * and tier texts from goalPoint and the carnival reward config, faJiang shows the granted item,
 * and ZUpdate counts rewardTime down once per second.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UI;


public class JNHMuBiaoJiangLiFaceMdt : MediatorBase<JNHMuBiaoJiangLiFaceView>, IZUpdate
{
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.JNHMuBiaoJiangLiFace); } }
    public override int needPanelNum
    {
        get { return 1; }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.btn_guanBi_sp.gameObject).onClick = CloseClick;
    }

    void CloseClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseJnhMuBiaoJiangLi();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        CEvent.ZEventCenter.RemoveEventListener("EV_KFJNH_XINXI_UPDATA", setPanel);
        CEvent.ZEventCenter.RemoveEventListener("EV_KFJNH_QUANMUBIAOJIANGLI", faJiang);
    }

    public override void OnOpen()
    {
        MsgDynamicActivities.Instance.Req12703(2);
        UIPanel upanel = view.mTransform.GetComponent<UIPanel>();
        // One above the host panel's depth, so neiRong_pn draws over it.
        view.neiRong_pn.depth = upanel.depth + 1;
        AllUpdate.AddUpdate(this);
        CEvent.ZEventCenter.AddEventListener("EV_KFJNH_XINXI_UPDATA", setPanel);
        CEvent.ZEventCenter.AddEventListener("EV_KFJNH_QUANMUBIAOJIANGLI", faJiang);
        // Uses assignment, so reopening the panel replaces the handler rather than adding a second
        // one.
        UIEventListener.Get(view.btn_lingQu_sp.gameObject).onClick = lingQu;
    }

    /// <summary>
    /// The hero list is cached before the claim request Re12705(2) is sent.
    /// </summary>
    void lingQu(GameObject go)
    {
        ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
        MsgDynamicActivities.Instance.Re12705(2);
    }

    /// <summary>
    /// Builds a single reward from itemID and itemNum, adds it to the shared reward list and opens
    /// the rewards face. The claim button is then enabled only while canReward is 0.
    /// </summary>
    void faJiang(CEvent.ZEvent go = null)
    {
        List<PropUnit> pList = new List<PropUnit>();
        PropUnit zpUnit = new PropUnit();
        zpUnit.id = ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.itemID;
        zpUnit.num = ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.itemNum;
        pList.Add(zpUnit);
        ALDAREX.GameDataMgr.propData.AddRewardsList(pList);
        ALDAREX.FaceCenter.OpenRewardsFace();
        view.btn_lingQu_sp.GetComponent<UIButton>().isEnabled = ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.canReward == 0;
    }

    /// <summary>
    /// Starts at 0, so the first ZUpdate after one second of game time ticks at once.
    /// </summary>
    private float _cur_time = 0;
    public void ZUpdate()
    {
        if (Time.time - _cur_time >= 1f)
        {
            _cur_time = Time.time;
            // Decrements the shared rewardTime at most once per frame. A frame gap longer than a
            // second still removes only one second.
            ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.rewardTime--;
            // Example: rewardTime 90061 splits into 1 day, 3661 left, which is 1 hour, 61 left,
            // which is 1 minute and 1 second, shown as "1d1hr1min1sec".
            string day = (ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.rewardTime / 86400u) + "d";
            string hour = (ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.rewardTime % 86400u / 3600u) + "hr";
            string min = (ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.rewardTime % 86400u % 3600u / 60u) + "min";
            string sec = (ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.rewardTime % 86400u % 3600u % 60u) + "sec";
            view.lingQuShiJie_txt.text = day + hour + min + sec;
        }
    }
    void setPanel(CEvent.ZEvent go = null)
    {
        view.btn_lingQu_sp.GetComponent<UIButton>().isEnabled = ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.canReward == 0;
        // Progress is measured against allgoalpoint in config entry 1.
        view.dangQianJinDu_txt.text = ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.goalPoint + "/" + CfgMgr.Instance.GetCarnivalAllRewardCfg(1).allgoalpoint;
        // goalPoint is cast to float before dividing, so 25 of 100 gives "25%" rather than 0.
        view.yiDaJinDu_txt.text = ((float)ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.goalPoint / CfgMgr.Instance.GetCarnivalAllRewardCfg(1).allgoalpoint * 100) + "%";
        // The current tier is goalPoint / 10 with integer division. For example, 25 gives tier 2,
        // whose itemnum is shown, and anything below 10 shows "0".
        if (ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.goalPoint / 10 > 0)
        {
            view.dangQianKeLin_txt.text = CfgMgr.Instance.GetCarnivalAllRewardCfg((int)ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.goalPoint / 10).itemnum.ToString();
        }
        else
        {
            view.dangQianKeLin_txt.text = "0";
        }
        // A next tier exists while the current tier is below the config count. Its itemnum is
        // shown, along with its needgoalpoint as a percentage of allgoalpoint; otherwise UI
        // strings 60146 and 60147 are shown.
        if (ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.goalPoint / 10 < CfgMgr.Instance.GetCarnivalAllRewardCfgDic().Count)
        {
            view.xiaDangKeLin_txt.text =CfgMgr.Instance.GetCarnivalAllRewardCfg((int)ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.goalPoint/10+1).itemnum.ToString();
            view.xuDaDao_txt.text = (CfgMgr.Instance.GetCarnivalAllRewardCfg((int)ALDAREX.GameDataMgr.kaiFuJiaNianHuaData.goalPoint / 10 + 1).needgoalpoint / (float)CfgMgr.Instance.GetCarnivalAllRewardCfg(1).allgoalpoint * 100) + "%";
        }
        else
        {
            view.xiaDangKeLin_txt.text = JSUtil.FormatUIString(60146);
            view.xuDaDao_txt.text = JSUtil.FormatUIString(60147);
        }
        // The icon and count come from the config entry keyed by the dictionary's count.
        view.InsIcon.SetIconType(()=> {
            view.InsIcon.GoodsIcon.Initialize((uint)CfgMgr.Instance.GetCarnivalAllRewardCfg(CfgMgr.Instance.GetCarnivalAllRewardCfgDic().Count).itemid);
            view.shuLiang_txt.text = "X" + CfgMgr.Instance.GetCarnivalAllRewardCfg(CfgMgr.Instance.GetCarnivalAllRewardCfgDic().Count).itemnum;
        });
    }
}
