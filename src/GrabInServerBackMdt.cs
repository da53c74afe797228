/*
 * Drives a seven-day gift panel in which each day has a free item set, shown in three left icon
 * slots, and a paid pack, shown in four right slots. Opening the panel listens for the info event
 * and requests data for the stored activity. The event handler, the day clicks and the buy and
 * receive buttons all work on one shared data object and on the selected day held in buttonStatus.
 * A reash flag on that data makes the first info event after opening reset the day buttons to the
 * current day, and later events only refresh the buy and receive buttons. A per-frame update shows
 * the activity countdown and closes the panel when it reaches zero.
 */
using System.Collections.Generic;
using UnityEngine;

public class GrabInServerBackMdt : UI.MediatorBase<GrabInServerBackFaceView>, IZUpdate
{
    /// <summary>
    /// 记录按下的按钮，用于查询功能
    /// </summary>
    public ButtonStatus buttonStatus;
    /// <summary>
    /// Error is 0 and FirstDay to SeventhDay are 1 to 7, so button index i casts to
    /// (ButtonStatus)(i + 1) and status s reads per-day arrays at s - 1. Error means no day is
    /// picked, and the buy, receive and icon code then do nothing.
    /// </summary>
    public enum ButtonStatus
    {
        Error,
        FirstDay,
        TheNextDay,
        ThirdDay,
        FourthDay,
        FifthDay,
        SixthDay,
        SeventhDay,
    }
    //存储数据的类
    private GrabInServerBackData grabInServerBackData;
    //记录当前的活动
    public ActivityUnit curActivity;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.OpenGrabInServerBack);
        }
    }
    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }
    /// <summary>
    /// Setting reash makes the next opening run the one-time button and icon reset again; the
    /// update and listener removed here are the ones OnOpen adds.
    /// </summary>
    public override void OnClose()
    {
        grabInServerBackData.reash = true;
        AllUpdate.RemoveUpdate(this);
        CEvent.ZEventCenter.RemoveEventListener("EV_GRABINSERVERBACK_INFO", UpdataInfo);
    }
    /// <summary>
    /// InitIcon has to run before any IconUpdata call, because that method indexes three left slots
    /// and four right slots directly. All seven day buttons share one handler, which tells them
    /// apart by comparing the clicked object with the view's list.
    /// </summary>
    public override void OnInit()
    {
        //初始化数据
        grabInServerBackData = ALDAREX.GameDataMgr.grabInServerBackData;
        grabInServerBackData.InitData();

        //初始化物品显示部分
        InitIcon();

        //先绑定天数的监听
        UIEventListener.Get(view.FirstDay_sp.gameObject).onClick = DayToggleClick;
        UIEventListener.Get(view.SecondDay_sp.gameObject).onClick = DayToggleClick;
        UIEventListener.Get(view.ThirdDay_sp.gameObject).onClick = DayToggleClick;
        UIEventListener.Get(view.FourthDay_sp.gameObject).onClick = DayToggleClick;
        UIEventListener.Get(view.FifthDay_sp.gameObject).onClick = DayToggleClick;
        UIEventListener.Get(view.SixthDay_sp.gameObject).onClick = DayToggleClick;
        UIEventListener.Get(view.SeventhDay_sp.gameObject).onClick = DayToggleClick;
        //绑定购买按钮的监听
        UIEventListener.Get(view.Buy_sp.gameObject).onClick = BuyItemClick;
        //绑定领取按钮的监听 
        UIEventListener.Get(view.Receive_sp.gameObject).onClick = OfferClick;
    }

    /// <summary>
    /// The icon panels sit one depth above the view so the items draw over it. The listener is
    /// added before the request goes out so the reply reaches UpdataInfo, and curActivity is
    /// fetched before the update is registered because ZUpdate reads it every frame.
    /// </summary>
    public override void OnOpen()
    {
        //刷新层级
        view.PanelIconLeft_pn.depth = view.depth + 1;
        view.PanelIconRight_pn.depth = view.depth + 1;

        grabInServerBackData.reash = true;

        CEvent.ZEventCenter.AddEventListener("EV_GRABINSERVERBACK_INFO", UpdataInfo);
        MsgGrabInServerBack.Instance.ReqGrabInServerBackFaceInfo(grabInServerBackData.activityID);
        curActivity = ALDAREX.GameDataMgr.activityData.GetActivityUnit((int)grabInServerBackData.activityID);
        AllUpdate.AddUpdate(this);
    }

    /// <summary>
    /// Each icon item gets its own OnDestroy before the lists are emptied; the shared data object
    /// is only dropped here, not reset.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        curActivity = null;
        grabInServerBackData = null;
        if (leftIconList != null)
        {
            for (int i = 0; i < leftIconList.Count; i++)
            {
                leftIconList[i].OnDestroy();
            }
        }
        if (rightIconList != null)
        {
            for (int i = 0; i < rightIconList.Count; i++)
            {
                rightIconList[i].OnDestroy();
            }
        }
        leftIconList.Clear();
        rightIconList.Clear();
    }



    /// <summary>
    /// 点击了天数的toggle
    /// </summary>
    public void DayToggleClick(GameObject go)
    {
        // One pass selects the clicked button and deselects every other one. The status is set
        // first so IconUpdata and UpdataInfo use the new day; with reash already cleared,
        // UpdataInfo(null) only refreshes the buy and receive buttons. Example: clicking the third
        // button gives i = 2, which is ThirdDay (3).
        for (int i = 0; i < view.btnDay_list.Count; i++)
        {
            //切换调整
            if (go == view.btnDay_list[i].gameObject)
            {
                buttonStatus = (ButtonStatus)(i + 1);
                view.btnDay_list[i].spriteName = "hefu_20";
                view.lableNotSelected_list[i].SetActive(false);
                view.lableSelected_list[i].SetActive(true);
                IconUpdata(buttonStatus);
                UpdataInfo(null);
            }
            else
            {
                view.btnDay_list[i].spriteName = "hefu_11";
                view.lableNotSelected_list[i].SetActive(true);
                view.lableSelected_list[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// 用于初始化时设置按钮
    /// </summary>
    public void OnInitBtn(ButtonStatus nowDayButton = ButtonStatus.Error)
    {
        // Only days up to the current day are clickable and tinted canOffer; later days get
        // cantBuy and lose their collider, and their labels are left as they were. Example: with
        // currentDay 3 and ThirdDay passed in, buttons one to three are enabled, the third shows
        // the selected sprite, and four to seven are disabled.
        buttonStatus = nowDayButton;
        for (int i = 0; i < view.btnDay_list.Count; i++)
        {

            if ((i + 1) <= grabInServerBackData.currentDay)
            {
                view.btnDay_list[i].color = canOffer;
                view.btnDay_list[i].gameObject.GetComponent<BoxCollider>().enabled = true;
                view.btnDay_list[i].spriteName = (i + 1) == (int)nowDayButton ? "hefu_20" : "hefu_11";
                view.lableNotSelected_list[i].SetActive((i + 1) != (int)nowDayButton);
                view.lableSelected_list[i].SetActive((i + 1) == (int)nowDayButton);
            }
            else
            {
                view.btnDay_list[i].color = cantBuy;
                view.btnDay_list[i].gameObject.GetComponent<BoxCollider>().enabled = false;
            }

        }
    }

    /// <summary>
    /// 刷新按钮里面的显示数据
    /// </summary>
    public void IconUpdata(ButtonStatus nowDayButton = ButtonStatus.Error)
    {
        // Error has no config row to look up, so nothing changes.
        if (nowDayButton == ButtonStatus.Error)
        {
            return;
        }
        // Both configs are looked up by day number: the free set fills the left slots and the paid
        // pack fills the right slots and the two price labels.
        JSCActivityHefuGiftCfg freeCfg = grabInServerBackData.FreePropCfg((int)nowDayButton);
        JSCActivityHefuGiftCfg offerCfg = grabInServerBackData.offerPackCfg((int)nowDayButton);

        view.OriginalPrice_txt.text = JSUtil.FormatUIString(500043, offerCfg.basic_price);
        view.NowPrice_txt.text = JSUtil.FormatUIString(500044, offerCfg.price);
        // A slot is shown when its item id is non-zero but is filled only when the id is positive,
        // through a callback passed to SetIconType. The grid is then told to lay out its slots
        // again.
        leftIconList[0].mTransform.gameObject.SetActive(freeCfg.itemID1 != 0);
        leftIconList[1].mTransform.gameObject.SetActive(freeCfg.itemID2 != 0);
        leftIconList[2].mTransform.gameObject.SetActive(freeCfg.itemID3 != 0);
        if (freeCfg.itemID1 > 0)
        {
            leftIconList[0].SetIconType(() =>
            {
                leftIconList[0].GoodsIcon.Initialize((uint)freeCfg.itemID1);
                leftIconList[0].GoodsIcon.SetGoodNum((uint)freeCfg.itemNum1);
                leftIconList[0].GoodsIcon.SetTipsFace(true);
            });
        }
        if (freeCfg.itemID2 > 0)
        {
            leftIconList[1].SetIconType(() =>
            {
                leftIconList[1].GoodsIcon.Initialize((uint)freeCfg.itemID2);
                leftIconList[1].GoodsIcon.SetGoodNum((uint)freeCfg.itemNum2);
                leftIconList[1].GoodsIcon.SetTipsFace(true);
            });
        }
        if (freeCfg.itemID3 > 0)
        {
            leftIconList[2].SetIconType(() =>
            {
                leftIconList[2].GoodsIcon.Initialize((uint)freeCfg.itemID3);
                leftIconList[2].GoodsIcon.SetGoodNum((uint)freeCfg.itemNum3);
                leftIconList[2].GoodsIcon.SetTipsFace(true);
            });
        }
        view.GridLeft_grd.repositionNow = true;

        // The paid pack follows the same pattern with four slots.
        rightIconList[0].mTransform.gameObject.SetActive(offerCfg.itemID1 != 0);
        rightIconList[1].mTransform.gameObject.SetActive(offerCfg.itemID2 != 0);
        rightIconList[2].mTransform.gameObject.SetActive(offerCfg.itemID3 != 0);
        rightIconList[3].mTransform.gameObject.SetActive(offerCfg.itemID4 != 0);
        if (offerCfg.itemID1 > 0)
        {
            rightIconList[0].SetIconType(() =>
            {
                rightIconList[0].GoodsIcon.Initialize((uint)offerCfg.itemID1);
                rightIconList[0].GoodsIcon.SetGoodNum((uint)offerCfg.itemNum1);
                rightIconList[0].GoodsIcon.SetTipsFace(true);
            });
        }
        if (offerCfg.itemID2 > 0)
        {
            rightIconList[1].SetIconType(() =>
            {
                rightIconList[1].GoodsIcon.Initialize((uint)offerCfg.itemID2);
                rightIconList[1].GoodsIcon.SetGoodNum((uint)offerCfg.itemNum2);
                rightIconList[1].GoodsIcon.SetTipsFace(true);
            });
        }
        if (offerCfg.itemID3 > 0)
        {
            rightIconList[2].SetIconType(() =>
            {
                rightIconList[2].GoodsIcon.Initialize((uint)offerCfg.itemID3);
                rightIconList[2].GoodsIcon.SetGoodNum((uint)offerCfg.itemNum3);
                rightIconList[2].GoodsIcon.SetTipsFace(true);
            });

        }
        if (offerCfg.itemID4 > 0)
        {
            rightIconList[3].SetIconType(() =>
            {
                rightIconList[3].GoodsIcon.Initialize((uint)offerCfg.itemID4);
                rightIconList[3].GoodsIcon.SetGoodNum((uint)offerCfg.itemNum4);
                rightIconList[3].GoodsIcon.SetTipsFace(true);
            });
        }
        view.GridRight_grd.repositionNow = true;

    }



    //左侧物品信息的Icon显示
    private List<InstanceIconItem> leftIconList = new List<InstanceIconItem>();
    private List<InstanceIconItem> rightIconList = new List<InstanceIconItem>();
    /// <summary>
    /// The slots are created once, in order, so left slot k shows free item k + 1 and right slot k
    /// shows pack item k + 1.
    /// </summary>
    public void InitIcon()
    {
        InstanceIconItem left1 = new InstanceIconItem(view.LeftIcon1_go, IconType.Icon_goods);
        leftIconList.Add(left1);
        InstanceIconItem left2 = new InstanceIconItem(view.LeftIcon2_go, IconType.Icon_goods);
        leftIconList.Add(left2);
        InstanceIconItem left3 = new InstanceIconItem(view.LeftIcon3_go, IconType.Icon_goods);
        leftIconList.Add(left3);
        InstanceIconItem right1 = new InstanceIconItem(view.RightIcon1_go, IconType.Icon_goods);
        rightIconList.Add(right1);
        InstanceIconItem right2 = new InstanceIconItem(view.RightIcon2_go, IconType.Icon_goods);
        rightIconList.Add(right2);
        InstanceIconItem right3 = new InstanceIconItem(view.RightIcon3_go, IconType.Icon_goods);
        rightIconList.Add(right3);
        InstanceIconItem right4 = new InstanceIconItem(view.RightIcon4_go, IconType.Icon_goods);
        rightIconList.Add(right4);
    }


    /// <summary>
    /// The selected day is sent both as the day number and, less one, as the index into freeProp;
    /// FourthDay (4) sends day 4 and freeProp[3].id.
    /// </summary>
    public void OfferClick(GameObject go)
    {
        if (buttonStatus != ButtonStatus.Error)
        {
            MsgGrabInServerBack.Instance.ReqGrabInServerBackReceiveItems((int)grabInServerBackData.activityID, (int)buttonStatus, grabInServerBackData.freeProp[(int)buttonStatus - 1].id);
        }
    }
    /// <summary>
    /// Sends the recharge id stored at index day - 1 of rechargeIDList.
    /// </summary>
    public void BuyItemClick(GameObject go)
    {
        if (buttonStatus != ButtonStatus.Error)
        {
            MsgVip.Instance.ReqRecharge((uint)grabInServerBackData.rechargeIDList[(int)buttonStatus - 1]);
        }
    }
    /// <summary>
    /// canOffer tints enabled buttons and cantBuy tints disabled ones, for the day buttons and for
    /// the buy and receive buttons.
    /// </summary>
    private Color canOffer = new Color(1, 1, 0);
    private Color cantBuy = new Color(0, 0, 0);
    public void UpdataInfo(CEvent.ZEvent e)
    {
        // The reset runs only on the first call after opening, because reash is cleared right
        // away; it also makes the current day the selected day.
        if (grabInServerBackData.reash)
        {
            grabInServerBackData.reash = false;
            OnInitBtn((ButtonStatus)grabInServerBackData.currentDay);
            //刷新图标
            IconUpdata((ButtonStatus)grabInServerBackData.currentDay);
        }
        // Only the gift entry whose dayNum equals the selected day changes the buttons. A state of
        // 0 makes a button canOffer-tinted, labelled with the first text and clickable; any other
        // state switches the tint and text and turns the collider off. With no match, the buttons
        // keep their earlier look.
        for (int i = 0; i < grabInServerBackData.giftArr.Length; i++)
        {
            if (grabInServerBackData.giftArr[i].dayNum == (int)buttonStatus)
            {
                view.Buy_sp.color = grabInServerBackData.giftArr[i].buyGiftState == 0 ? canOffer : cantBuy;
                view.Buy_txt.text = grabInServerBackData.giftArr[i].buyGiftState == 0 ? JSUtil.FormatUIString(3508) : JSUtil.FormatUIString(3509);
                view.Buy_sp.gameObject.GetComponent<BoxCollider>().enabled = grabInServerBackData.giftArr[i].buyGiftState == 0;
                view.Receive_sp.color = grabInServerBackData.giftArr[i].loginGiftState == 0 ? canOffer : cantBuy;
                view.Receive_txt.text = grabInServerBackData.giftArr[i].loginGiftState == 0 ? JSUtil.FormatUIString(27) : JSUtil.FormatUIString(28);
                view.Receive_sp.gameObject.GetComponent<BoxCollider>().enabled = grabInServerBackData.giftArr[i].loginGiftState == 0;
            }
        }
    }
    /// <summary>
    /// countdown_real is the text shown each frame, and countdown_double reaching exactly 0 closes
    /// the panel.
    /// </summary>
    public void ZUpdate()
    {
        view.Countdown_txt.text = curActivity.countdown_real;
        if (curActivity.countdown_double == 0)
        {
            ALDAREX.FaceCenter.CloseGrabInServerBackFace();
        }
    }
}
