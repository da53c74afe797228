/*
 * Shows the heroes of one room as a ring of models around a centre that turns one slot per swipe
 * or arrow press. The caller sets curRoomID before opening. OnOpen then takes that room's hero
 * list, lays out the models, requests room info and fills the stat text when EV_RES_ROOMINFO
 * arrives. ZUpdate, registered with AllUpdate, turns mouse press and release into swipes and
 * blocks input while a turn's tweens run. The info face's open and close events hide or show the
 * ring and remove or add the update registration.
 */
using System;
using System.Collections.Generic;
using CEvent;
using UnityEngine;
using UI;




[Module(UIModule.GoldBodyRommFace)]
public class GoldBodyRoomFaceMdt : MediatorBase<GoldBodyRoomFaceView>,IZUpdate
{
    private float dropTime = 1.5f;
    //滑动参数
    private float nearTime = 0.3f;
    /// <summary>
    /// The distance from the centre at which each model is placed on the ring.
    /// </summary>
    private float modeRadius = 550f;
    /// <summary>
    /// The horizontal swipe threshold, taken once when the field is created. A 1080-pixel-wide
    /// screen gives 108.
    /// </summary>
    private float sensitivity = Screen.width * 0.1f;
    //旋转时间预定
    private const float defRotationTime = 0.23f;

    private Vector3 beginPos;
    private Vector3 endPos;
    /// <summary>
    /// This is Touch between a press and its release and NoTouch otherwise.
    /// </summary>
    private TouchState touchState;
    /// <summary>
    /// This is true while a turn's tweens run. ZUpdate clears it once model 0 reaches its target.
    /// </summary>
    private bool isMoveing;

    public HallMapData data;
    /// <summary>
    /// The key into hallMap_Dic, which must be set before OnOpen. OnDestroy sets it to -1.
    /// </summary>
    public int curRoomID;
    public int heroNum;
    /// <summary>
    /// The net number of turns, with Left adding 1 and Right subtracting 1. It is reset on open and
    /// on close.
    /// </summary>
    private int MoveSpacing;
    /// <summary>
    /// This offset is added to each tween's start position in ResetModeView. At zero, models start
    /// where they end.
    /// </summary>
    private Vector3 isStartTweenPos = new Vector3(0, 0, 0);
    /// <summary>
    /// When true, model i's entrance tween is delayed by i * nearTime.
    /// </summary>
    private bool isUseOpenOffset;


