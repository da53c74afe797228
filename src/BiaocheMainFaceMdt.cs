/*
 * Drives the cart main screen. OnOpen registers for list, own-cart and cross-server events, then
 * either requests the cart list or rebuilds from cached biaocheData. List data fills a recycled
 * pool of seven 2D rows and a set of 3D track items that grows or shrinks to match the enemy list.
 * Each frame ZUpdate does several jobs: it counts down the refresh button, moves the own cart's
 * sliders and the 3D carts, and re-requests the list after UPDATE_LOOP_CD. It also refreshes the
 * double tip and cross-server countdown, and ticks the share button cooldown. SetData, called
 * before opening, queues a request to show one cart's rob or info panel; OnClose undoes OnOpen's
 * registrations.
 */
using System;
using UnityEngine;
using CEvent;
using System.Collections.Generic;
using Ixlarel.Asset;
using ZMG;

public class BiaocheMainFaceMdt : UI.MediatorBase<BiaocheMainUIPanel>, IZUpdate
{
    /// <summary>
    /// Maps each pooled row GameObject to its item, so the wrap callback, which only receives the
    /// GameObject, can find the item to fill.
    /// </summary>
    private Dictionary<GameObject, BiaocheItem2D> bcItem2dDic = new Dictionary<GameObject, BiaocheItem2D>();
    /// <summary>
    /// The same pooled row items in creation order, iterated each frame to refresh their time
    /// labels.
    /// </summary>
    private List<BiaocheItem2D> bcItem2dList = new List<BiaocheItem2D>();
    /// <summary>
    /// Track items for the enemy list; after each list response, index i shows enemy list entry i.
    /// </summary>
    private List<BiaocheItem3D> bcItem3dList = new List<BiaocheItem3D>();
    /// <summary>
    /// Rows' data source, replaced by GetBiaocheList(isHideShili) on every list response and read
    /// by index in RefreshBiaoCheList2D.
    /// </summary>
    private List<BiaocheUnit> bc2dList = new List<BiaocheUnit>();
    /// <summary>
    /// Created when OwnBiaocheUnit exists with time left, destroyed when it does not; reused across
    /// own-cart events rather than recreated.
    /// </summary>
    private BiaocheItem3D ownItem3d = null;

