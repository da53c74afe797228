/*
 * Lets the player page through teams they can ask to join, five per page, using three recycled
 * panels that leapfrog one another as the scroll view moves. OnInit must set up the scroll view
 * before the panels, because panel setup lays them out through it. Team-list and request-sent
 * events redraw the current page through UpdateRoomView. That method derives the page count from
 * the shared team data, tells the data which page to show and refreshes the panel that draws it.
 * Every frame while the view is open, the data is asked to check team info.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CEvent;

public class GveReqJionTeamFaceMdt : UI.MediatorBase<GveReqJionTeamFaceView>, IZUpdate
{
    /// <summary>
    /// Three panel transforms keyed 0 to 2; page index mod 3 gives the key of the panel that draws
    /// a page.
    /// </summary>
    private Dictionary<int, Transform> MoveGoDic = new Dictionary<int, Transform>();
    private List<MUIWrapContent> WrapList = new List<MUIWrapContent>();
    /// <summary>
    /// Maps each spawned row object to its row, so the wrap callback can find the row for a cell.
    /// </summary>
    private Dictionary<GameObject, WillReqItem> WillReqItemDic = new Dictionary<GameObject, WillReqItem>();
    GveData _data;
    int UpdateMapID;

    private const float moveSumTime = 1.5f;
    public const int maxTeamInfoNum = 5; // 这是和美术配置相关的 和cs GveJionTeamAskNum 的大小关联，
    private MScrollView scroll;

    #region UI代理接口

    public override int needPanelNum
    {
        get { return 2; }
    }

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.GveReqJionTeamFace); }
    }

    public override void OnInit()
    {
        _data = ALDAREX.GameDataMgr.gveData;
        InitMScrollInfo();
        InitMapView();
        UIEventListener.Get(view.Chat_go).onClick = OpenChatFace;
        UIEventListener.Get(view.Button_left_go, 225).onClick = OnClickLeftBtn;
        UIEventListener.Get(view.Button_right_go, 225).onClick = OnClickRightBtn;
    }
    public override void OnOpen()
    {
        // Flags the data as being in this UI and zeroes its area-check state, so checks start
        // afresh on each open.
        _data.isInGveUI = true;
        _data.lastCheckTeamAreaIDTime = 0;
        _data.alreadyReqAreaID = 0;
        view.InfoPanel_pn.depth = view.depth + 1;

        JSUtil.SetAnchor(view.mTransform.Find("BG/UIBg").GetComponent<UIWidget>(), 540, -540, -2, -2, go, 2);

        ZEventCenter.AddEventListener("EV_GVEREFTEAMLIST", MscrollMoveCenter);
        ZEventCenter.AddEventListener("EV_GVEJIONTEAMREQSENDOK", MscrollMoveCenter);
        ZEventCenter.AddEventListener("EV_GVEWEEKINFO", SetTile);
        ZEventCenter.AddEventListener("EV_GVHAVECHATCONTENT", ResetChatPoint);
        // Fills the reward and help counts at once instead of waiting for the first week-info
        // event.
        SetTile(null);
        AllUpdate.AddUpdate(this);
    }
    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_GVEREFTEAMLIST", MscrollMoveCenter);
        ZEventCenter.RemoveEventListener("EV_GVEJIONTEAMREQSENDOK", MscrollMoveCenter);
        ZEventCenter.RemoveEventListener("EV_GVEWEEKINFO", SetTile);
        ZEventCenter.RemoveEventListener("EV_GVHAVECHATCONTENT", ResetChatPoint);
        AllUpdate.RemoveUpdate(this);
    }
    public override void OnDestroy()
    {
        UI.ItemBase.ClearItemBase(WillReqItemDic);
        MoveGoDic.Clear();
        WrapList.Clear();
        scroll.Reste();
        scroll = null;
    }

    #endregion

    #region 私有功能函数

    /// <summary>
    /// 滚屏功能的初始化信息
    /// </summary>
    private void InitMScrollInfo()
    {
        scroll = view.Button_mscroll_go.GetComponent<MScrollView>();
        scroll.MoveSumTime = moveSumTime;
        // These return false on the first and last page respectively, and they recycle a panel
        // only when they return true.
        scroll.Register(MScrollView.MoveWay.Left, MscrollMoveLeft);
        scroll.Register(MScrollView.MoveWay.Right, MscrollMoveRight);
    }

    /// <summary>
    /// 初始化地图
    /// </summary>
    private void InitMapView()
    {
        MoveGoDic.Add(0, view.Move0_go.transform);
        MoveGoDic.Add(1, view.Move1_go.transform);
        MoveGoDic.Add(2, view.Move2_go.transform);

        // Rows get a running index across panels: panel 0 holds 0 to 4, panel 1 holds 5 to 9 and
        // panel 2 holds 10 to 14.
        int index = 0;
        for (int i = 0; i < MoveGoDic.Count; i++)
        {
            for (int j = 0; j < maxTeamInfoNum; j++)
            {
                GameObject joinItemGo = NGUITools.AddChild(MoveGoDic[i].gameObject, view.JoinItem_go);
                WillReqItem tmpItem = new WillReqItem();
                tmpItem.OnAwake(joinItemGo);
                tmpItem.index = index;
                WillReqItemDic.Add(joinItemGo, tmpItem);
                index++;
            }
        }

        foreach (var item in MoveGoDic)
        {
            WrapList.Add(item.Value.GetComponent<MUIWrapContent>());
        }

        for (int i = 0; i < WrapList.Count; i++)
        {
            WrapList[i].LieShu = 1;
            WrapList[i].maxIndex = 0;
            // Real indices 0 to -5 span the rows; ResetItem takes the absolute value and hides any
            // row past the shown teams.
            WrapList[i].minIndex = -maxTeamInfoNum;
            WrapList[i].cullContent = false;
            WrapList[i].onInitializeItem = ResetItem;
            WrapList[i].OnStart();
        }
        scroll.Index = 0;
        SetTargetPostion(scroll.Index);
    }

    public void SetTargetPostion(int targetIndex)
    {
        scroll.SetTargePosition(targetIndex, true);
        //坐标排版
        for (int i = 0; i < MoveGoDic.Count; i++)
        {
            // Example: target 4, and 4 mod 3 is 1, so panel 1 gets offset 0 at 4 units, panel 2
            // gets offset 1 at 5 units, and panel 0 gets offset 2 at 3 units.
            int offset = (i - targetIndex % MoveGoDic.Count + MoveGoDic.Count) % MoveGoDic.Count;
            if (offset == MoveGoDic.Count - 1)
            {
                // The panel before the target's panel (mod 3) sits one unit left of the target and the others to its right, so
                // a page is ready on both sides; at 0 the panels lie at 0, 1 and -1 units.
                MoveGoDic[i].localPosition = new Vector3((targetIndex - 1) * scroll.MoveDistanceUnit, MoveGoDic[i].localPosition.y, MoveGoDic[i].localPosition.z);
            }
            else
            {
                MoveGoDic[i].localPosition = new Vector3((targetIndex + offset) * scroll.MoveDistanceUnit, MoveGoDic[i].localPosition.y, MoveGoDic[i].localPosition.z);
            }
        }
    }

    private void OnClickLeftBtn(GameObject go)
    {
        scroll.MoveLeft();
    }

    private void OnClickRightBtn(GameObject go)
    {
        scroll.MoveRight();
    }

    /// <summary>
    /// 右滚动
    /// </summary>
    private bool MscrollMoveLeft()
    {
        if (scroll.Index <= 0)
        {
            return false;
        }

        // From page n the panels sit at n-1, n and n+1; the one at n+1, key (n+1) mod 3, jumps
        // three units left to n-2 so a page waits past the new left edge. Example at n 2: panel 0
        // moves from 3 to 0 units.
        int i = MoveGoDic.Count - 2;
        MoveGoDic[(scroll.Index + i) % MoveGoDic.Count].localPosition -= new Vector3(MoveGoDic.Count * scroll.MoveDistanceUnit, 0, 0);
        UpdateRoomView(UpdateType.Left);

        return true;
    }

    /// <summary>
    /// 左滚动
    /// </summary>
    private bool MscrollMoveRight()
    {
        if (scroll.Index >= scroll.Size - 1)
        {
            return false;
        }

        // Mirror of the left move: the panel at n-1, key (n+2) mod 3, jumps three units right to
        // n+2. Example at n 2: panel 1 moves from 1 to 4 units.
        MoveGoDic[(scroll.Index + MoveGoDic.Count - 1) % MoveGoDic.Count].localPosition += new Vector3(MoveGoDic.Count * scroll.MoveDistanceUnit, 0, 0);
        UpdateRoomView(UpdateType.Right);


        return true;
    }

    /// <summary>
    /// 刷新  主要是显示位置
    /// </summary>
    public void MscrollMoveCenter(ZEvent ev)
    {
        // Redraws the page at the scroll's current index without moving any panel.
        UpdateRoomView(UpdateType.Center);
    }

    /// <summary>
    /// 更新显示
    /// </summary>
    /// <param name="Type">更新方式</param>
    private void UpdateRoomView(UpdateType Type)
    {
        // Page count is the team count divided by five, rounded up: 12 teams give 2+1-0 = 3 pages,
        // 10 give 2+1-1 = 2, and 0 give 0, which is raised to 1 below.
        scroll.Size = (_data.askTeamList.Count / maxTeamInfoNum + 1) - (_data.askTeamList.Count % maxTeamInfoNum != 0 ? 0 : 1);
        if (scroll.Size <= 0)
        {
            scroll.Size = 1;
        }
        // Left and Right target the page next to the current index; Center keeps the current page.
        UpdateMapID = scroll.Index;

        switch (Type)
        {
            case UpdateType.Left:
                UpdateMapID--;
                break;
            case UpdateType.Right:
                UpdateMapID++;
                break;
        }
        // If the team list shrank past the target page, jump to the last page and lay the panels
        // out again around it.
        if (UpdateMapID >= scroll.Size)
        {
            UpdateMapID = scroll.Index = scroll.Size - 1;
            SetTargetPostion(scroll.Index);
        }


        // The data copies the target page into its shown list before the panel for that page, key
        // page mod 3, is refreshed from that list.
        _data.ChangeShowTeam(UpdateMapID, maxTeamInfoNum);
        // Integer division turns the last team slot of the page into an area number; for page 0
        // that slot is 5.
        _data.curAreaID = (UpdateMapID + 1) * maxTeamInfoNum / _data.MaxResTeamInfoNum;
        WrapList[UpdateMapID % WrapList.Count].ResetAllItem(false);

        SetArrowsColor();
    }

    private void SetArrowsColor()
    {
        // At either end the arrow turns black and its collider is disabled, so it cannot be
        // clicked.
        bool isAtFirst = UpdateMapID <= 0;
        view.Button_left_go.GetComponent<UISprite>().color = isAtFirst ? Color.black : Color.white;
        view.Button_left_go.GetComponent<BoxCollider>().enabled = !isAtFirst;

        bool isAtLast = UpdateMapID >= scroll.Size - 1;
        view.Button_right_go.GetComponent<UISprite>().color = isAtLast ? Color.black : Color.white;
        view.Button_right_go.GetComponent<BoxCollider>().enabled = !isAtLast;
    }

    public void ResetItem(GameObject go, int wrapIndex, int realIndex)
    {
        int currentIndex = Mathf.Abs(realIndex);
        // Example: with 3 shown teams, real indices 0 to -2 fill rows and -3 to -5 are hidden.
        if (currentIndex >= _data.showTeamList.Count)
        {
            go.SetActive(false);
            return;
        }

        if (!go.activeSelf)
        {
            go.SetActive(true);
        }

        WillReqItemDic[go].SetView(_data.showTeamList[currentIndex]);
    }

    public void SetTile(ZEvent ev)
    {
        // With no week info of type 1, the labels keep their previous text.
        GveWeekInfo weekInfo = _data.GetWeekInfoByType(1);
        if (weekInfo != null)
        {
            view.rewardCount_txt.text = JSUtil.FormatUIString(200300, weekInfo.fbLeftRewardCount_Week, weekInfo.MaxRewardCount);
            view.helpCount_txt.text = JSUtil.FormatUIString(200301, weekInfo.fbLeftHelpCount_Week, weekInfo.MaxHelpCount);
        }
    }

    public void OpenChatFace(GameObject go)
    {
        ALDAREX.FaceCenter.OpenLiaoTian(ChatType.World);
    }

    public void ResetChatPoint(ZEvent ev)
    {
        // The dot stays hidden unless the event carries a flag and the data reports new chat for
        // it.
        view.ChatPoint_go.SetActive(false);
        if (ev != null && ev.arg != null)
        {
            view.ChatPoint_go.SetActive(_data.isHaveNewChat((bool)ev.arg));
        }
    }
    public void ZUpdate()
    {
        // Polled every frame while the view is open; _data is assigned in OnInit.
        if (_data != null)
        {
            _data.CheckAskTeamInfo();
        }
    }
    #endregion
}
