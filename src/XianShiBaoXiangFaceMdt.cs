/*
 * Drives a limited-time activity screen with two scrolling lists, nine reward boxes and a showcase
 * hero model. SetData takes an ActivityUnit and resolves its configs and hero. OnOpen registers
 * the 12855 and 12861 listeners and sends the 12855 request; the 12855 handler then redraws the
 * lists, labels, boxes and model. The view stays hidden from OnOpen until that first 12855 data
 * arrives. ZUpdate turns the end time into the sTime countdown once a second, and the buttons
 * check sTime before acting. BoxStates caches each box's state for the click handlers, and OnClose
 * undoes what OnOpen registered.
 */
using CEvent;
using Ixlarel.Asset;
using System.Collections.Generic;
using UI;
using UnityEngine;
using ZMG;


public class XianShiBaoXiangFaceMdt : MediatorBase<XianShiBaoXiangFaceView>, IZUpdate
{
    Dictionary<GameObject, ItemBase> PaiHangJiangLiItemDic = new Dictionary<GameObject, ItemBase>();

    Dictionary<GameObject, ItemBase> JiFengPaiHangItemDic = new Dictionary<GameObject, ItemBase>();

    private UIFBXDisplaySprite fbx_sprite;

    int activityId;

    ActivityUnit activityInfo;

    JSCActivityCfg activityCfg;

    JSCActivityLimitedTimeCfg activityLimitedTimeCfg;

    /// <summary>
    /// Starts as an empty instance so SetData can call GetActivityLimitedTimeCfg before any server
    /// data exists; the 12855 handler then replaces it with the event's object.
    /// </summary>
    XianShiBaoXiangData xsbxData = new XianShiBaoXiangData();

    /// <summary>
    /// Row pools are keyed by each instantiated GameObject, because that is what the wrap content
    /// hands back to the refresh callbacks.
    /// </summary>
    Dictionary<GameObject, PHJLItem> phjlItemDic = new Dictionary<GameObject, PHJLItem>();

    Dictionary<GameObject, JFJLItem> jfjlItemDic = new Dictionary<GameObject, JFJLItem>();

    HeroUnit _curHero;

    /// <summary>
    /// Holds activityRealEndTime, copied in the 12855 handler; ZUpdate subtracts server time from
    /// it.
    /// </summary>
    int djsTime;

    List<JSCActivityLimitedTimeRankCfg> altrList;

    /// <summary>
    /// One entry per box, with index 0 for box 1. Values are the 0, 1 or 2 returned by the int
    /// UpdateBoxState overload, and the event overload also writes 2.
    /// </summary>
    int[] BoxStates = new int[9];