    /// <summary>
    /// Looked up from chat share config entry 5, the same entry OnClickShare sends with, on every
    /// access.
    /// </summary>
    private float shareCDValue { get { return CfgMgr.Instance.GetChatShareCfg(5).cool_down; } }  //分享框保底CD时间

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.BiaocheMainFace); }
    }
    public override int needPanelNum { get { return 2; } }

    private const float UPDATE_DOUBLE_TIP_CD = 1f;                 //更新双倍参加提示时间

    private UIScrollView biaoCheScroll = null;
    /// <summary>
    /// Cleared when the cross-server event reports open, which stops Countdown from overwriting the
    /// open text; set back to true in OnDestroy.
    /// </summary>
    private bool IsCountdown = true;                       //是否需要倒计时

    private double curReqBiaocheListTime = 0;              //上次请求镖车列表时间
    private double curUpdateDoubleTipTime = 0;             //更新双倍参加提示计时
    private double curTime = 0;                            //当前时间

    private double currentCountDownTime = 0;               //跨服倒计时
    private bool isHideShili = false;                      //是否隐藏战力
    /// <summary>
    /// Handle of the delayed chat-face open, stopped in OnClose so the face does not open after the
    /// panel closes.
    /// </summary>
    private uint delayID = 0;                              //延时器

    //报警系统
    private bool isShareCDTime = false;                    //是否正在冷却中
    /// <summary>
    /// Decreased by Time.deltaTime (frame time) in ZUpdate, unlike the other timers here which
    /// compare server times.
    /// </summary>
    private float shareCD = 0;                             //分享Cd时间流动变量

    #region 打开镖车路线

    /// <summary>
    /// Pending request from SetData; it is consumed by OnOpen or by the next list response, then
    /// cleared so it runs once.
    /// </summary>
    private bool isOpenRobPanel = false;
    private string robCartID;
    private uint robIsCross;
    /// <summary>
    /// Only stores the request; OnOpen and ResOhterBiaocheList act on it.
    /// </summary>
    public void SetData(bool isOpenRobFace, string cartID, uint isCross)
    {
        this.isOpenRobPanel = isOpenRobFace;
        this.robCartID = cartID;
        this.robIsCross = isCross;
    }

    #endregion

    #region 创建镖车Item
    /// <summary>
    /// The wrap keeps maxIndex 0 and receives a negative minIndex later, so rows are indexed 0, -1,
    /// -2…; RefreshBiaoCheList2D turns these into list indexes.
    /// </summary>
    private void CreateBiaoCheItem()
    {
        UI.ItemBase.ClearItemBase<BiaocheItem2D>(bcItem2dDic);

        // Seven rows are recycled by the wrap however many carts there are.
        for (int i = 0; i < 7; ++i)
        {
            GameObject go = NGUITools.AddChild(view.MUI_biaocheList_warp.gameObject, view.Obj_cartItem2d_go);
            BiaocheItem2D biaocheItem2d = new BiaocheItem2D();
            biaocheItem2d.OnAwake(go);
            bcItem2dDic.Add(go, biaocheItem2d);
            bcItem2dList.Add(biaocheItem2d);
        }

        view.MUI_biaocheList_warp.onInitializeItem = RefreshBiaoCheList2D;
        // With maxIndex 0 the list extends only in the negative direction; minIndex is set from
        // bc2dList.Count whenever the list is reset.
        view.MUI_biaocheList_warp.maxIndex = 0;
        view.MUI_biaocheList_warp.enabled = true;
        view.MUI_biaocheList_warp.LieShu = 1f;
        view.MUI_biaocheList_warp.cullContent = false;
    }
    #endregion

    #region 对象池
    /// <summary>
    /// Example: with 10 carts, realIndex -3 shows bc2dList[3]; with 3 carts, indexes 3 to 6 exceed
    /// the data and those rows are hidden.
    /// </summary>
    private void RefreshBiaoCheList2D(GameObject go, int wrapIndex, int realIndex)
    {
        int itemIndex = realIndex < 0 ? -realIndex : realIndex;
        // Throws if go is not one of the pooled rows created in CreateBiaoCheItem.
        BiaocheItem2D biaocheItem2d = bcItem2dDic[go];
        if (itemIndex >= bc2dList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (go.activeSelf == false)
        {
            go.SetActive(true);
        }
        // Rebinds the row to new data each time it scrolls into a new index.
        biaocheItem2d.Init(bc2dList[itemIndex]);        
    }
    #endregion

    #region 更新刷新按钮既镖车信息
    /// <summary>
    /// Runs only while the countdown label is visible, which SetUpdateBtnState(false) turns on;
    /// when UpdateFunctionTime reaches 0 the button is re-enabled and the label hidden.
    /// </summary>
    private void RefreshUpdateBtnCdTime()
    {
        if (view.Label_updateTime_txt.gameObject.activeSelf)
        {
            if (ALDAREX.GameDataMgr.biaocheData.UpdateFunctionTime <= 0)
            {
                SetUpdateBtnState(true);
                return;
            }
            // At most one decrement per call: curTime jumps to the current server time, so a gap
            // of several seconds still counts as one.
            if (ZMG.TimeMgr.serverTime - curTime >= 1)
            {
                curTime = ZMG.TimeMgr.serverTime;
                ALDAREX.GameDataMgr.biaocheData.UpdateFunctionTime--;
                // Clamped so the label never shows a negative count.
                ALDAREX.GameDataMgr.biaocheData.UpdateFunctionTime = Mathf.Max(ALDAREX.GameDataMgr.biaocheData.UpdateFunctionTime, 0);
            }            
            view.Label_updateTime_txt.text = EString.EFormat("{0}s", ALDAREX.GameDataMgr.biaocheData.UpdateFunctionTime.ToString());
        }
    }

    /// <summary>
    /// Example of the progress math: cfg.time 30 and timing 900 give 1 - 900/30/60 = 0.5, so the
    /// dividing by 60 treats cfg.time as 60 times the unit of timing.
    /// </summary>
    private void RefreshOwnBiaocheState()
    {        
        // No cart or no time left: local slider full, cross slider full only when cross-server is
        // open, default button names, and the flag turned black.
        if (ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit == null || ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit.timing <= 0)
        {
            view.Label_time_txt.text = "";
            view.Obj_slider_uis.value = 1f;
            view.Obj_sliderKuaFu_uis.value = ALDAREX.GameDataMgr.biaocheData.IsOpenCrossServer ? 1 : 0;
            view.ButtonBenFu_Name_txt.text = JSUtil.FormatUIString(400035);
            view.ButtonKuaFu_Name_txt.text = JSUtil.FormatUIString(400036);
            SetStartCrossServerBiaoCheFlag(false);
        }
        else
        {
            view.Label_time_txt.text = JSUtil.FormatUIString(4904, JSUtil.GetTime02((int)ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit.timing));

            if (ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit.crossServer == 0)
            {
                view.Obj_slider_uis.value = 1 - 1.0f * ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit.timing / ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit.cfg.time / 60;
                view.Obj_sliderKuaFu_uis.value = 0f;
                view.ButtonBenFu_Name_txt.text = JSUtil.FormatUIString(400037);
            }
            else
            {
                // Cross-server carts run for cfg.time plus cfg.time_add, so the same timing yields
                // less progress than on the local slider.
                view.Obj_sliderKuaFu_uis.value = 1 - 1.0f * ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit.timing / (ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit.cfg.time + ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit.cfg.time_add) / 60;
                view.Obj_slider_uis.value = 0f;
                view.ButtonKuaFu_Name_txt.text = JSUtil.FormatUIString(400037);
            }

            if (ownItem3d != null)
            {
                ownItem3d.UpdateItem();
            }

            if (ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit.crossServer == 1)
            {
                SetStartCrossServerBiaoCheFlag(true);
            }
        }
        // Thumbs are hidden near both ends of the bar, below 0.04 and above 0.97, for example at
        // value 1 when there is no cart.
        view.Obj_thumb_go.SetActive(view.Obj_slider_uis.value >= 0.04f && view.Obj_slider_uis.value <= 0.97f);
        view.Obj_thumbKuaFu_go.SetActive(view.Obj_sliderKuaFu_uis.value >= 0.04f && view.Obj_sliderKuaFu_uis.value <= 0.97f);
    }

    /// <summary>
    /// Rows without data return early in UpdateItem; each 3D item moves itself from its own data.
    /// </summary>
    private void RefreshOtherBiaoches()
    {
        for (int i = 0; i < bcItem2dList.Count; i++)
        {
            bcItem2dList[i].UpdateItem();
        }
        for (int i = 0; i < bcItem3dList.Count; i++)
        {
            bcItem3dList[i].UpdateItem();
        }
    }

    /// <summary>
    /// Refreshes at most once per UPDATE_DOUBLE_TIP_CD seconds of server time; a range order other
    /// than 0, 1 or 2 leaves the previous text in place.
    /// </summary>
    private void RefreshDoubleTip()
    {
        if (ZMG.TimeMgr.serverTime - curUpdateDoubleTipTime >= UPDATE_DOUBLE_TIP_CD)
        {
            curUpdateDoubleTipTime = ZMG.TimeMgr.serverTime;
            if (ALDAREX.GameDataMgr.biaocheData.IsDouble())
            {
                view.Label_doubleTip_txt.text = JSUtil.FormatUIString(4909);
                view.Sprite_up_sp.gameObject.SetActive(true);
            }
            else
            {
                int order = ALDAREX.GameDataMgr.biaocheData.GetCurDoubleTimeRange();
                if (order == 0)
                {
                    view.Label_doubleTip_txt.text = "";
                }
                else if (order == 1)
                {
                    view.Label_doubleTip_txt.text = JSUtil.FormatUIString(4908);
                }
                else if (order == 2)
                {
                    view.Label_doubleTip_txt.text = JSUtil.FormatUIString(4910);
                }

                view.Sprite_up_sp.gameObject.SetActive(false);
            }
        }
    }
    #endregion

    #region 定时请求镖车列表

    /// <summary>
    /// Sends a list request each time UPDATE_LOOP_CD seconds of server time have passed. OnOpen
    /// starts this timer, so the first automatic request comes one full interval after opening. The
    /// response reaches ResOhterBiaocheList through the PRO_BIAOCHE_LIST event.
    /// </summary>
    private void ReqLoopBiaocheList()
    {
        List<BiaocheUnit> list = ALDAREX.GameDataMgr.biaocheData.GetBiaocheList();

        bool cd = ZMG.TimeMgr.serverTime - curReqBiaocheListTime >= ALDAREX.GameDataMgr.biaocheData.UPDATE_LOOP_CD;

        if (cd)
        {
            curReqBiaocheListTime = ZMG.TimeMgr.serverTime;
            MsgBiaoche.Instance.ReqBiaocheList();
        }

    }
    #endregion

    #region 请求服务器数据
    /// <summary>
    /// 获得本人镖车信息
    /// </summary>
    /// <param name="ev"></param>
    private void ResOwnBiaocheInfo(ZEvent ev)
    {
        // The event argument is not read, so OnOpen can call this with null to build from cached
        // data.
        if (ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit == null || ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit.timing <= 0)
        {
            if (ownItem3d != null)
            {
                ownItem3d.OnDestroy();
                ownItem3d = null;
            }
        }
        else
        {
            if (ownItem3d == null)
            {
                GameObject ownItem3dGo = NGUITools.AddChild(view.Texture_go, view.Obj_cartItem3d_go);
                ownItem3d = new BiaocheItem3D();
                ownItem3d.OnAwake(ownItem3dGo);
            }

            // Init runs on every event, so the own cart picks up new data without a new
            // GameObject.
            ownItem3d.Init(ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit, view.Grid_start_go, view.Grid_end_go);
        }
    }
    /// <summary>
    /// 获得他人镖车信息
    /// </summary>
    private void ResOhterBiaocheList(ZEvent ev)
    {
        // A non-empty string argument ends the handler before any rebuild; a pending rob request
        // is answered with text 400276 and dropped. Calls with null, from OnOpen and
        // OnClickHideBtn, go straight to the rebuild.
        if (ev != null && ev.arg != null && !string.IsNullOrEmpty((string)ev.arg))
        {
            if (isOpenRobPanel)
            {
                ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(400276));
                isOpenRobPanel = false;
            }
            return;
        }
        // The track shows the enemy list, while the rows show the full list filtered by
        // isHideShili.
        List<BiaocheUnit> list = ALDAREX.GameDataMgr.biaocheData.GetBiaocheEnemyList();

        bc2dList = ALDAREX.GameDataMgr.biaocheData.GetBiaocheList(isHideShili);

        // Trims from the end: with 5 items and 3 enemies, items 4 and 3 are destroyed in that
        // order.
        for (int i = bcItem3dList.Count - 1; i >= list.Count; --i)
        {
            bcItem3dList[i].OnDestroy();
            bcItem3dList.RemoveAt(i);
        }

        // Reuses existing items and creates new ones only past the current count, then
        // reinitialises every item so index i shows list[i].
        for (int i = 0; i < list.Count; i++)
        {
            if (i >= bcItem3dList.Count)
            {
                GameObject cartItemGo = NGUITools.AddChild(view.Texture_go, view.Obj_cartItem3d_go);
                BiaocheItem3D cartItem = new BiaocheItem3D();
                cartItem.OnAwake(cartItemGo);
                bcItem3dList.Add(cartItem);
            }

            bcItem3dList[i].Init(list[i], view.Grid_start_go, view.Grid_end_go);
        }

        // Fewer than five entries disable dragging of the list.
        if (bc2dList.Count < 5)
        {
            biaoCheScroll.enabled = false;
        }
        else
        {
            biaoCheScroll.enabled = true;
        }
        // Example: 10 carts give minIndex -9, so wrap indexes 0 to -9 cover all 10 entries.
        view.MUI_biaocheList_warp.minIndex = -(Mathf.CeilToInt(bc2dList.Count) - 1);
        view.MUI_biaocheList_warp.ResetAllItem(true);

        // Own cart opens the info face. A cart in the list gets a one-shot PRO_BIAOCHE_INFOR
        // listener and an info request. Anything else shows text 400276. Either way the request is
        // cleared.
        if (isOpenRobPanel)
        {
            if (ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit != null && ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit.cartID == robCartID)
            {
                ALDAREX.FaceCenter.OpenBiaocheMyInfoFace();
            }
            else if (ALDAREX.GameDataMgr.biaocheData.GetBiaocheUnit(robCartID, false) != null)
            {
                ZEventCenter.AddEventListener("PRO_BIAOCHE_INFOR", ResBiaocheInfo);
                MsgBiaoche.Instance.ReqBiaocheInfo(robCartID, robIsCross);
            }
            else
            {
                ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(400276));
            }
            isOpenRobPanel = false;
        }
    }
    #endregion

    #region 按钮点击处理
    /// <summary>
    /// Both start buttons share this handler and are told apart by GameObject name, so their names
    /// must differ. With a cart still running, either button opens the info face instead.
    /// </summary>
    private void OnClickStarBtn(GameObject go)
    {
        if (ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit == null || ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit.timing <= 0)
        {
            if (!ALDAREX.GameDataMgr.biaocheData.IsOpenCrossServer)
            {
                // While cross-server is closed, every start is forced to local, and the cross
                // button is refused with text 400038.
                ALDAREX.GameDataMgr.biaocheData.IsCrossServer = 0;
                if (go.name == view.Button_kuaFuStart_go.name)
                {
                    ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, JSUtil.FormatUIString(400038));
                    return;
                }
            }

            //判断押镖次数
            if (!ALDAREX.GameDataMgr.biaocheData.IsFullEscortTimes(1u))
            {
                return;
            }

            if (ALDAREX.GameDataMgr.biaocheData.IsOpenCrossServer)
            {
                // When cross-server is open, the start button chooses local (0) and the other
                // button cross (1).
                ALDAREX.GameDataMgr.biaocheData.IsCrossServer = (uint)(go.name == view.Button_start_go.name ? 0 : 1);
            }

            ALDAREX.FaceCenter.OpenBiaocheTransportFace();
        }
        else
        {
            ALDAREX.FaceCenter.OpenBiaocheMyInfoFace();
        }
    }
    /// <summary>
    /// Starts the UPDATE_TIME_CD countdown that RefreshUpdateBtnCdTime ticks down. The wrap and
    /// scroll are reset with the current bc2dList, because the requested list arrives later through
    /// the event.
    /// </summary>
    private void OnClickUpdateBtn(GameObject go)
    {

        MsgBiaoche.Instance.ReqBiaocheList();

        ALDAREX.GameDataMgr.biaocheData.UpdateFunctionTime = ALDAREX.GameDataMgr.biaocheData.UPDATE_TIME_CD;

        SetUpdateBtnState(false);

        view.MUI_biaocheList_warp.minIndex = -(Mathf.CeilToInt(bc2dList.Count) - 1);
        view.MUI_biaocheList_warp.ResetAllItemAndResetPositions();
        biaoCheScroll.ResetPosition();
    }
    /// <summary>
    /// The list background and the out button are toggled as a pair, so only one shows at a time.
    /// </summary>
    private void OnClickIntoBtn(GameObject go)
    {
        view.Sprite_biaocheListBg_go.SetActive(false);
        view.Button_out_go.SetActive(true);
    }
    private void OnClickOutBtn(GameObject go)
    {
        view.Sprite_biaocheListBg_go.SetActive(true);
        view.Button_out_go.SetActive(false);
    }
    /// <summary>
    /// 帮助
    /// </summary>
    /// <param name="go"></param>
    private void OnClickHelpBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(4957), JSUtil.FormatUIString(4958));
    }

    /// <summary>
    /// Only shows an informational dialog with text 400054 and one button labelled by text 23; no
    /// callback is passed.
    /// </summary>
    private void OnClickStartCrossServerBiaoCheFlag(GameObject go)
    {
        ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(400054), DialogType.Middle_Sure, null, new string[1] { JSUtil.FormatUIString(23) });
    }

    private void OnClickHideBtn(GameObject go)
    {
        // UpdateHideBtn resets the wrap with the current bc2dList; ResOhterBiaocheList then
        // reloads the list with the new filter and sets minIndex again.
        isHideShili = !isHideShili;
        UpdateHideBtn();
        ResOhterBiaocheList(null);
    }

    private void UpdateHideBtn()
    {
        view.HideSelfShiliCheck_go.SetActive(isHideShili);
        view.MUI_biaocheList_warp.minIndex = -(Mathf.CeilToInt(bc2dList.Count) - 1);
        view.MUI_biaocheList_warp.ResetAllItemAndResetPositions();
        biaoCheScroll.ResetPosition();
    }
    #endregion

    /// <summary>
    /// The disabled state sets the red channel to 0 while keeping green and blue at 1, and shows
    /// the countdown label, which turns on RefreshUpdateBtnCdTime.
    /// </summary>
    private void SetUpdateBtnState(bool isState)
    {
        view.Button_update_go.GetComponent<BoxCollider>().enabled = isState;
        view.Button_update_go.GetComponent<UISprite>().color = new Color(isState ? 1 : 0, 1, 1);

        view.Label_updateTime_txt.gameObject.SetActive(!isState);
    }

    /// <summary>
    /// 跨服呀镖开始
    /// </summary>
    /// <param name="ev"></param>
    private void IsOpenCrossServerYaBiao(ZEvent ev)
    {
        // The cast throws if the event argument is not a bool.
        bool isopen = (bool)ev.arg;

        if (!ALDAREX.GameDataMgr.biaocheData.IsHaveServerList)
        {
            // Without a server list, cross-server is treated as closed whatever the event says.
            isopen = false;
        }
        // Stored in biaocheData, where the start buttons, sliders and share button read it.
        ALDAREX.GameDataMgr.biaocheData.IsOpenCrossServer = isopen;

        IsCountdown = !isopen;

        if (isopen)
        {
            view.KuaFuYaoBiaoTip_txt.text = JSUtil.FormatUIString(400039);
            view.KuaFuYaoBiaoTip_txt.alignment = NGUIText.Alignment.Center;
        }

        // Re-evaluates the share button, which stays disabled while cross-server is closed.
        setPanel();
    }

    /// <summary>
    /// 倒计时
    /// </summary>    
    private void Countdown()
    {
        if (!ALDAREX.GameDataMgr.biaocheData.IsHaveServerList)
        {
            view.KuaFuYaoBiaoTip_txt.alignment = NGUIText.Alignment.Center;
            view.KuaFuYaoBiaoTip_txt.text = JSUtil.FormatUIString(400052);
            return;
        }

        if (IsCountdown && ZMG.TimeMgr.serverTime - currentCountDownTime >= 1)
        {
            currentCountDownTime = ZMG.TimeMgr.serverTime;
            if (ALDAREX.GameDataMgr.biaocheData.startTime_KuaFu == 0)
            {
                view.KuaFuYaoBiaoTip_txt.alignment = NGUIText.Alignment.Center;
                view.KuaFuYaoBiaoTip_txt.text = JSUtil.FormatUIString(400039);
            }
            else
            {
                view.KuaFuYaoBiaoTip_txt.alignment = NGUIText.Alignment.Left;
                view.KuaFuYaoBiaoTip_txt.text = JSUtil.FormatUIString(400040, JSUtil.FormatStrTime(ALDAREX.GameDataMgr.biaocheData.startTime_KuaFu - (int)ZMG.TimeMgr.serverTime));
            }
        }
    }

    /// <summary>
    /// 开始
    /// </summary>
    /// <param name="flag"></param>
    private void SetStartCrossServerBiaoCheFlag(bool flag)
    {
        var c = flag ? Color.white : Color.black;
        if (view.StartCrossServerBiaoCheFlag_sp.color != c)
        {
            view.StartCrossServerBiaoCheFlag_sp.color = c;
            view.UI_shenjiang_feisheng_boom_ps.gameObject.SetActive(flag);
        }
    }

    // ------------------------ 自动IZUpdate回调 ------------------------
    public void ZUpdate()
    {
        // 更新刷新按钮既镖车信息
        RefreshUpdateBtnCdTime();

        // 更新自己的镖车信息
        RefreshOwnBiaocheState();

        // 更新他人的镖车信息
        RefreshOtherBiaoches();

        //定时请求镖车列表
        ReqLoopBiaocheList();

        //更新双倍参加提示
        RefreshDoubleTip();
        //倒计时
        Countdown();

        #region 报警
        // While the share button is cooling down and cross-server is open, shareCD drops by frame
        // time and the label shows whole seconds. At 0 it resets to shareCDValue and the button is
        // re-enabled. Every other frame falls through to setPanel, which recomputes the state from
        // the recorded share time.
        if (isShareCDTime && ALDAREX.GameDataMgr.biaocheData.IsOpenCrossServer)
        {
            shareCD -= Time.deltaTime;
            view.Button_Share_txt.text = EString.EFormat("{0}s", (int)shareCD);
            if (shareCD <= 0)
            {
                shareCD = shareCDValue;
                isShareCDTime = !ALDAREX.GameDataMgr.biaocheData.IsOpenCrossServer;
                SetButtonState(view.Button_share_go.gameObject, !isShareCDTime);
                return;
            }
        }
        else
        {
            setPanel();
        }
        #endregion
    }
    
    /// <summary>
    /// IsChatLimit on the configured channel can stop the share. A successful share records the
    /// current server time under the OpenYaBiao key, and setPanel then puts the button into
    /// cooldown.
    /// </summary>
    private void OnClickShare(GameObject go)
    {
        JSCChatShareCfg chatCfg = CfgMgr.Instance.GetChatShareCfg(5);
        ChatType curType = (ChatType)chatCfg.channel;

        if (ALDAREX.GameDataMgr.liaoTianData.IsChatLimit(curType, true))
        {
            return;
        }

        ALDAREX.GameDataMgr.liaoTianData.SendShare($"{5}$@&{402}");

        ALDAREX.GameDataMgr.liaoTianData.AddCDToShareDic(ChatJumpType.OpenYaBiao.ToString(), ZMG.TimeMgr.serverTime);
        setPanel();
    }

    /// <summary>
    /// Example: with a 60-second cooldown and a share recorded 20 seconds ago, the button is
    /// disabled; it is also disabled whenever cross-server is closed.
    /// </summary>
    private void setPanel()
    {
        isShareCDTime = ZMG.TimeMgr.serverTime - ALDAREX.GameDataMgr.liaoTianData.GetCDTimeByShareCDDic(ChatJumpType.OpenYaBiao.ToString()) < shareCDValue;
        isShareCDTime = isShareCDTime || !ALDAREX.GameDataMgr.biaocheData.IsOpenCrossServer;
        SetButtonState(view.Button_share_go.gameObject, !isShareCDTime);
    }

    //报警按钮状态处理
    private void SetButtonState(GameObject go, bool isState)
    {
        view.Button_Share_txt.text = JSUtil.FormatUIString(400268);
        go.GetComponent<UIButton>().isEnabled = isState;
    }

    /// <summary>
    /// Runs before OnOpen and does one-time layout, row creation and click wiring.
    /// </summary>
    public override void OnInit()
    {
        Vector3 texturePos = view.Texture_go.transform.localPosition;

        Vector3[] corners = NGUITools.GetSides(ZMG.GlobalGOMgr.uiCamera, 0f, go.transform);
        // Width is taken from the left and right screen sides. Example: a width of 1280 and a
        // texture 400 wide give x = -640 - 2 + 200 = -442, so the texture sits against the left
        // edge.
        int w = Mathf.FloorToInt(Mathf.Abs(corners[0].x) + Mathf.Abs(corners[2].x) + 0.5f);
        texturePos.x = (-w * 0.5f) + (-2.0f) + view.Texture_go.GetComponent<UIWidget>().width / 2;
        view.Texture_go.transform.localPosition = texturePos;

        view.KuaFuYaoBiaoTip_txt.text = JSUtil.FormatUIString(400052);

        biaoCheScroll = view.Panel_biaocheList_pn.transform.GetComponent<UIScrollView>();

        JSUtil.AddUIAnchorByPixel(view.Button_help_go, UIAnchor.Side.Right, new Vector2(-32f, 350f), go, 0);
        JSUtil.AddUIAnchorByPixel(view.Button_out_go, UIAnchor.Side.Right, new Vector2(-64f, 43f), go, 0);
        JSUtil.AddUIAnchorByPixel(view.Sprite_biaocheListBg_go, UIAnchor.Side.Right, new Vector2(-253f, 41f), go, 0);
        JSUtil.AddUIAnchorByPixel(view.Label_time_txt.gameObject, UIAnchor.Side.Center, new Vector2(0, -407), go, -1);
        JSUtil.AddUIAnchorByPixel(view.Label_doubleTip_txt.gameObject, UIAnchor.Side.Center, new Vector2(-615, -485), go, -1);

        view.Sprite_biaocheListBg_go.SetActive(false);
        view.Button_out_go.SetActive(true);
        view.UI_shenjiang_feisheng_boom_ps.gameObject.SetActive(false);
        view.UI_shenjiang_feisheng_boom_ps.gameObject.transform.position = view.StartCrossServerBiaoCheFlag_sp.gameObject.transform.position;
        view.StartCrossServerBiaoCheFlag_sp.color = Color.black;
        SetUpdateBtnState(true);

        // The rows are created once here and survive OnClose; only OnDestroy releases them.
        CreateBiaoCheItem();

        UIEventListener.Get(view.Button_into_go).onClick = OnClickIntoBtn;
        UIEventListener.Get(view.Button_out_go).onClick = OnClickOutBtn;
        UIEventListener.Get(view.Button_update_go).onClick = OnClickUpdateBtn;
        UIEventListener.Get(view.Button_start_go).onClick = OnClickStarBtn;
        UIEventListener.Get(view.Button_kuaFuStart_go).onClick = OnClickStarBtn;
        UIEventListener.Get(view.Button_help_go).onClick = OnClickHelpBtn;
        UIEventListener.Get(view.StartCrossServerBiaoCheFlag_sp.gameObject).onClick = OnClickStartCrossServerBiaoCheFlag;
        UIEventListener.Get(view.HideSelfShili_go.gameObject).onClick = OnClickHideBtn;
        UIEventListener.Get(view.Button_share_go.gameObject).onClick = OnClickShare;
    }

    /// <summary>
    /// Listeners are added before any request is sent, so the response is not missed.
    /// </summary>
    public override void OnOpen()
    {
        view.Panel_biaocheList_pn.depth = view.panel.depth + 1;

        AllUpdate.AddUpdate(this);

        ZEventCenter.AddEventListener("PRO_BIAOCHE_LIST", ResOhterBiaocheList);
        ZEventCenter.AddEventListener("EV_BIAOCHE_REMOVE", ResOhterBiaocheList);
        ZEventCenter.AddEventListener("PRO_BIAOCHE_PERSON_CART", ResOwnBiaocheInfo);
        ZEventCenter.AddEventListener("EV_BIAOCHE_OPENCROSSSERVER", IsOpenCrossServerYaBiao);


        // With no cached carts, a request is sent and the rebuild waits for the response;
        // otherwise the cached list is shown at once.
        if (ALDAREX.GameDataMgr.biaocheData.GetBiaocheList().Count <= 0)
        {
            MsgBiaoche.Instance.ReqBiaocheList();
        }
        else
        {
            ResOhterBiaocheList(null);
        }

        curTime = ZMG.TimeMgr.serverTime;
        curReqBiaocheListTime = ZMG.TimeMgr.serverTime;
        // Set one CD into the past so the first ZUpdate refreshes the double tip immediately.
        curUpdateDoubleTipTime = ZMG.TimeMgr.serverTime - UPDATE_DOUBLE_TIP_CD;

        ResOwnBiaocheInfo(null);

        // The reward face opens only when both flags are set and items exist; both flags are
        // cleared either way, so it shows at most once.
        if (ALDAREX.GameDataMgr.biaocheData.IsShowRewardPanel && ALDAREX.GameDataMgr.biaocheData.IsBackReward && ALDAREX.LevelMgr.resFinishData.itemList.Count > 0)
        {
            //弹出镖车领奖界面
            ALDAREX.FaceCenter.OpenBiaocheRewardsFace(ALDAREX.LevelMgr.resFinishData.itemList);
        }
        ALDAREX.GameDataMgr.biaocheData.IsShowRewardPanel = false;
        ALDAREX.GameDataMgr.biaocheData.IsBackReward = false;

        UpdateHideBtn();

        delayID = BehaviourUtil.DelayCall(0.1f, () =>
        {
            ALDAREX.FaceCenter.OpenChatSmallFace(ChatSmallPanelType.YaBiao, false);
        });

        setPanel();

        double ptime = ZMG.TimeMgr.serverTime - ALDAREX.GameDataMgr.liaoTianData.GetCDTimeByShareCDDic(ChatJumpType.OpenYaBiao.ToString());

        // Remaining cooldown, capped at the full value. Example: a 60-second cooldown with 20
        // seconds elapsed gives 40; with 90 seconds elapsed it gives 60.
        shareCD = Mathf.Min(ptime >= shareCDValue ? shareCDValue : (float)(shareCDValue - ptime), shareCDValue);

        if (isOpenRobPanel)
        {
            if (ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit != null && ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit.cartID == robCartID)
            {
                isOpenRobPanel = false;
                ALDAREX.FaceCenter.OpenBiaocheMyInfoFace();
            }
            else if (ALDAREX.GameDataMgr.biaocheData.GetBiaocheUnit(robCartID, false) != null)
            {
                ZEventCenter.AddEventListener("PRO_BIAOCHE_INFOR", ResBiaocheInfo);
                isOpenRobPanel = false;
                MsgBiaoche.Instance.ReqBiaocheInfo(robCartID, robIsCross);
            }
            else
            {
                // The target cart is not cached yet; isOpenRobPanel stays set so
                // ResOhterBiaocheList retries when the list arrives.
                MsgBiaoche.Instance.ReqBiaocheList();
            }
        }
    }

    /// <summary>
    /// One-shot handler: it removes itself first, then opens the rob face for robCartID.
    /// </summary>
    private void ResBiaocheInfo(ZEvent ev)
    {
        ZEventCenter.RemoveEventListener("PRO_BIAOCHE_INFOR", ResBiaocheInfo);
        ALDAREX.FaceCenter.OpenBiaocheRobFace(robCartID);
    }

    /// <summary>
    /// Listeners are removed here, so events arriving after close do not touch destroyed items.
    /// </summary>
    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);

        ZEventCenter.RemoveEventListener("PRO_BIAOCHE_LIST", ResOhterBiaocheList);
        ZEventCenter.RemoveEventListener("EV_BIAOCHE_REMOVE", ResOhterBiaocheList);
        ZEventCenter.RemoveEventListener("PRO_BIAOCHE_PERSON_CART", ResOwnBiaocheInfo);
        ZEventCenter.RemoveEventListener("EV_BIAOCHE_OPENCROSSSERVER", IsOpenCrossServerYaBiao);


        if (ownItem3d != null)
        {
            ownItem3d.OnDestroy();
            ownItem3d = null;
        }

        // 3D items are rebuilt by the next list response after reopening.
        UI.ItemBase.ClearItemBase<BiaocheItem3D>(bcItem3dList);

        view.MUI_biaocheList_warp.minIndex = -(Mathf.CeilToInt(bc2dList.Count) - 1);
        view.MUI_biaocheList_warp.ResetAllItemAndResetPositions();
        biaoCheScroll.ResetPosition();

        BehaviourUtil.StopCoroutine(delayID);

        ALDAREX.FaceCenter.CloseChatSmallFace();
    }

    /// <summary>
    /// Releases the row pool and resets IsCountdown, so a later OnInit starts from the same state
    /// as the first.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        UI.ItemBase.ClearItemBase<BiaocheItem2D>(bcItem2dDic);
        bcItem2dList.Clear();
        if (bcItem3dList != null)
        {
            for (int i = 0; i < bcItem3dList.Count; i++)
            {
                bcItem3dList[i].OnDestroy();
            }
            bcItem3dList.Clear();
        }
        if(bc2dList != null)
        {
            bc2dList.Clear();
        }
        if (ownItem3d != null)//自己的镖车里面有信息要销毁
        {
            ownItem3d.OnDestroy();
        }

        ownItem3d = null;
        IsCountdown = true;
        biaoCheScroll = null;
    }
    
    #region 2d镖车信息Item
    /// <summary>
    /// One list row bound to one BiaocheUnit; child widgets are found by path under the row prefab.
    /// </summary>
    private class BiaocheItem2D : UI.ItemBase
    {
        private UILabel labelName = null;
        private UILabel labelPower = null;
        private UILabel labelTime = null;
        private UISpriteAnimation spriteCart = null;
        private GameObject kuaFuLogo = null;
        private BiaocheUnit data;
        public BiaocheUnit Data { get { return data; } }

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);

            mTransform.gameObject.SetActive(true);
            labelName = mTransform.Find("Label_name").GetComponent<UILabel>();
            labelPower = mTransform.Find("Label_power").GetComponent<UILabel>();
            labelTime = mTransform.Find("Label_time").GetComponent<UILabel>();
            spriteCart = mTransform.Find("Obj_cart/Sprite_cart").GetComponent<UISpriteAnimation>();
            kuaFuLogo = mTransform.Find("KuaFu_Logo").gameObject;

            UIEventListener.Get(mTransform.gameObject).onClick = OnClickBtn;
        }

        public void Init(BiaocheUnit data)
        {
            this.data = data;

            spriteCart.namePrefix = data.cfg.spriteNamePrefix;
            labelName.text = data.playerName;

            // The cross-server logo shows only when crossServer is 1.
            kuaFuLogo.SetActive(data.crossServer == 1);

            labelPower.text = JSUtil.FormatUIString(4903, data.playerPower);
        }

        public void UpdateItem()
        {
            if (data == null)
            {
                return;
            }
            // Minutes to one decimal, rounded down. Example: timing 135 gives 1350/60 = 22, then
            // 22/10 = 2.2.
            labelTime.text = JSUtil.FormatUIString(4904, (int)(data.timing * 10 / 60) / 10.0f);
        }

        public override void OnDestroy()
        {
            // Removes any pending info listener so a destroyed row cannot open the rob face.
            ZEventCenter.RemoveEventListener("PRO_BIAOCHE_INFOR", ResBiaocheInfo);
            UnityEngine.GameObject.Destroy(mTransform.gameObject);
            base.OnDestroy();
            labelName = null;
            labelPower = null;
            labelTime = null;
            spriteCart = null;
            kuaFuLogo = null;
        }

        /// <summary>
        /// Registers a one-shot listener before sending the request; ResBiaocheInfo removes it when
        /// the response arrives.
        /// </summary>
        private void OnClickBtn(GameObject go)
        {
            ZEventCenter.AddEventListener("PRO_BIAOCHE_INFOR", ResBiaocheInfo);
            MsgBiaoche.Instance.ReqBiaocheInfo(data.cartID, data.crossServer);
        }

        private void ResBiaocheInfo(ZEvent ev)
        {
            ZEventCenter.RemoveEventListener("PRO_BIAOCHE_INFOR", ResBiaocheInfo);
            ALDAREX.FaceCenter.OpenBiaocheRobFace(data.cartID);
        }
    }
    #endregion

    #region 3d镖车信息
    /// <summary>
    /// A cart sprite placed on the track; its x moves from a start grid child to an end grid child
    /// as time runs out.
    /// </summary>
    private class BiaocheItem3D : UI.ItemBase
    {
        private UISpriteAnimation spriteBiaoche = null;
        private UILabel labelName = null;
        private GameObject kuaFuLogo = null;

        private BiaocheUnit data;

        private GameObject sTarge;
        private GameObject eTarge;

        private GameObject effect;

        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);

            mTransform.gameObject.SetActive(true);
            spriteBiaoche = mTransform.Find("Sprite_cart").GetComponent<UISpriteAnimation>();
            labelName = mTransform.Find("Label_name").GetComponent<UILabel>();
            kuaFuLogo = mTransform.Find("Label_name/KuaFu_Logo").gameObject;

            UIEventListener.Get(mTransform.gameObject).onClick = OnClickBtn;
        }

        public void Init(BiaocheUnit dt, GameObject sPos, GameObject ePos)
        {
            // A new effect is loaded only when there is none yet or the cart changed, so
            // re-initialising the same cart keeps its effect.
            if (null == effect || (data != null && data.cartID != dt.cartID))
            {
                AssetMgr.LoadAssetAsync(EString.EFormat("Effect/biaoche/{0}.prefab", dt.cfg.quality_effect), (asset) =>
                {
                    // spriteBiaoche is nulled in OnDestroy, so a load finishing after destruction
                    // creates nothing.
                    if (null == spriteBiaoche)
                    {
                        return;
                    }

                    if (null != effect)
                    {
                        GameObject.Destroy(effect);
                    }

                    effect = GameObject_Instantiate.Instantiate((GameObject)asset.GetAsset());
                    GameObject_Hierarchy.ChangeParent(effect, spriteBiaoche.gameObject, true);

                    effect.transform.localPosition = new Vector3(dt.cfg.x_dim, dt.cfg.y_dim);
                    effect.GetComponent<UIEffect>().Init();
                });
            }

            data = dt;
            sTarge = sPos;
            eTarge = ePos;

            

            // Removes bracketed tags such as [ff0000] from the union name and puts the player name
            // on a second line.
            labelName.text = Util.Replace(data.unionName, @"\[\w*\d*\]", "") + "\n" + data.playerName;
            kuaFuLogo.SetActive(data.crossServer == 1);

            spriteBiaoche.namePrefix = data.cfg.spriteNamePrefix;
        }

        /// <summary>
        /// The lane is the child at index moveStart in both grids, and y stays at the start lane.
        /// Example: start x -500, end x 500, allTime 30 and timing 900 give progress 0.5, so x = 0.
        /// </summary>
        public void UpdateItem()
        {
            if (data == null || null == sTarge || null == eTarge)
            {
                return;
            }

            // GetChild throws if moveStart is not below the grid's child count.
            GameObject sc = sTarge.transform.GetChild((int)data.moveStart).gameObject;
            GameObject ec = eTarge.transform.GetChild((int)data.moveStart).gameObject;

            Vector3 sp = sTarge.transform.localPosition + sc.transform.localPosition;
            Vector3 ep = eTarge.transform.localPosition + ec.transform.localPosition;

            // The same cross-server duration rule as the own-cart slider.
            int allTime = data.crossServer == 1 ? data.cfg.time + data.cfg.time_add : data.cfg.time;

            float xd = (ep.x - sp.x) * (1 - 1.0f * data.timing / allTime / 60);

            mTransform.localPosition = new Vector3(sp.x + xd, sp.y, 0);
        }

        /// <summary>
        /// Nulling spriteBiaoche makes a still-pending effect load bail out; an effect already
        /// loaded is destroyed here.
        /// </summary>
        public override void OnDestroy()
        {
            ZEventCenter.RemoveEventListener("PRO_BIAOCHE_INFOR", ResBiaocheInfo);
            UnityEngine.GameObject.Destroy(mTransform.gameObject);
            base.OnDestroy();
            spriteBiaoche = null;
            labelName = null;
            kuaFuLogo = null;
            sTarge = null;
            eTarge = null;
            if (null != effect)
            {
                UnityEngine.GameObject.Destroy(effect);
                effect = null;
            }
        }

        /// <summary>
        /// Clicking one's own cart opens the info face directly; any other cart requests its info
        /// first and opens the rob face on the response.
        /// </summary>
        private void OnClickBtn(GameObject go)
        {
            if (ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit != null && ALDAREX.GameDataMgr.biaocheData.OwnBiaocheUnit.cartID == data.cartID)
            {
                ALDAREX.FaceCenter.OpenBiaocheMyInfoFace();
            }
            else
            {
                ZEventCenter.AddEventListener("PRO_BIAOCHE_INFOR", ResBiaocheInfo);
                MsgBiaoche.Instance.ReqBiaocheInfo(data.cartID, data.crossServer);
            }
        }

        private void ResBiaocheInfo(ZEvent ev)
        {
            ZEventCenter.RemoveEventListener("PRO_BIAOCHE_INFOR", ResBiaocheInfo);
            ALDAREX.FaceCenter.OpenBiaocheRobFace(data.cartID);
        }
    }
    #endregion
}
