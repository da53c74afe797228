/*
 * Runs a panel where the player picks one of three worship tiers, sends a worship request, and
 * watches a progress bar and eight reward boxes driven by an active value. OnInit wraps each
 * view.tb entry in a BaoXiangItem and asks shiLiData to build its reward box list. OnOpen restarts
 * the intro tweens, requests worship info, wires the buttons and subscribes to five events, which
 * OnClose removes again. Server results arrive as events: upDataPanel redraws the bar, labels,
 * boxes and button, faJiang refreshes the boxes and opens the rewards face, and jiBaiChengGong
 * plays the success effects. maxCount, taken from VIP config, caps each tier's worship count, and
 * jiBaiLeiXing (0 to 2) picks the tier.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UI;
using ZMG;
using CEvent;
public class ShiLiJiBaiFaceMdt : MediatorBase<ShiLiJiBaiFaceView> {
    /// <summary>
    /// Per-tier worship limit, set only by vipUpData from the VIP row whose level matches the
    /// player's; it stays 0 until a row matches.
    /// </summary>
    private int maxCount;
    /// <summary>
    /// Selected tier index 0, 1 or 2; the matching worship config ID and ReqJiBai argument are
    /// always this value plus one.
    /// </summary>
    private int jiBaiLeiXing;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ShiLiJiBaiFace);
        }
    }


    public override int needPanelNum
    {
        get
        {
            return 5;
        }
    }

    // 容器数量。
    private BaoXiangItem[] _box_item_arr = new BaoXiangItem[8];
    /// <summary>
    /// view.tb is expected to hold exactly eight entries, because the array has eight slots and
    /// RefreshBoxState, ResBoxState and OnDestroy all index every one of them.
    /// </summary>
    public override void OnInit()
    {
        for (int i = 0; i < view.tb.Count; i++)
        {
            _box_item_arr[i] = new BaoXiangItem();
            _box_item_arr[i].OnAwake(view.tb[i].gameObject);
        }
        //请求宝箱数据
        ALDAREX.GameDataMgr.shiLiData.InItRewardBoxList();
    }

    private void closeClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseShiLiJiBai();
    }

    /// <summary>
    /// Lets each box item release its own resources, then drops the references so the mediator
    /// keeps none.
    /// </summary>
    public override void OnDestroy()
    {
        for (int i = 0; i < _box_item_arr.Length; i++)
        {
            _box_item_arr[i].OnDestroy();
        }
        Array.Clear(_box_item_arr, 0, _box_item_arr.Length);
    }

    public override void OnClose()
    {
        // Removes the same five handlers OnOpen registers, so events that arrive after closing no
        // longer touch the view.
        ZEventCenter.RemoveEventListener("EV_VIP_SETVIPLV", vipUpData);
        ZEventCenter.RemoveEventListener("EV_SHILI_JIBAIFAJIANG", faJiang);
        ZEventCenter.RemoveEventListener("EV_CHAPTER_PUSH_BOX", ResBoxState);
        ZEventCenter.RemoveEventListener("EV_SHILI_UPDATA_JIBAI", upDataPanel);
        ZEventCenter.RemoveEventListener("EV_SHILI_JIBAICHENGGONG", jiBaiChengGong);
    }

    // 添加面板需要监听的事件
    public override void OnOpen()
    {
        // Puts the box panel one depth above the main panel so the boxes draw over it.
        view.BaoXiangPanel.depth = view.panel.depth+1;
        UIDongHua();
        //请求祭拜信息
        MsgShiLi.Instance.ReqHuoQuJiBai();
        // All three tier buttons share one handler, which tells them apart by comparing the
        // clicked object.
        UIEventListener.Get(view.Btn_shao_sp.gameObject).onClick = xuanZeLeiXing;
        UIEventListener.Get(view.Btn_zhong_sp.gameObject).onClick = xuanZeLeiXing;
        UIEventListener.Get(view.Btn_gao_sp.gameObject).onClick = xuanZeLeiXing;
        UIEventListener.Get(view.Help_sp.gameObject).onClick = openHelp;
        UIEventListener.Get(view.btn_jiBai_sp.gameObject).onClick = jiBai;
        ZEventCenter.AddEventListener("EV_VIP_SETVIPLV", vipUpData);
        ZEventCenter.AddEventListener("EV_SHILI_JIBAIFAJIANG", faJiang);
        ZEventCenter.AddEventListener("EV_CHAPTER_PUSH_BOX", ResBoxState);
        ZEventCenter.AddEventListener("EV_SHILI_UPDATA_JIBAI", upDataPanel);
        ZEventCenter.AddEventListener("EV_SHILI_JIBAICHENGGONG", jiBaiChengGong);
        // Runs before RefreshBoxState and xuanZeLeiXing so that maxCount is known when setBtn
        // computes the remaining count.
        vipUpData(null);
        RefreshBoxState();
        // Selects the low tier by default; this also calls setQiZi and setBtn and enables Lv_ps.
        xuanZeLeiXing(view.Btn_shao_sp.gameObject);
        setQiZi();
        // setQiZi on the previous line hid every tier particle, including the one just enabled, so
        // the low-tier one is shown again here.
        view.Lv_ps.gameObject.SetActive(true);
    }

    /// <summary>
    /// Snaps each of the four animated groups to its tween start and restarts the tween, so the
    /// intro plays from the beginning on every open instead of staying at its last end position.
    /// </summary>
    private void UIDongHua()
    {
        view.shao_go.transform.localPosition = view.shao_go.GetComponent<TweenPosition>().from;
        view.shao_go.GetComponent<TweenPosition>().ResetToBeginning();
        view.shao_go.GetComponent<TweenPosition>().enabled = true;
        view.zhong_go.transform.localPosition = view.zhong_go.GetComponent<TweenPosition>().from;
        view.zhong_go.GetComponent<TweenPosition>().ResetToBeginning();
        view.zhong_go.GetComponent<TweenPosition>().enabled = true;
        view.gao_go.transform.localPosition = view.gao_go.GetComponent<TweenPosition>().from;
        view.gao_go.GetComponent<TweenPosition>().ResetToBeginning();
        view.gao_go.GetComponent<TweenPosition>().enabled = true;
        view.xia_go.transform.localPosition = view.xia_go.GetComponent<TweenPosition>().from;
        view.xia_go.GetComponent<TweenPosition>().ResetToBeginning();
        view.xia_go.GetComponent<TweenPosition>().enabled = true;
    }
    //打开玩法帮助
    public void openHelp(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(60124), JSUtil.FormatUIString(60219));
    }

    /// <summary>
    /// Plays the burst for the tier stored in dangQianJiBai (1, 2 or 3); any other value plays
    /// none. After 1 s it shows the success sprite with position and scale tweens, hides it when
    /// the position tween finishes, and 0.2 s later queues the prompt strings.
    /// </summary>
    private void jiBaiChengGong(ZEvent go = null)
    {
        if (ALDAREX.GameDataMgr.shiLiData.dangQianJiBai == 1) 
        {
            view.JiBai_Lv_ps.Play();
        }
        else if (ALDAREX.GameDataMgr.shiLiData.dangQianJiBai == 2)
        {
            view.JiBai_Lan_ps.Play();
        }
        else if (ALDAREX.GameDataMgr.shiLiData.dangQianJiBai == 3)
        {
            view.JiBai_Zi_ps.Play();
        }
        BehaviourUtil.DelayCall(1.0f, () =>
        {
            view.jiBaiChengGong_sp.gameObject.SetActive(true);
            TweenPosition scripttow = view.jiBaiChengGong_sp.GetComponent<TweenPosition>();
            scripttow.ResetToBeginning();
            scripttow.PlayForward();
            TweenScale tweetSclae = view.jiBaiChengGong_sp.GetComponent<TweenScale>();
            tweetSclae.ResetToBeginning();
            tweetSclae.PlayForward();
            scripttow.SetOnFinished(() => {
                view.jiBaiChengGong_sp.gameObject.SetActive(false);
            });
            BehaviourUtil.DelayCall(0.2f, () =>
            {
                tanTiShi(ALDAREX.GameDataMgr.shiLiData.tiShiList);
            });
        });
    }

    /// <summary>
    /// Staggers the prompts so string i appears after 0.15 * (i + 1) s; three strings appear at
    /// 0.15, 0.30 and 0.45 s. An empty list shows nothing.
    /// </summary>
    private void tanTiShi(List<string> str)
    {
        if (str.Count != 0)
        {
            for (int i = 0; i < str.Count; i++)
            {
                BehaviourUtil.JSDelayCall(0.15f * (i + 1), PlayAddAttributeFloatFont, str[i]);
            }
        }
    }

    private void PlayAddAttributeFloatFont(string str)
    {
        FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADDITEM, -200, str);
    }
    //重置牌子的图片和粒子
    private void setQiZi() {
        view.Lv_ps.gameObject.SetActive(false);
        view.Lan_ps.gameObject.SetActive(false);
        view.Zi_ps.gameObject.SetActive(false);
        view.JiBai_Lv_ps.Stop();
        view.JiBai_Lan_ps.Stop();
        view.JiBai_Zi_ps.Stop();
        view.jiBaiChengGong_sp.gameObject.SetActive(false);
    }
    //祭拜
    private void jiBai(GameObject go) {
        JSCUnionWorshipCfg jSCUnionWorshipCfg1 = CfgMgr.Instance.GetUnionWorshipCfg(1);
        JSCUnionWorshipCfg jSCUnionWorshipCfg2 = CfgMgr.Instance.GetUnionWorshipCfg(2);
        JSCUnionWorshipCfg jSCUnionWorshipCfg3 = CfgMgr.Instance.GetUnionWorshipCfg(3);
        // A request goes out only if the player can pay the tier's cost item and that tier's used
        // count is below maxCount. An unaffordable cost exits silently here, and a reached limit
        // shows error string 60075.
        if (jiBaiLeiXing == 0)
        {
            if (ALDAREX.GameDataMgr.playerData.IsMeetConsumption(jSCUnionWorshipCfg1.costItemID, (uint)jSCUnionWorshipCfg1.costItemNum))
            {
                if (ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi.isLowWorship < maxCount)
                {
                    // The argument is the tier index plus one, the same ID used to look up the
                    // worship config.
                    MsgShiLi.Instance.ReqJiBai(1);
                }
                else
                {

                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, JSUtil.FormatUIString(60075));
                }
            }
        }
        else if (jiBaiLeiXing == 1)
        {
            if (ALDAREX.GameDataMgr.playerData.IsMeetConsumption(jSCUnionWorshipCfg2.costItemID, (uint)jSCUnionWorshipCfg2.costItemNum))
            {
                if (ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi.isMiddleWorship < maxCount)
                {
                    MsgShiLi.Instance.ReqJiBai(2);
                }
                else
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, JSUtil.FormatUIString(60075));
                }
            }
        }
        else if (jiBaiLeiXing == 2)
        {
            if (ALDAREX.GameDataMgr.playerData.IsMeetConsumption(jSCUnionWorshipCfg3.costItemID, (uint)jSCUnionWorshipCfg3.costItemNum))
            {
                if (ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi.isHighWorship < maxCount)
                {
                    MsgShiLi.Instance.ReqJiBai(3);
                }
                else
                {

                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, JSUtil.FormatUIString(60075));
                }
            }
        }
    }

    /// <summary>
    /// Moves the highlight under the clicked button, and toggling it off and on restarts its enable
    /// logic. A go that is none of the three buttons leaves jiBaiLeiXing unchanged but still moves
    /// the highlight.
    /// </summary>
    private void xuanZeLeiXing(GameObject go) {
        view.iconBGPit_go.ChangeParent(go, true);
        view.iconBGPit_go.SetActive(false);
        view.iconBGPit_go.SetActive(true);
        setQiZi();
        if (go.gameObject == view.Btn_shao_sp.gameObject)
        {
            jiBaiLeiXing = 0;
            view.Lv_ps.gameObject.SetActive(true);
        }
        else if (go.gameObject == view.Btn_zhong_sp.gameObject)
        {
            jiBaiLeiXing = 1;
            view.Lan_ps.gameObject.SetActive(true);
        }
        else if (go.gameObject == view.Btn_gao_sp.gameObject)
        {
            jiBaiLeiXing = 2;
            view.Zi_ps.gameObject.SetActive(true);
        }
        setBtn();
    }

    /// <summary>
    /// Disables the collider and greys the button when the tier's used count equals maxCount, and
    /// shows remaining = maxCount - used. For example, maxCount 3 and isMiddleWorship 1 leave the
    /// button enabled and pass 2 and 3 to format 916. Only equality disables it here; jiBai itself
    /// sends nothing unless used &lt; maxCount.
    /// </summary>
    private void setBtn() {

        int jiBaiShengYuCiSHu = 0;
        if (jiBaiLeiXing == 0)
        {
            view.btn_jiBai_sp.GetComponent<BoxCollider>().enabled = (ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi.isLowWorship == maxCount) ? false : true;
            view.btn_jiBai_sp.GetComponent<UIButton>().state = (ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi.isLowWorship == maxCount) ? UIButtonColor.State.Disabled : UIButtonColor.State.Normal;
            jiBaiShengYuCiSHu = (int)(maxCount - ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi.isLowWorship);
        }
        else if (jiBaiLeiXing == 1)
        {
            view.btn_jiBai_sp.GetComponent<BoxCollider>().enabled = (ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi.isMiddleWorship == maxCount) ? false : true;
            view.btn_jiBai_sp.GetComponent<UIButton>().state = (ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi.isMiddleWorship == maxCount) ? UIButtonColor.State.Disabled : UIButtonColor.State.Normal;
            jiBaiShengYuCiSHu = (int)(maxCount - ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi.isMiddleWorship);
        }
        else if (jiBaiLeiXing == 2)
        {
            view.btn_jiBai_sp.GetComponent<BoxCollider>().enabled = (ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi.isHighWorship == maxCount) ? false : true;
            view.btn_jiBai_sp.GetComponent<UIButton>().state = (ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi.isHighWorship == maxCount) ? UIButtonColor.State.Disabled : UIButtonColor.State.Normal;
            jiBaiShengYuCiSHu = (int)(maxCount - ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi.isHighWorship);
        }
        view.tileDes_txt.text = JSUtil.FormatUIString(200025);
        view.count_txt.text = JSUtil.FormatUIString(916, jiBaiShengYuCiSHu, maxCount);
    }

    /// <summary>
    /// Refreshes the boxes first, then copies each rewarded item ID and count into a PropUnit and
    /// adds the list to propData before opening the rewards face that shows it.
    /// </summary>
    private void faJiang(ZEvent go = null) {
        //重新刷新容器
        RefreshBoxState();
        List<PropUnit> dataList = new List<PropUnit>();
        for (int i = 0; i < ALDAREX.GameDataMgr.shiLiData.jiBaiJiangLiList.Count; i++)
        {
            PropUnit prop = new PropUnit();
            prop.id = ALDAREX.GameDataMgr.shiLiData.jiBaiJiangLiList[i].itemID;
            prop.num = ALDAREX.GameDataMgr.shiLiData.jiBaiJiangLiList[i].itemNum;
            dataList.Add(prop);
        }
        ALDAREX.GameDataMgr.propData.AddRewardsList(dataList);
        ALDAREX.FaceCenter.OpenRewardsFace();
    }

    /// <summary>
    /// Splits the bar into four quarters. baoXiangLevel ONE uses the thresholds of boxes 1 to 4 and
    /// TWO uses boxes 5 to 8; any other level leaves every threshold 0.
    /// </summary>
    private void upDataPanel(ZEvent go = null)
    {
        JSCUnionWorshipCfg jSCUnionWorshipCfg1 = CfgMgr.Instance.GetUnionWorshipCfg(1);
        JSCUnionWorshipCfg jSCUnionWorshipCfg2 = CfgMgr.Instance.GetUnionWorshipCfg(2);
        JSCUnionWorshipCfg jSCUnionWorshipCfg3 = CfgMgr.Instance.GetUnionWorshipCfg(3);
        float activevalue = ALDAREX.GameDataMgr.shiLiData.jiBaiXingXi.activeValue;
        JSCUnionConfigCfg jSCUnionConfigCfg = CfgMgr.Instance.GetUnionConfigCfg(1);
        float MAX = jSCUnionConfigCfg.ActiveValue_MAX;
        float jb_one = 0.0f;
        float jb_two = 0.0f;
        float jb_three = 0.0f;
        float jb_four = 0.0f;
        if (ALDAREX.GameDataMgr.shiLiData.baoXiangLevel == ShiLiData.BaoXiaoLevel.ONE)
        {
            jb_one = CfgMgr.Instance.GetUnionJibaiBoxCfg(1).needActiveValue;
            jb_two = CfgMgr.Instance.GetUnionJibaiBoxCfg(2).needActiveValue;
            jb_three = CfgMgr.Instance.GetUnionJibaiBoxCfg(3).needActiveValue;
            jb_four = CfgMgr.Instance.GetUnionJibaiBoxCfg(4).needActiveValue;
        }
        else if (ALDAREX.GameDataMgr.shiLiData.baoXiangLevel == ShiLiData.BaoXiaoLevel.TWO)
        {
            jb_one = CfgMgr.Instance.GetUnionJibaiBoxCfg(5).needActiveValue;
            jb_two = CfgMgr.Instance.GetUnionJibaiBoxCfg(6).needActiveValue;
            jb_three = CfgMgr.Instance.GetUnionJibaiBoxCfg(7).needActiveValue;
            jb_four = CfgMgr.Instance.GetUnionJibaiBoxCfg(8).needActiveValue;
        }
        float one = 0.0f;
        float two = 0.0f;
        float three = 0.0f;
        // Below the first threshold the fill is only the fraction of it: active 50 against a
        // threshold of 100 gives 0.5, so fill is 0.125.
        if (activevalue < jb_one)
        {
            one = 0;
            three = (float)(activevalue / jb_one);
        }
        // These are independent ifs, so the last threshold reached overwrites the earlier results.
        // With thresholds 100/200/300/400 and active 250, one = 2, two = 50 and three = 50/100 =
        // 0.5, so fill = 0.5 + 0.125 = 0.625.
        if (activevalue >= jb_one)
        {
            one = 1;
            two = activevalue - jb_one;
            three = (float)(two / (jb_two - jb_one));
        }
        if (activevalue >= jb_two)
        {
            one = 2;
            two = activevalue - jb_two;
            three = (float)(two / (jb_three - jb_two));
        }
        // Past the third threshold one stays 3, so the fourth quarter fills as active approaches
        // jb_four; beyond jb_four the fraction goes above 1 (active 450 gives 1.5).
        if (activevalue >= jb_three)
        {
            one = 3;
            two = activevalue - jb_three;
            three = (float)(two / (jb_four - jb_three));
        }
        view.jingDuTiao_sp.fillAmount = one * 0.25f + 0.25f * three;
        // The S, Z and G rows show worship configs 1, 2 and 3; both the gongXian and shengwang
        // labels show addAttribute.
        view.S_gongXian_txt.text = jSCUnionWorshipCfg1.addAttribute + "";
        view.S_jingYan_txt.text = jSCUnionWorshipCfg1.addExp + "";
        view.S_xiaoHao_sp.spriteName = CfgMgr.Instance.GetItemCfg(jSCUnionWorshipCfg1.costItemID).largeIcon;
        view.S_yuanBao_txt.text = jSCUnionWorshipCfg1.costItemNum + "";
        view.S_shengwang_txt.text = jSCUnionWorshipCfg1.addAttribute+"";
        view.Z_gongXian_txt.text = jSCUnionWorshipCfg2.addAttribute + "";
        view.Z_jingYan_txt.text = jSCUnionWorshipCfg2.addExp + "";
        view.Z_xiaoHao_sp.spriteName = CfgMgr.Instance.GetItemCfg(jSCUnionWorshipCfg2.costItemID).largeIcon;
        view.Z_yuanBao_txt.text = jSCUnionWorshipCfg2.costItemNum + "";
        view.Z_shengwang_txt.text = jSCUnionWorshipCfg2.addAttribute + "";
        view.G_gongXian_txt.text = jSCUnionWorshipCfg3.addAttribute + "";
        view.G_jingYan_txt.text = jSCUnionWorshipCfg3.addExp + "";
        view.G_xiaoHao_sp.spriteName = CfgMgr.Instance.GetItemCfg(jSCUnionWorshipCfg3.costItemID).largeIcon;
        view.G_yuanBao_txt.text = jSCUnionWorshipCfg3.costItemNum + "";
        view.G_shengwang_txt.text = jSCUnionWorshipCfg3.addAttribute + "";
        // Boxes and button are redrawn after the labels so they reflect the counts this event
        // brought.
        RefreshBoxState();
        setBtn();
    }

    /// <summary>
    /// On a pushed box event each item redraws from its own data, without the re-init that
    /// RefreshBoxState does.
    /// </summary>
    private void ResBoxState(ZEvent ev)
    {
        for (int i = 0; i < _box_item_arr.Length; i++) {
            _box_item_arr[i].RefreshPanel(null);
        }
    }
    /// <summary>
    /// 刷新容器
    /// </summary>
    private void RefreshBoxState() {
        // Slot k (0 to 7) is initialised with the boxID of jibai box config k+1 and index k+1, so
        // slots 0 to 3 are the first box level and 4 to 7 the second.
        JSCUnionConfigCfg jSCUnionConfigCfg = CfgMgr.Instance.GetUnionConfigCfg(1);
        _box_item_arr[0].Init((uint)CfgMgr.Instance.GetUnionJibaiBoxCfg(1).boxID,1);
        _box_item_arr[1].Init((uint)CfgMgr.Instance.GetUnionJibaiBoxCfg(2).boxID, 2);
        _box_item_arr[2].Init((uint)CfgMgr.Instance.GetUnionJibaiBoxCfg(3).boxID, 3);
        _box_item_arr[3].Init((uint)CfgMgr.Instance.GetUnionJibaiBoxCfg(4).boxID, 4);
        _box_item_arr[4].Init((uint)CfgMgr.Instance.GetUnionJibaiBoxCfg(5).boxID, 5);
        _box_item_arr[5].Init((uint)CfgMgr.Instance.GetUnionJibaiBoxCfg(6).boxID, 6);
        _box_item_arr[6].Init((uint)CfgMgr.Instance.GetUnionJibaiBoxCfg(7).boxID, 7);
        _box_item_arr[7].Init((uint)CfgMgr.Instance.GetUnionJibaiBoxCfg(8).boxID, 8);
        // Stays true unless one of the first four reward box entries has count 0 or less; later
        // entries are not checked, and an empty list leaves it true.
        bool i = true;
        for (int j = 0; j < ALDAREX.GameDataMgr.shiLiData.rewardBoxUnitList.Count; j++)
        {
            if (j < 4 && ALDAREX.GameDataMgr.shiLiData.rewardBoxUnitList[j].count <= 0)
            {
                i = false;
                break;
            }
        }
        if (i && ALDAREX.GameDataMgr.shiLiData.IsFirst)
        {
            // Clearing IsFirst stops the re-entry loop: BiaoXiangMoveAnimation calls upDataPanel,
            // which calls back here, and this time the animation is skipped.
            ALDAREX.GameDataMgr.shiLiData.IsFirst = !ALDAREX.GameDataMgr.shiLiData.IsFirst;
            BiaoXiangMoveAnimation();
        }
      
    }

    /// <summary>
    /// Scans every VIP row; if several match, the last one enumerated wins, and if none match,
    /// maxCount keeps its old value. It does not call setBtn, so the count text changes at the next
    /// setBtn call.
    /// </summary>
    public void vipUpData(ZEvent ev)
    {
        Dictionary<int, JSCVipCfg>.Enumerator e = CfgMgr.Instance.GetVipCfgDic().GetEnumerator();
        while (e.MoveNext())
        {
            if (e.Current.Value.vip_level == (int)ALDAREX.GameDataMgr.playerData.VipLevel)
            {
                maxCount = e.Current.Value.union_worship_times;
            }
        }
        e.Dispose();
    }

    /// <summary>
    /// Target local y for the box group tween; x and z keep their current values.
    /// </summary>
    private float moveDistance = -482f;
    private float duration = 0.5f;
    /// <summary>
    /// Slides the box group to y = -482 over 0.5 s, switches the box level to TWO, and redraws so
    /// the bar and labels use thresholds from boxes 5 to 8.
    /// </summary>
    public void BiaoXiangMoveAnimation()
    {
        view.twPos.to = new Vector3(view.twPos.transform.localPosition.x, moveDistance, view.twPos.transform.localPosition.z);
        view.twPos.duration = duration;
        view.twPos.ResetToBeginning();
        view.twPos.enabled = true;
        ALDAREX.GameDataMgr.shiLiData.baoXiangLevel = ShiLiData.BaoXiaoLevel.TWO;
        upDataPanel();
    }
}
