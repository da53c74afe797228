/*
 * Shows the hall's rooms as horizontally paged maps, using only three page objects recycled inside
 * an MScrollView. Each page holds maxRoomInMap room items. On a move, the page lying behind the
 * current one is shifted three page widths to the far side, and UpdateRoomView fills the target
 * map's items from the shared hall data. Moves are refused while isMoveingEnd is false, which
 * EV_ONMOVEINGEND sets back, and within limitTime of the last refresh, measured on server time.
 * OnInit must run first: it takes the data, sizes the scroll and builds the pages that OnOpen then
 * fills.
 */
using System;
using System.Collections.Generic;
using CEvent;
using UnityEngine;
using UI;



[Module(UIModule.GoldBodyMainFace)]
public class GoldBodyMainFaceMdt : MediatorBase<GoldBodyMainFaceView>
{
    /// <summary>
    /// The shared hall map data, taken from the game data manager in OnInit.
    /// </summary>
    public HallMapData data;
    private MScrollView scroll;

    /// <summary>
    /// The keys run contiguously over all three pages. Page p owns keys p*maxRoomInMap up to
    /// (p+1)*maxRoomInMap-1.
    /// </summary>
    public Dictionary<int, RoomItem> roomItemDic = new Dictionary<int, RoomItem>();
    /// <summary>
    /// Keys 0 to 2 are the three page transforms, reused in a cycle as maps change.
    /// </summary>
    public Dictionary<int,Transform> MoveGoDic = new Dictionary<int, Transform>();