    /// <summary>
    /// Holds the rank entries from the latest 12855 data; list rows index into it by absolute real
    /// index.
    /// </summary>
    XianShiBaoXiangData.RankInfo[] rankInfos;
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.XianShiBaoXiangFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 4;
        }
    }

    public override void OnInit()
    {
        fbx_sprite = view.Texture_hero_go.GetComponent<UIFBXDisplaySprite>();
        UIEventListener.Get(view.guanBiBtn_sp.gameObject).onClick = closeClick;
        UIEventListener.Get(view.Btn_kaiXiangYiCi_sp.gameObject).onClick = kaiXiangYiCiClick;
        UIEventListener.Get(view.Btn_kaiXiangShiCi_sp.gameObject).onClick = kaiXiangShiCiClick;
        UIEventListener.Get(view.help_sp.gameObject).onClick = HelpClick;
        UIEventListener.Get(view.Btn_shuaxing_sp.gameObject).onClick = ShuaXingClick;
        UIEventListener.Get(view.Texture_hero_go.gameObject).onClick = CheckHero;
        UIEventListener.Get(view.baoXiang_1_sp.gameObject).onClick = OpenBox1;
        UIEventListener.Get(view.baoXiang_2_sp.gameObject).onClick = OpenBox2;
        UIEventListener.Get(view.baoXiang_3_sp.gameObject).onClick = OpenBox3;
        UIEventListener.Get(view.baoXiang_4_sp.gameObject).onClick = OpenBox4;
        UIEventListener.Get(view.baoXiang_5_sp.gameObject).onClick = OpenBox5;
        UIEventListener.Get(view.baoXiang_6_sp.gameObject).onClick = OpenBox6;
        UIEventListener.Get(view.baoXiang_7_sp.gameObject).onClick = OpenBox7;
        UIEventListener.Get(view.baoXiang_8_sp.gameObject).onClick = OpenBox8;
        UIEventListener.Get(view.baoXiang_9_sp.gameObject).onClick = OpenBox9;
    }

    void CheckHero(GameObject obj)
    {
        // Sets the selected hero and chip mode before opening the chip face, and hides this screen
        // until the face's callback shows it again.
        ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = _curHero.id;
        HeroChipInfoMdt.heroType = HeroChipInfoMdt.HeroType.chip;
        view.mTransform.gameObject.SetActive(false);
        ALDAREX.FaceCenter.OpenHeroChipInfoFace(new System.Action(() =>
        {
            view.mTransform.gameObject.SetActive(true);
        }));
    }

    void ShuaXingClick(GameObject obj)
    {
        //刷新操作
        if (sTime <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FT_NOMAL, 0, JSUtil.FormatUIString(50140));
            return;
        }
        // The response arrives through the EV_XSBX_12855 listener, which redraws the whole screen.
        MsgXianShiBaoXiang.Instance.Req12855((uint)activityId, 1);
    }

    void HelpClick(GameObject obj)
    {
        ALDAREX.FaceCenter.OpenXianShiBaoXiangHelpInfoFace(activityCfg.Des);
    }

    void kaiXiangYiCiClick(GameObject obj)
    {
        // A passed real end time and a zero countdown both block this click with the same float
        // text.
        if (activityInfo != null && activityInfo.activityRealEndTime - TimeMgr.serverTime <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FT_NOMAL, 0, JSUtil.FormatUIString(50140));
            return;
        }
        if (sTime <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FT_NOMAL, 0, JSUtil.FormatUIString(50140));
            return;
        }
        if (xsbxData.freeTimes > 0 && !ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)activityLimitedTimeCfg.oneCostGold))
        {
            return;
        }
        // Passes true together with the free times and integral from the last 12855 data.
        ALDAREX.FaceCenter.OpenXianShiBaoXiangCardFace(true, activityId, activityLimitedTimeCfg, (int)xsbxData.freeTimes, (int)xsbxData.integral);
    }

    void kaiXiangShiCiClick(GameObject obj)
    {
        if (activityInfo != null && activityInfo.activityEndTime - TimeMgr.serverTime <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FT_NOMAL, 0, JSUtil.FormatUIString(50140));
            return;
        }
        if (sTime <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FT_NOMAL, 0, JSUtil.FormatUIString(50140));
            return;
        }
        // The tenCostGold check runs regardless of free times; a false result returns without any
        // text from this method.
        if (!ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)activityLimitedTimeCfg.tenCostGold))
        {
            return;
        }
        ALDAREX.FaceCenter.OpenXianShiBaoXiangCardFace(false, activityId, activityLimitedTimeCfg, (int)xsbxData.freeTimes, (int)xsbxData.integral);
    }

    public override void SetData(params object[] datas)
    {
        // Null or empty data leaves all previously set activity state in place.
        if (datas == null || datas.Length == 0)
        {
            return;
        }
        activityInfo = (ActivityUnit)datas[0];
        activityId = activityInfo.activityID;
        // activityId has to be set here before OnOpen, which sends it in the 12855 request.
        activityCfg = CfgMgr.Instance.GetActivityCfg(activityId);
        activityLimitedTimeCfg = xsbxData.GetActivityLimitedTimeCfg(activityId);
        // Without a limited-time config, _curHero keeps its previous value, and CreatModel draws
        // nothing while it is null.
        if (activityLimitedTimeCfg != null)
        {
            _curHero = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)activityLimitedTimeCfg.showHeroes);
        }
    }

    public override void OnOpen()
    {
        // Binds the OTHERS model slot that CreatModel later attaches the hero model to.
        fbx_sprite.Bind(UIModelDisplayType.OTHERS);
        UIPanel panel = view.mTransform.GetComponent<UIPanel>();
        // Stacks the JFJL, PHJL and JueSeMoXing panels one, two and three depths above the screen
        // panel; a base depth of 10 gives 11, 12 and 13.
        view.Panel_JFJL_pn.depth = panel.depth + 1;
        view.Panel_PHJL_pn.depth = panel.depth + 2;
        view.JueSeMoXing_pn.depth = panel.depth + 3;
        view.mTransform.gameObject.SetActive(false);
        // Listeners are added before the request below so its response is handled; OnClose removes
        // the same pairs.
        ZEventCenter.AddEventListener("EV_XSBX_12855", UpdateData_12855);
        ZEventCenter.AddEventListener("EV_XSBX_12861", UpdateBoxState);
        AllUpdate.AddUpdate(this);
        MsgXianShiBaoXiang.Instance.Req12855((uint)activityId, 1);
    }

    void ClearData()
    {
        ItemBase.ClearItemBase<PHJLItem>(phjlItemDic);
        ItemBase.ClearItemBase<JFJLItem>(jfjlItemDic);
        ItemBase.ClearItemBase(PaiHangJiangLiItemDic);
        ItemBase.ClearItemBase(JiFengPaiHangItemDic);
        fbx_sprite = null;
    }

    void UpdateData_12855(ZEvent ev)
    {
        // Replaces the whole data object; later button handlers read freeTimes and integral from
        // this one.
        xsbxData = (XianShiBaoXiangData)(ev.arg);
        view.mTransform.gameObject.SetActive(true);
        djsTime = (int)activityInfo.activityRealEndTime;
        // Whole days left, so 200000 seconds gives 2; ZUpdate later recomputes day from sTime.
        day = (djsTime - (int)TimeMgr.serverTime) / 86400;
        altrList = xsbxData.GetActivityLimitedTimeRankCfgByActivityId(activityId);
        GameObject phjlItemGo = AssetMgr.GetLoadedAsset<GameObject>("UI/XianShiBaoXiangUI/PHJLItem.prefab");
        MUIWrapContent phjlItem_muiwc = view.Grid_PHJL_go.GetComponent<MUIWrapContent>();

        // The seven rows are built only on the first data; later updates reuse them, and the wrap
        // content recycles them through RefreshPHJLItemData as the list scrolls.
        if (phjlItemDic.Count == 0)
        {
            for (int i = 0; i < 7; i++)
            {
                GameObject go = NGUITools.AddChild(phjlItem_muiwc.gameObject, phjlItemGo);
                PHJLItem item = new PHJLItem();
                item.OnAwake(go);
                if (!phjlItemDic.ContainsKey(go))
                {
                    phjlItemDic.Add(go, item);
                }
            }
            phjlItem_muiwc.onInitializeItem = RefreshPHJLItemData;
            phjlItem_muiwc.LieShu = 1;
            phjlItem_muiwc.maxIndex = 0;
            phjlItem_muiwc.ResetAllItem(false);
            phjlItem_muiwc.enabled = true;
            phjlItem_muiwc.cullContent = false;
        }
        // Real indices run from 0 downward, so minIndex -(Count - 1) with maxIndex 0 covers every
        // entry; 8 configs give -7 to 0.
        if (altrList!=null && altrList.Count>0)
        {
            phjlItem_muiwc.minIndex = -(altrList.Count - 1);
        }
        else
        {
            phjlItem_muiwc.minIndex = 0;
        }
        JSUtil.SettingScrollView(phjlItem_muiwc, view.Panel_PHJL_pn, altrList.Count);
        // The JFJL list is only touched when the data carries a rank list; otherwise it keeps its
        // previous rows.
        if (xsbxData.rankList != null)
        {
            rankInfos = xsbxData.rankList;
            GameObject jfjlItemGo = AssetMgr.GetLoadedAsset<GameObject>("UI/XianShiBaoXiangUI/JFJLItem.prefab");
            MUIWrapContent jfjlItem_muiwc = view.Grid_JFJL_go.GetComponent<MUIWrapContent>();
            // Four rows are built on the first data. Later data resets the existing rows with
            // ResetAllItem(true) instead.
            if (jfjlItemDic.Count == 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    GameObject go = NGUITools.AddChild(jfjlItem_muiwc.gameObject, jfjlItemGo);
                    JFJLItem item = new JFJLItem();
                    item.OnAwake(go);
                    if (!jfjlItemDic.ContainsKey(go))
                    {
                        jfjlItemDic.Add(go, item);
                    }
                }
                jfjlItem_muiwc.onInitializeItem = RefreshJFJLItemData;
                jfjlItem_muiwc.LieShu = 1;
                jfjlItem_muiwc.maxIndex = 0;
                jfjlItem_muiwc.enabled = true;
                jfjlItem_muiwc.cullContent = false;
                jfjlItem_muiwc.ResetAllItem(false);
            }
            else
            {
                jfjlItem_muiwc.ResetAllItem(true);
            }

            // Each row is refilled from the new rankInfos at the index it last showed. Rows whose
            // index now lies past the end keep their old text.
            List<JFJLItem> jfjlItems = new List<JFJLItem>(jfjlItemDic.Values);
            for (int i = 0; i < jfjlItems.Count; i++)
            {
                JFJLItem jfjl_item = jfjlItems[i];
                if (jfjl_item.index < rankInfos.Length)
                {
                    jfjl_item.SetData(rankInfos[jfjl_item.index], jfjl_item.index);
                }
            }
            if (rankInfos != null && rankInfos.Length>0)
            {
                jfjlItem_muiwc.minIndex = -(rankInfos.Length - 1);
            }
            else
            {
                jfjlItem_muiwc.minIndex = 0;
            }

            JSUtil.SettingScrollView(jfjlItem_muiwc, view.Panel_JFJL_pn, rankInfos.Length);
        }
        // A rank of zero or below shows UI string 33 instead of a number.
        view.paiMing_txt.text = xsbxData.myRank <= 0 ? JSUtil.FormatUIString(33) : xsbxData.myRank.ToString();
        view.jiFeng_txt.text = xsbxData.integral.ToString();
        view.yongYou_txt.text = ALDAREX.GameDataMgr.playerData.Gold.ToString();
        view.yiCiYuanBao_txt.text = activityLimitedTimeCfg.oneCostGold.ToString();
        view.shiCiYuanBao_txt.text = activityLimitedTimeCfg.tenCostGold.ToString();
        JSCItemCfg item_cfg_1 = CfgMgr.Instance.GetItemCfg(activityLimitedTimeCfg.advancedBoxID_1);
        JSCItemCfg item_cfg_2 = CfgMgr.Instance.GetItemCfg(activityLimitedTimeCfg.advancedBoxID_2);
        view.openbox_txt.text = JSUtil.FormatUIString(50064, item_cfg_1.descrip, item_cfg_2.descrip);
        // Exactly zero free times picks string 50066, and any other count picks 50065.
        view.context_txt.text = xsbxData.freeTimes == 0 ? JSUtil.FormatUIString(50066) : JSUtil.FormatUIString(50065);
        view.jingDu_sp.fillAmount = 1;
        // Leaves the bar at 0; the box updates below raise it to the fill point of each reached
        // box.
        view.jingDu_sp.fillAmount = 0;

        // Boxes are evaluated from 1 to 9, and each reached box that has a reward unit overwrites
        // the fill. If the integral meets only boxes 1 to 3, the bar ends at 0.300, and reaching
        // box 9 fills it completely.
        BoxStates[0] = UpdateBoxState((uint)activityLimitedTimeCfg.boxID_1, 0.075f,xsbxData.integral, activityLimitedTimeCfg.needIntegral_1, view.baoXiang_1_go, view.baoXiang_1_sp, view.baoXiang_1_txt);
        BoxStates[1] = UpdateBoxState((uint)activityLimitedTimeCfg.boxID_2, 0.187f, xsbxData.integral, activityLimitedTimeCfg.needIntegral_2, view.baoXiang_2_go, view.baoXiang_2_sp, view.baoXiang_2_txt);
        BoxStates[2] = UpdateBoxState((uint)activityLimitedTimeCfg.boxID_3, 0.300f, xsbxData.integral, activityLimitedTimeCfg.needIntegral_3, view.baoXiang_3_go, view.baoXiang_3_sp, view.baoXiang_3_txt);
        BoxStates[3] = UpdateBoxState((uint)activityLimitedTimeCfg.boxID_4, 0.420f, xsbxData.integral, activityLimitedTimeCfg.needIntegral_4, view.baoXiang_4_go, view.baoXiang_4_sp, view.baoXiang_4_txt);
        BoxStates[4] = UpdateBoxState((uint)activityLimitedTimeCfg.boxID_5, 0.530f, xsbxData.integral, activityLimitedTimeCfg.needIntegral_5, view.baoXiang_5_go, view.baoXiang_5_sp, view.baoXiang_5_txt);
        BoxStates[5] = UpdateBoxState((uint)activityLimitedTimeCfg.boxID_6, 0.620f, xsbxData.integral, activityLimitedTimeCfg.needIntegral_6, view.baoXiang_6_go, view.baoXiang_6_sp, view.baoXiang_6_txt);
        BoxStates[6] = UpdateBoxState((uint)activityLimitedTimeCfg.boxID_7, 0.729f, xsbxData.integral, activityLimitedTimeCfg.needIntegral_7, view.baoXiang_7_go, view.baoXiang_7_sp, view.baoXiang_7_txt);
        BoxStates[7] = UpdateBoxState((uint)activityLimitedTimeCfg.boxID_8, 0.832f, xsbxData.integral, activityLimitedTimeCfg.needIntegral_8, view.baoXiang_8_go, view.baoXiang_8_sp, view.baoXiang_8_txt);
        BoxStates[8] = UpdateBoxState((uint)activityLimitedTimeCfg.boxID_9, 1, xsbxData.integral, activityLimitedTimeCfg.needIntegral_9, view.baoXiang_9_go, view.baoXiang_9_sp, view.baoXiang_9_txt);

        // Runs on every 12855 update, so the model is attached again after each refresh.
        CreatModel();
    }

    void OpenBox1(GameObject obj)
    {
        // Uses the state cached by the last data update or 12861 event rather than a fresh lookup.
        OpenBox(BoxStates[0], activityLimitedTimeCfg.boxID_1);
    }

    void OpenBox2(GameObject obj)
    {
        OpenBox(BoxStates[1], activityLimitedTimeCfg.boxID_2);
    }

    void OpenBox3(GameObject obj)
    {
        OpenBox(BoxStates[2], activityLimitedTimeCfg.boxID_3);
    }

    void OpenBox4(GameObject obj)
    {
        OpenBox(BoxStates[3], activityLimitedTimeCfg.boxID_4);
    }

    void OpenBox5(GameObject obj)
    {
        OpenBox(BoxStates[4], activityLimitedTimeCfg.boxID_5);
    }

    void OpenBox6(GameObject obj)
    {
        OpenBox(BoxStates[5], activityLimitedTimeCfg.boxID_6);
    }

    void OpenBox7(GameObject obj)
    {
        OpenBox(BoxStates[6], activityLimitedTimeCfg.boxID_7);
    }

    void OpenBox8(GameObject obj)
    {
        OpenBox(BoxStates[7], activityLimitedTimeCfg.boxID_8);
    }

    void OpenBox9(GameObject obj)
    {
        OpenBox(BoxStates[8], activityLimitedTimeCfg.boxID_9);
    }

    void OpenBox(int state,int boxId)
    {
        // This check uses activityEndTime only; sTime is not consulted here.
        if (activityInfo.activityEndTime - TimeMgr.serverTime <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FT_NOMAL, 0, JSUtil.FormatUIString(50140));
            return;
        }
        ALDAREX.FaceCenter.OpenXianShiBaoXiangBoxRewardFace(state, boxId, activityId);
    }

    void UpdateBoxState(ZEvent ev)
    {
        // The event carries a box id. The first configured box id that matches gets state 2, its
        // marker object hidden and the baoxiang_dakai sprite.
        uint boxID = (uint)(ev.arg);
        GameObject go = null;
        UISprite sprite = null;
        if ((uint)activityLimitedTimeCfg.boxID_1 == boxID)
        {
            go = view.baoXiang_1_go;
            sprite = view.baoXiang_1_sp;
            BoxStates[0] = 2;

        }
        else if ((uint)activityLimitedTimeCfg.boxID_2 == boxID)
        {
            go = view.baoXiang_2_go;
            sprite = view.baoXiang_2_sp;
            BoxStates[1] = 2;

        }
        else if ((uint)activityLimitedTimeCfg.boxID_3 == boxID)
        {
            go = view.baoXiang_3_go;
            sprite = view.baoXiang_3_sp;
            BoxStates[2] = 2;

        }
        else if ((uint)activityLimitedTimeCfg.boxID_4 == boxID)
        {
            go = view.baoXiang_4_go;
            sprite = view.baoXiang_4_sp;
            BoxStates[3] = 2;

        }
        else if ((uint)activityLimitedTimeCfg.boxID_5 == boxID)
        {
            go = view.baoXiang_5_go;
            sprite = view.baoXiang_5_sp;
            BoxStates[4] = 2;

        }
        else if ((uint)activityLimitedTimeCfg.boxID_6 == boxID)
        {
            go = view.baoXiang_6_go;
            sprite = view.baoXiang_6_sp;
            BoxStates[5] = 2;

        }
        else if ((uint)activityLimitedTimeCfg.boxID_7 == boxID)
        {
            go = view.baoXiang_7_go;
            sprite = view.baoXiang_7_sp;
            BoxStates[6] = 2;

        }
        else if ((uint)activityLimitedTimeCfg.boxID_8 == boxID)
        {
            go = view.baoXiang_8_go;
            sprite = view.baoXiang_8_sp;
            BoxStates[7] = 2;

        }
        else if ((uint)activityLimitedTimeCfg.boxID_9 == boxID)
        {
            go = view.baoXiang_9_go;
            sprite = view.baoXiang_9_sp;
            BoxStates[8] = 2;

        }
        go.SetActive(false);
        sprite.spriteName = "baoxiang_dakai";
    }

    int UpdateBoxState(uint boxID, float jindu, uint integral, int needIntegral, GameObject baoXiang_go, UISprite baoXiang_sp, UILabel baoxiang_txt)
    {
        // The needed-integral label is written even when no reward unit exists; in that case the
        // method returns 0 and leaves the sprite and marker untouched.
        baoxiang_txt.text = needIntegral.ToString();
        RewardBoxUnit rewardBoxUnit = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit(boxID);
        int state = 0;
        if (rewardBoxUnit != null)
        {
            // With an integral of 120 against needIntegral 100 the state becomes 1 and the bar
            // moves to jindu. If the unit's count is above zero, the state becomes 2 regardless of
            // the integral.
            if (integral >= needIntegral)
            {
                state = 1;
                view.jingDu_sp.fillAmount = jindu;
            }
            if(rewardBoxUnit.count > 0){
                state = 2;
            }
            switch (state)
            {
                case 0:
                    baoXiang_go.SetActive(false);
                    baoXiang_sp.spriteName = "baoxiang_guanbi";
                    break;
                case 1:
                    baoXiang_go.SetActive(true);                    
                    baoXiang_sp.spriteName = "baoxiang_guanbi";
                    break;
                case 2:
                    baoXiang_go.SetActive(false);
                    baoXiang_sp.spriteName = "baoxiang_dakai";
                    break;
            }
        }
        return state;
    }

    void RefreshJFJLItemData(GameObject go, int wrapIndex, int realIndex)
    {
        JFJLItem item = jfjlItemDic[go];
        // Real indices arrive as 0 or negative, because minIndex is -(Length - 1), so Mathf.Abs
        // turns -3 into rankInfos entry 3.
        realIndex = Mathf.Abs(realIndex);
        // Rows past the end are hidden, and they are shown again once their index has data.
        if (rankInfos!=null && realIndex >= rankInfos.Length)
        {
            go.SetActive(false);
            return;
        }
        if (rankInfos != null && realIndex < rankInfos.Length)
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            item.SetData(rankInfos[realIndex], realIndex);
        }
    }

    void RefreshPHJLItemData(GameObject go, int wrapIndex, int realIndex)
    {
        PHJLItem item = phjlItemDic[go];
        // Uses the same mapping as the JFJL list; for example -2 becomes altrList entry 2, and
        // that index also picks the row's colour in PHJLItem.SetData.
        realIndex = Mathf.Abs(realIndex);
        if (altrList != null && realIndex >= altrList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (altrList != null && realIndex < altrList.Count)
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            item.SetData(altrList[realIndex], realIndex);
        }
    }

    /// <summary>
    /// Accumulates frame deltas; the countdown refreshes each time this reaches one second and then
    /// resets to 0.
    /// </summary>
    float timer = 0;
    int day;
    int sTime;
    public void ZUpdate()
    {
        timer += Time.deltaTime;
        if (timer >= 1)
        {
            // With 90061 seconds left, day is 1, the day sprite is named "1", and the remaining
            // 3661 seconds go to FormatStrTime_CH.
            sTime = djsTime - (int)TimeMgr.serverTime;
            sTime = sTime <= 0 ? 0 : sTime;
            timer = 0;
            day = sTime / (3600 * 24);
            view.tianShu_sp.spriteName = day.ToString();
            view.shiJian_txt.text = JSUtil.FormatStrTime_CH(sTime % (3600 * 24));
        }
    }

    void CreatModel()
    {
        // With no showcase hero there is no country sprite, show sprite or model.
        if (_curHero == null)
        {
            return;
        }
        view.Sprite_county_sp.spriteName = HeroData.GetHeroCountry(_curHero.Country);
        view.herosShow_sp.spriteName = _curHero.config.heroshow;
        // Sizes the show sprite to the width of its sprite in the atlas.
        view.herosShow_sp.width = view.herosShow_sp.atlas.GetSprite(_curHero.config.heroshow).width;
        // The callback's transform, spin, shader and idle animation setup runs once AttachObject
        // has the model for this hero id in the OTHERS slot bound in OnOpen.
        UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.OTHERS, (int)_curHero.id, () =>
        {
            UIModelDisplayMgr.Instance.SetTransform(_curHero.OffsetPos, _curHero.OffsetRot, UIModelDisplayType.OTHERS, (int)_curHero.id, 1f);
            UIModelDisplayMgr.Instance.RelationSpin(view.Texture_hero_go.GetComponent<SpinWithMouse>(), UIModelDisplayType.OTHERS, (int)_curHero.id);
            UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.OTHERS, (int)_curHero.id, true);
            UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.OTHERS, (int)_curHero.id, AnimationRunner.AniType.IDLE_XIAOXIONG);
        }, true);
    }

    public override void OnDestroy()
    {
        // Releases the pooled rows and drops fbx_sprite; listeners and updates are removed in
        // OnClose.
        ClearData();
    }

    public override void OnClose()
    {
        // Stops ZUpdate, unbinds the model slot and removes both listeners added in OnOpen.
        AllUpdate.RemoveUpdate(this);
        fbx_sprite.UnBind();
        ZEventCenter.RemoveEventListener("EV_XSBX_12855", UpdateData_12855);
        ZEventCenter.RemoveEventListener("EV_XSBX_12861", UpdateBoxState);
    }
    public void closeClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseXianShiBaoXiangFace();
    }
}