    /// <summary>
    /// After OnOpen this holds the room's own list object, not a copy.
    /// </summary>
    private List<int> heroIDList = new List<int>();
    /// <summary>
    /// Models are kept across opens, and this only grows.
    /// </summary>
    private Dictionary<int, ShowHeroItem> modePreDic = new Dictionary<int, ShowHeroItem>();
    /// <summary>
    /// Maps slot i to its ring position. Add throws on an existing key, so OnClose must clear it
    /// before ResetModeView runs again.
    /// </summary>
    private Dictionary<int, Vector3> posDic = new Dictionary<int, Vector3>();

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.GoldBodyRommFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 3;
        }
    }


    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.hallMapData;
        UIEventListener.Get(view.Button_left_go, SoundID.SoundID_1, EButtonClickMode.ShortPress).onClick = OnClickLeftBtn;
        UIEventListener.Get(view.Button_right_go, SoundID.SoundID_1, EButtonClickMode.ShortPress).onClick = OnClickRightBtn;
    }

    public override void OnOpen()
    {
        JSUtil.SetAnchor(view.mTransform.Find("Panel_GoldBody_pn/BG").GetComponent<UIWidget>(), 540, -540, -2, -2, go, 2);

        isMoveing = false;
        MoveSpacing = 0;

        // ResetModeView relies on heroIDList and heroNum being set here.
        heroIDList = data.hallMap_Dic[curRoomID].heroIdList;
        heroNum = heroIDList.Count;

        view.Panel_GoldBody_pn.depth = view.depth + 1;
        JSUtil.ResetPanel(view.Panel_pn, view.depth + 2);

        ZEventCenter.DispatchEvent(new ZEvent("EV_CHANGETILENAME",data.hallMap_Dic[curRoomID].roomName));

        ZEventCenter.AddEventListener("EV_CLOSEGOLDBODYINFO", OnCloseInfoFace);
        ZEventCenter.AddEventListener("EV_OPENGOLDBODYINFO", OnOpenInfoFace);
        ResetModeView();

        // The listener is added before the request, so a reply dispatched during ReqRoomInfo still
        // reaches SetViewInfo.
        ZEventCenter.AddEventListener("EV_RES_ROOMINFO", SetViewInfo);
        MsgGoldBody.Instance.ReqRoomInfo((uint)curRoomID);

        // Called with null, this shows the ring, registers ZUpdate and resets the touch state.
        OnCloseInfoFace(null);
    }

    public override void OnClose()
    {
        isMoveing = false;
        heroNum = 0;
        MoveSpacing = 0;
        posDic.Clear();
        view.contentDes_txt.text = "";
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("EV_RES_ROOMINFO", SetViewInfo);
        ZEventCenter.RemoveEventListener("EV_CLOSEGOLDBODYINFO", OnCloseInfoFace);
        ZEventCenter.RemoveEventListener("EV_OPENGOLDBODYINFO", OnOpenInfoFace);
    }

    public override void OnDestroy()
    {
        ItemBase.ClearIntItemBase<ShowHeroItem>(modePreDic);
        curRoomID = -1;
        data = null;
    }

    void ResetModeView()
    {
        Dictionary<int, GoldenBodyData> heroIDDict_ = data.hallMap_Dic[curRoomID].RoomShowHerosDic;

        for(int i = 0; i < heroNum; i++)
        {
            // A new model is created only when the room has more heroes than have ever been
            // created.
            if (i >= modePreDic.Count)
            {
                GameObject mode = GameObject_Instantiate.Instantiate(view.modogo_go);
                GameObject_Hierarchy.ChangeParent(mode, view.rotation_go, true);
                mode.SetActive(true);
                ShowHeroItem item = new ShowHeroItem();
                item.OnAwake(mode);
                modePreDic.Add(i, item);
            }

            GoldenBodyData heroData_ = heroIDDict_[heroIDList[i]];
            modePreDic[i].InitModeView(heroIDList[i], curRoomID);
            modePreDic[i].mTransform.gameObject.SetActive(true);
            // The model's local angles are set to the negation of the container's angles.
            modePreDic[i].mTransform.localEulerAngles = -view.rotation_go.transform.localEulerAngles;

            //获取角度，设置初始位置
            float angle = (360f / heroNum) * (heroData_.cfg.is_or_no_front - 1);
            Quaternion qua = Quaternion.AngleAxis(angle, Vector3.up);
            Vector3 pos = -Vector3.forward * modeRadius;
            Vector3 mPos = qua * pos;
            posDic.Add(i, mPos);

            //更新位置以及动画
            MoveTweenPos(i, mPos + isStartTweenPos, mPos, isUseOpenOffset ? i * nearTime : 0f, defRotationTime);
            modePreDic[i].UpdateOnMoveMode(i, heroNum);
        }

        // Models left over from a room with more heroes are hidden.
        for(int i = heroNum;i < modePreDic.Count; i++)
        {
            modePreDic[i].mTransform.gameObject.SetActive(false);
        }
    }

    public void SetViewInfo(ZEvent ev)
    {
        // The event payload is ignored, and the text is read from the cached room entry.
        ShowRoomData curRoomData = data.hallMap_Dic[curRoomID];
        view.contentDes_txt.text = curRoomData.roomDes;
        view.TileName_txt.text = JSUtil.FormatUIString(60289);
        view.contentName_txt.text = JSUtil.FormatUIString(60290);
        view.content_txt.text = JSUtil.FormatUIString(60327, JSUtil.FormatUIString(324), curRoomData.Att, JSUtil.FormatUIString(326), curRoomData.ph_Def, JSUtil.FormatUIString(325), curRoomData.HP);
    }

    public void OnOpenInfoFace(ZEvent ev)
    {
        view.rotation_go.SetActive(false);
        // Per-frame input stops while the info face is up.
        AllUpdate.RemoveUpdate(this);
    }

    public void OnCloseInfoFace(ZEvent ev)
    {
        view.rotation_go.SetActive(true);
        AllUpdate.AddUpdate(this);

        touchState = TouchState.NoTouch;
        isMoveing = false;
    }


    #region MoveInfo

    /// <summary>
    /// While a turn is running, only model 0's tween is checked, and the lock is released once it
    /// is within 0.01 of its target.
    /// </summary>
    public void ZUpdate()
    {
        if(isMoveing)
        {
            float distane = Vector3.Distance(modePreDic[0].twPos.to, modePreDic[0].mTransform.localPosition);
            if (distane <= 0.01f)
            {
                touchState = TouchState.NoTouch;
                isMoveing = false;
            }

            return;
        }

        if (Input.GetKeyDown(KeyCode.Mouse0) && touchState == TouchState.NoTouch&&!isMoveing)
        { 
            touchState = TouchState.Touch;
            beginPos = Input.mousePosition;
        }
        if(Input.GetKeyUp(KeyCode.Mouse0) && touchState == TouchState.Touch && !isMoveing)
        {
            touchState = TouchState.NoTouch;
            endPos = Input.mousePosition;
            float Offset = endPos.x - beginPos.x;

            // A drag of at least sensitivity to the right turns the ring Right, and one to the
            // left turns it Left. With a threshold of 108, going from x 300 to 450 turns Right,
            // while 50 does nothing.
            if (Offset >= sensitivity )
            {
                 MoveModePos(UpdateType.Right);
            }

            if (-Offset >= sensitivity )
            {
                 
                MoveModePos(UpdateType.Left);
            }
        }   
    }

    /// <summary>
    /// The isMoveing guard makes a press or swipe during a running turn do nothing.
    /// </summary>
    void MoveModePos(UpdateType MoveType)
    {
        if (isMoveing)
            return;

        isMoveing = true;
        switch (MoveType)
        {
            case UpdateType.Left:
                MoveSpacing += 1;
                break;
            case UpdateType.Right:
                MoveSpacing -= 1;
                break;
        }

        for(int i = 0; i < heroNum; i++)
        {
            // This picks which model goes to slot i. With 4 heroes and MoveSpacing 1, model 3 goes
            // to slot 0. C# % keeps the sign, so MoveSpacing -1 gives (0 + 4 + 1) % 4 = 1.
            int moveIndex = (i + heroNum - MoveSpacing % heroNum) % heroNum;
            MoveTweenPos(moveIndex, modePreDic[moveIndex].mTransform.localPosition, posDic[i], 0f, defRotationTime);
            modePreDic[moveIndex].UpdateOnMoveMode(i, heroNum);
        }
    }

    void MoveTweenPos(int moveIndex, Vector3 from, Vector3 to, float delayTime = 0f, float durationTime = defRotationTime)
    {
        modePreDic[moveIndex].twPos.from = from;
        modePreDic[moveIndex].twPos.to = to;
        modePreDic[moveIndex].twPos.delay = delayTime;
        modePreDic[moveIndex].twPos.duration = durationTime;
        // ResetToBeginning lets a tween that has already finished play again from the new start
        // position after the delay.
        modePreDic[moveIndex].twPos.ResetToBeginning();
        modePreDic[moveIndex].twPos.enabled = true;
    }

    #endregion



    void OnClickLeftBtn(GameObject go)
    {
        // The arrow buttons take the same path as a swipe, so they are ignored while a turn is
        // running.
        MoveModePos(UpdateType.Left);
    }

    void OnClickRightBtn(GameObject go)
    {
        MoveModePos(UpdateType.Right);
    }
}