    //滑动参数
    private double limitTime = 0.6f;
    /// <summary>
    /// This is handed to the scroll as its move time. limitTime above is the minimum serverTime gap
    /// allowed between two page moves.
    /// </summary>
    private float moveSumTime = 1.5f;
    /// <summary>
    /// UpdateRoomView sets this to false when it refreshes and EV_ONMOVEINGEND sets it back to
    /// true. While it is false, both move callbacks refuse.
    /// </summary>
    private bool isMoveingEnd;
    /// <summary>
    /// The serverTime of the last refresh. Resetting it to 0 on open keeps the cooldown from
    /// measuring against a time from before the face was closed.
    /// </summary>
    private double lastTime = 0f;
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.GoldBodyMainFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 3;
        }
    }


    /// <summary>
    /// The data is fetched first because InitMScrollInfo reads maxMapNum and InitMapView reads
    /// maxRoomInMap. The scroll is set up before the pages because page width comes from
    /// MoveDistanceUnit.
    /// </summary>
    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.hallMapData;
        InitMScrollInfo();
        InitMapView();

        UIEventListener.Get(view.Button_left_go, SoundID.SoundID_1, EButtonClickMode.ShortPress).onClick = OnClickLeftBtn;
        UIEventListener.Get(view.Button_right_go, SoundID.SoundID_1, EButtonClickMode.ShortPress).onClick = OnClickRightBtn;
    }

    public override void OnOpen()
    {
        lastTime = 0f;
        isMoveingEnd = true;
        view.Panel_GoldBody_pn.depth = view.depth + 1;
        ZEventCenter.AddEventListener("EV_ONMOVEINGEND", OnMoveingEnd);
        // Center leaves scroll.Index as it is, so the face reopens on the map it last showed.
        UpdateRoomView(UpdateType.Center);
    }

    public override void OnClose()
    {
        // After this, move-end events fired while the face is closed are not seen. OnOpen resets
        // isMoveingEnd itself.
        ZEventCenter.RemoveEventListener("EV_ONMOVEINGEND", OnMoveingEnd);
    }

    public override void OnDestroy()
    {
        ItemBase.ClearIntItemBase<RoomItem>(roomItemDic);
        scroll.Reste();
        scroll = null;
        data = null;
        MoveGoDic.Clear();
    }

    void InitMScrollInfo()
    {
        scroll = view.Button_mscroll_go.GetComponent<MScrollView>();
        Vector3[] PanelBorders = NGUITools.GetSides(ZMG.GlobalGOMgr.uiCamera, 0, go.transform);
        // The page width is the floored absolute x of the panel's left side plus that of its right
        // side. For example, sides at -640.4 and 640.4 give 640 + 640 = 1280.
        scroll.MoveDistanceUnit = Mathf.FloorToInt(Mathf.Abs(PanelBorders[0].x)) + Mathf.FloorToInt(Mathf.Abs(PanelBorders[2].x));
        scroll.MoveSumTime = moveSumTime;
        scroll.Size = data.maxMapNum;
        scroll.Register(MScrollView.MoveWay.Left, MscrollMoveLeft);
        scroll.Register(MScrollView.MoveWay.Right, MscrollMoveRight);
    }

    void InitMapView()
    {
        int curRoomId = 0;
        // Only three pages are built, whatever maxMapNum is, and they are recycled for every map.
        for(int i = 0; i < 3; i++)
        {
            GameObject mapObj = GameObject_Instantiate.Instantiate(view.Obj_item0_go);
            GameObject_Hierarchy.ChangeParent(mapObj, view.Obj_move_go, true);
            mapObj.SetActive(true);

            // Each map sprite is one page width wide so the pages tile with no gap.
            mapObj.transform.Find("Map0_sp").GetComponent<UISprite>().width = (int)scroll.MoveDistanceUnit;
            mapObj.transform.Find("Map0_sp/goldDes_txt").GetComponent<UILabel>().text = JSUtil.FormatUIString(200040);
            UIEventListener.Get(mapObj.transform.Find("Map0_sp/Infor_go").gameObject).onClick = OnClick_HelpInfoBtn;

            MoveGoDic.Add(i, mapObj.transform);
        }

        //设置滑动目标,当前页设置为第0页
        scroll.Index = 0;
        scroll.SetTargePosition(0,true);

        //移动物体到指定位置
        for (int i = 0; i < MoveGoDic.Count; i++)
        {
            // Pages go to positions 0 and +unit, and the last one to -unit. With a unit of 1280
            // that gives 0, 1280 and -1280, so a spare page waits on each side of page 0.
            if (i == MoveGoDic.Count - 1)
            {
                MoveGoDic[i].localPosition = new Vector3(-scroll.MoveDistanceUnit, MoveGoDic[i].localPosition.y, MoveGoDic[i].localPosition.z);
                break;
            }
            MoveGoDic[i].localPosition = new Vector3(i * scroll.MoveDistanceUnit, MoveGoDic[i].localPosition.y, MoveGoDic[i].localPosition.z);
        }

        //控制房间数的Item的添加
        curRoomId = 0;
        for(int i = 0;i < MoveGoDic.Count; i++)
        {
            // With maxRoomInMap 4, page 0 owns room items 0 to 3, page 1 owns 4 to 7 and page 2
            // owns 8 to 11.
            for(int j = 0; j < data.maxRoomInMap; j++)
            {
                GameObject roomObj = GameObject_Instantiate.Instantiate(view.Obj_BgItem_go);
                GameObject_Hierarchy.ChangeParent(roomObj, MoveGoDic[i].gameObject, true);
                roomObj.SetActive(true);
                RoomItem item = new RoomItem();
                item.OnAwake(roomObj);
                roomItemDic.Add(curRoomId, item);
                curRoomId += 1;
            }
        }
    }

    /// <summary>
    /// The target map is scroll.Index moved one step for Left or Right, or left unchanged for
    /// Center.
    /// </summary>
    void UpdateRoomView(UpdateType Type)
    {
        isMoveingEnd = false;
        lastTime = ZMG.TimeMgr.serverTime;

        int CurIndex = scroll.Index;
        switch (Type)
        {
            case UpdateType.Left:
                CurIndex -= 1;
                break;
            case UpdateType.Right:
                CurIndex += 1;
                break;
        }
        // % and * are read left to right, so this is (CurIndex % 3) * maxRoomInMap. For example,
        // CurIndex 4 with 4 rooms gives 1 * 4 = 4, the first item of page 1.
        int itemIndex = CurIndex % MoveGoDic.Count * data.maxRoomInMap;

        int roomIndex = 0;
        // This sums the room counts of every map before CurIndex. With counts {3, 5, 2} and
        // CurIndex 2, it gives 8, so the map's first room is hallMap_Dic[8].
        for (int i = 0; i < data.roomNumInCurMap_Dic.Count; i++)
        {
            if (i < CurIndex)
            {
                roomIndex += data.roomNumInCurMap_Dic[i];
            }
        }


        for (int i = 0; i < data.maxRoomInMap; i++)
        {
            // Slots past the map's room count are hidden. A map with 2 rooms and maxRoomInMap 4
            // shows slots 0 and 1 and hides 2 and 3.
            if (i < data.roomNumInCurMap_Dic[CurIndex])
            {
                roomItemDic[itemIndex + i].mTransform.gameObject.SetActive(true);
                roomItemDic[itemIndex + i].UpdateRoomView(data.hallMap_Dic[roomIndex + i], view.depth + 2);
            }
            else
            {
                roomItemDic[itemIndex + i].mTransform.gameObject.SetActive(false);
            }
        }

        //更新切换按钮状态
        view.Button_left_go.GetComponent<UISprite>().color = CurIndex <= 0 ? Color.black : Color.white;
        // On the first map the left arrow turns black and loses its collider, and the right arrow
        // does the same on the last map.
        view.Button_left_go.GetComponent<BoxCollider>().enabled = CurIndex <= 0 ? false : true;
        view.Button_right_go.GetComponent<UISprite>().color = CurIndex >= data.maxMapNum - 1 ? Color.black : Color.white;
        view.Button_right_go.GetComponent<BoxCollider>().enabled = CurIndex >= data.maxMapNum - 1 ? false : true;

        // The equipped hero list is requested again after every refresh, including the one on
        // open.
        MsgGoldBody.Instance.ReqEquipHeroList();
    }



    /// <summary>
    /// Returning false refuses the move: at map 0, while a move is still running, or within
    /// limitTime of the last refresh.
    /// </summary>
    bool MscrollMoveLeft()
    {
        if (scroll.Index <= 0)
            return false;//已经到了左边的终点了
        else if (!isMoveingEnd)
            return false;
        else if (ZMG.TimeMgr.serverTime - lastTime < limitTime)//有时间冷却
            return false;
        else
        {
            {
                // The page right of the current map is moved three widths left so it sits left of
                // the target. For example, at Index 2 with a unit of 1280, page 0 goes from 3840
                // to 0, the position of map 0.
                int lastIndex = MoveGoDic.Count - 2;
                MoveGoDic[(scroll.Index + lastIndex) % MoveGoDic.Count].localPosition -= new Vector3(MoveGoDic.Count * scroll.MoveDistanceUnit, 0f, 0f);
            }

            //刷新界面
            UpdateRoomView(UpdateType.Left);
            return true;
        }
    }

    /// <summary>
    /// This moves the page left of the current map three widths right. For example, at Index 0 with
    /// a unit of 1280, page 2 goes from -1280 to 2560, the position of map 2, which page 2 then
    /// shows.
    /// </summary>
    bool MscrollMoveRight()
    {
        if (scroll.Index + 1 >= data.maxMapNum)
            return false;//已经到了最右边的终点了
        else if (!isMoveingEnd)
            return false;
        else if (ZMG.TimeMgr.serverTime - lastTime < limitTime)//有时间冷却
            return false;
        else
        {
            //把第一张图片移动到最后面
            MoveGoDic[(scroll.Index + MoveGoDic.Count - 1) % MoveGoDic.Count].localPosition += new Vector3(MoveGoDic.Count * scroll.MoveDistanceUnit, 0f, 0f);
       
            //刷新界面
            UpdateRoomView(UpdateType.Right);
            return true;
        }
    }


    //滑动换页换房
    void OnClickLeftBtn(GameObject go)
    {
        // The button hands the move to the scroll view instead of calling the move callbacks
        // directly.
        scroll.MoveLeft();
    }

    void OnClickRightBtn(GameObject go)
    {
        scroll.MoveRight();
    }

    public void OnMoveingEnd(ZEvent ev)
    {
        isMoveingEnd = true;
    }

    void OnClick_HelpInfoBtn(GameObject obj)
    {
        // Opens the help face with title and body strings 200041 and 200042.
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(200041), JSUtil.FormatUIString(200042));
    }

}
