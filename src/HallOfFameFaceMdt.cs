/*
 * Mediator for the hall-of-fame main panel: it shows one slot per hero, fills the slots from the
 * HALLOFFAME_14401 data event, and lets the player rotate the heroes with a horizontal swipe.
 * OnInit registers the panel-state and level-up-clear listeners once, and OnDestroy removes them.
 * OnOpen registers the 14401 listener and the per-frame update, and OnClose removes them. OnData
 * can reopen the challenge face for the master being fought, or the reward face after a won fight,
 * and it rotates the slot indices so that master's slot comes first. ZUpdate reads mouse input,
 * picks a swipe direction, animates the heroes every frame, and commits the new order 0.8 seconds
 * after the press.
 */
using System;
using UnityEngine;
using CEvent;
using UI;
using DRARIRO;

public class HallOfFameFaceMdt : MediatorBase<HallOfFameFaceView>, IZUpdate
{
    // ---------- 属性 ------------

    public enum DirectionType
    {
        None = 0,
        Left,
        Right,
        Up,
        Down,
        UpLeft,
        UpRight,
        DownLeft,
        DownRight
    }

    float speed = 10f;

    private bool isOpenChallenge = false;

    /// <summary>
    /// Left at its default of 0, which matches the initial fingerTouchState, so the idle state
    /// compares equal.
    /// </summary>
    int FINGER_STATE_NULL;
    int FINGER_STATE_TOUCH = 1;
    int FINGER_STATE_ADD = 2;
    int fingerTouchState = 0;
    Vector3 fingerBegin;
    Vector3 fingerCurrent;
    Vector3 fingerSegment;
    DirectionType dType = DirectionType.None;
    /// <summary>
    /// The swipe threshold is 5% of the screen width, read once when the mediator is constructed;
    /// on a 1280-pixel-wide screen it is 64 pixels.
    /// </summary>
    float fingerActionSensitivity = Screen.width * 0.05f;
    /// <summary>
    /// isStart marks a gesture in progress, and isStartTime counts the seconds since the press that
    /// started it.
    /// </summary>
    bool isStart = false;
    float isStartTime = 0;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.HallOfFameFace);
        }
    }

    public override bool CanClosePanle
    {
        get
        {
            // The panel refuses to close while a swipe direction is pending, so the rotation can
            // finish before the panel goes away.
            return dType == DirectionType.None;
        }
    }

    // 面板中销毁的东西
    public override void OnDestroy()
    {
        ZEventCenter.RemoveEventListener("HALLOFGAMECHALLENGE_PANEL", HallOfFameChallengePanelState);
        ZEventCenter.RemoveEventListener("HALLOFGAMECHALLENGE_CLEARLEVELUP", ClearLevelUpData);
    }
    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("HALLOFFAME_14401", OnData);
        AllUpdate.RemoveUpdate(this);
    }
    /// <summary>
    /// 返回该面板打开时，需要做的保留操作
    /// </summary>
    public override int needPanelNum
    {
        get { return 10; }
    }

    // 初始化 生命周期只有一次
    public override void OnInit()
    {
        //--------处理背景------------
        var bgWidget = view.mTransform.Find("bg_go/bg").GetComponent<UIWidget>();
        JSUtil.SetAnchor(bgWidget, 0, 0, -2, 2, go, 1);
        // These two listeners live for the whole mediator lifetime, unlike the 14401 listener,
        // which is added on every open and removed on every close.
        ZEventCenter.AddEventListener("HALLOFGAMECHALLENGE_PANEL", HallOfFameChallengePanelState);
        ZEventCenter.AddEventListener("HALLOFGAMECHALLENGE_CLEARLEVELUP", ClearLevelUpData);
    }

    // 外部参数传递接口
    public override void SetData(params object[] datas)
    {
        if (datas != null && datas.Length > 0)
        {
            // The first argument must be a boxed bool, otherwise the cast throws; the flag is
            // consumed by the next OnData and then reset.
            isOpenChallenge = (bool)datas[0];
        }
    }

    public override void OnOpen()
    {
        AllUpdate.AddUpdate(this);

        UIEventListener.Get(view.help_sp.gameObject).onClick = OnHelpClick;

        UIEventListener.Get(view.goods_sp.gameObject).onClick = OnGoodsClick;

        UIEventListener.Get(view.VipGift_sp.gameObject.gameObject).onClick = OnClick_VipGiftBtn;

        ZEventCenter.AddEventListener("HALLOFFAME_14401", OnData);

        view.SetHeroPostions();

        view.FinishEffect_go.SetActive(false);
        
        view.VipGift_sp.gameObject.SetActive(ALDAREX.GameDataMgr.vipData.IsHaveGifg(VipGiftType.Gift_2));

        // Sends 1 when the panel was opened to continue a challenge, and 0 otherwise.
        MsgHallOfFame.Instance.Req14401(isOpenChallenge ? 1 : 0);

        MsgHallOfFame.Instance.Req14403();
        // Resets the touch state so a gesture cut off by an earlier close does not block the next
        // press.
        fingerTouchState = FINGER_STATE_NULL;
    }

    void OnData(ZEvent ev)
    {
        HallOfFameData data = (HallOfFameData)ev.arg;
        this.view.power_txt.text = ALDAREX.GameDataMgr.playerData.Power.ToString();
        bool isCache = false;
        for (int i = 0; i < view.heroinfos.Length; i++)
        {
            // Removing the handler before adding it keeps exactly one subscription per slot, even
            // though OnData runs on every 14401 event.
            UIEventListener.Get(view.heroinfos[i].hero_go).onClick -= OnHeroInfoClick;
            UIEventListener.Get(view.heroinfos[i].hero_go).onClick += OnHeroInfoClick;
            // Slot configs are keyed by 1-based position: slot 0 reads config 1.
            view.heroinfos[i].hfameBaseCfg = CfgMgr.Instance.GetHallofFameBaseCfg(i + 1);
            // When masterInfos is null, the slots keep whatever data they already had; slots
            // beyond the array's length are cleared with null.
            if (data.masterInfos != null)
            {
                if (data.masterInfos.Length > i)
                {
                    view.heroinfos[i].SetData(data.masterInfos[i], i + 1);
                }
                else
                {
                    view.heroinfos[i].SetData(null, i + 1);
                }
            }

            if (isOpenChallenge)
            {
                //判断名人堂阵营是否全部通关
                if (ALDAREX.GameDataMgr.hallOfFameData.IsFinish())
                {
                    if (view.heroinfos[i].masterInfo != null)
                    {
                        view.heroinfos[i].masterInfo.isFinishEffect = false;
                    }
                    view.FinishEffect_go.SetActive(true);
                }
                else
                {
                    // The master at position i is matched against the current fight by grade; a
                    // match reopens its challenge face, and isCache then suppresses the reward
                    // face below.
                    if (ALDAREX.GameDataMgr.hallOfFameData.currentFightMasterInfo != null && data.masterInfos.Length > i && ALDAREX.GameDataMgr.hallOfFameData.currentFightMasterInfo.grade == data.masterInfos[i].grade)
                    {
                        view.heroinfos[i].masterInfo.isFinishEffect = ALDAREX.GameDataMgr.hallOfFameData.currentFightMasterInfo.isFinishEffect;
                        ALDAREX.FaceCenter.OpenHallOfFameChallengeFace(view.heroinfos[i]);
                        isCache = true;
                    }
                }
            }
        }
        // The reward face opens only when no challenge face was reopened here, and clearing
        // isFightWin makes it appear once per win.
        if (!isCache)
        {
            //防止当前是最后一关 过关远程面板不弹
            if (ALDAREX.GameDataMgr.hallOfFameData.isFightWin && ALDAREX.GameDataMgr.hallOfFameData.finishData != null)
            {
                ALDAREX.GameDataMgr.hallOfFameData.isFightWin = false;
                ALDAREX.FaceCenter.OpenHallOfFameRewardFaceMdt();
            }
        }

        if (isOpenChallenge)
        {
            if (ALDAREX.GameDataMgr.hallOfFameData.currentFightMasterInfo != null)
            {
                // With 5 slots and a current grade of 3, index is 2: slot 2 gets index 1, slot 0
                // gets 0-2+5+1 = 4, and slot 4 gets 3.
                int index = (int)ALDAREX.GameDataMgr.hallOfFameData.currentFightMasterInfo.grade - 1;
                for (int i = 0; i < view.heroinfos.Length; i++)
                {
                    int newIndex = i - index;
                    newIndex = newIndex < 0 ? view.heroinfos.Length + newIndex : newIndex;
                    view.heroinfos[i].index = newIndex + 1;
                    view.heroinfos[i].UpdateSize(true, view.heroPostions);
                }
            }
        }
        RefreshModelState();
        // Cleared so that later 14401 events do not reopen the challenge face or rotate the slots
        // again.
        isOpenChallenge = false;
    }

    void HallOfFameChallengePanelState(ZEvent ev)
    {
        // A true argument hides the hero models while the challenge panel is shown, and false
        // shows them again.
        bool state = (bool)ev.arg;

        view.heros_go.SetActive(!state);
        RefreshModelState();
    }

    void OnHelpClick(GameObject go)
    {
        JSCFunctionCfg cfg = CfgMgr.Instance.GetFunctionCfg(59);
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(50165), cfg.des);
    }

    void OnGoodsClick(GameObject go)
    {
        // Taps are ignored while a swipe is in progress, so the end of a drag does not open a
        // panel.
        if (dType != DirectionType.None) return;
        ALDAREX.FaceCenter.OpenHallOfFamePropInfoFace();
    }

    void OnHeroInfoClick(GameObject go)
    {
        if (dType != DirectionType.None) return;
        for (int i = 0; i < view.heroinfos.Length; i++)
        {
            if (view.heroinfos[i].hero_go == go)
            {
                // Only a slot with isLock set opens its challenge face.
                if (view.heroinfos[i].isLock)
                {
                    ALDAREX.FaceCenter.OpenHallOfFameChallengeFace(view.heroinfos[i]);
                }
            }
        }
    }

    /// <summary>
    /// 点击VIP礼包
    /// </summary>
    /// <param name="obj"></param>
    void OnClick_VipGiftBtn(GameObject obj)
    {
        ALDAREX.FaceCenter.OpenVipGiftAttFace();
    }

    void RefreshModelState()
    {
        for (int i = 0; i < view.heroinfos.Length; i++)
        {
            // Each hero gets true when its z position is below the divider object's z, so the
            // shader follows which side of the divider the hero is on.
            view.heroinfos[i].ChangeShader(view.heroinfos[i].hero_go.transform.position.z < view.Division_go.transform.position.z);
        }
    }

    void ClearLevelUpData(ZEvent ev)
    {
        // The argument must be a boxed uint grade; the pending level-up data is cleared both on
        // the slot's master info and in the shared hallOfFameData entries with that grade.
        uint grade = (uint)ev.arg;
        for (int i = 0; i < view.heroinfos.Length; i++)
        {
            if (view.heroinfos[i].masterInfo != null && view.heroinfos[i].masterInfo.grade == grade)
            {
                view.heroinfos[i].masterInfo.cacheItemInfos = null;
                view.heroinfos[i].masterInfo.upLevel = 0;
                view.heroinfos[i].masterInfo.upLevelAttrInfo = null;
            }
        }

        for (int j = 0; j < ALDAREX.GameDataMgr.hallOfFameData.masterInfos.Length; j++)
        {
            if (ALDAREX.GameDataMgr.hallOfFameData.masterInfos[j].grade == grade)
            {
                ALDAREX.GameDataMgr.hallOfFameData.masterInfos[j].cacheItemInfos = null;
                ALDAREX.GameDataMgr.hallOfFameData.masterInfos[j].upLevel = 0;
                ALDAREX.GameDataMgr.hallOfFameData.masterInfos[j].upLevelAttrInfo = null;
            }
        }
    }

    public override bool isToping
    {
        get
        {
            // The panel counts as top when it is the top panel itself, or when the top panel's UI
            // config type is greater than this one's; if either config is missing, it does not
            // count.
            if (uiData.id == ALDAREX.UIMgr.topPanelID) return true;
            var curTypeCfg = CfgMgr.Instance.GetUIinfoCfg((int)ALDAREX.UIMgr.topPanelID);
            var thisTypeCfg = CfgMgr.Instance.GetUIinfoCfg((int)uiData.id);
            return curTypeCfg != null && thisTypeCfg != null && curTypeCfg.type > thisTypeCfg.type;
        }
    }


    public void ZUpdate()
    {
        // Swipe input is handled only while this panel is on top and no guide is running.
        if (!isToping)
            return;

        if (ALDAREX.GuideMgr.IsGuide)
            return;

        contorlMouseDirection(() => {
            for (int i = 0; i < view.heroinfos.Length; i++)
            {
                view.heroinfos[i].UpdateSlerp(true, view.Division_go.transform.position.z, speed);
            }
        }, () => {
            for (int i = 0; i < view.heroinfos.Length; i++)
            {
                view.heroinfos[i].UpdateSlerp(false, view.Division_go.transform.position.z, speed);
            }
        });
    }

    void StartContorl()
    {
        fingerTouchState = FINGER_STATE_TOUCH;
        fingerBegin = Input.mousePosition;
        isStart = true;
        isStartTime = 0;
    }

    void contorlMouseDirection(Action Leftcall, Action rightcall)
    {
        // A gesture starts only in the frame the left button goes down, and only when idle.
        if (Input.GetKeyDown(KeyCode.Mouse0)  && fingerTouchState == FINGER_STATE_NULL && !isStart)
        {
            StartContorl();
        }
        if(isStart)
        {
            // The timer counts from the press, not from the release, so a gesture always ends 0.8
            // seconds after it began.
            isStartTime += Time.deltaTime;
        }
        if (fingerTouchState == FINGER_STATE_TOUCH)
        {
            fingerCurrent = Input.mousePosition;
            fingerSegment.x = fingerCurrent.x - fingerBegin.x;
            fingerSegment.y = fingerCurrent.y - fingerBegin.y;
            // The squared length is compared with the squared threshold, which avoids a square
            // root; a 64-pixel threshold becomes 4096.
            float dis = fingerSegment.x * fingerSegment.x + fingerSegment.y * fingerSegment.y;
            // The direction is set once, on the first frame the drag passes the threshold, and
            // stays fixed until the gesture ends.
            if (dType == DirectionType.None && dis > fingerActionSensitivity * fingerActionSensitivity)
            {
                dType = toAddFingerAction(fingerSegment);
            }
        }

        // While a direction is set, the matching callback runs every frame and eases the heroes
        // toward their new positions.
        switch (dType)
        {
            case DirectionType.Left:
                {
                    if (Leftcall != null)
                    {
                        Leftcall();
                    }
                    break;
                }
            case DirectionType.Right:
                {
                    if (rightcall != null)
                    {
                        rightcall();
                    }
                    break;
                }
        }

        // After 0.8 seconds the gesture is committed: a left swipe passes true to UpdateState and
        // type 2 to SetPosition, a right swipe passes false and type 1, and no swipe passes type
        // 0. All gesture state is then reset.
        if (isStartTime >= 0.8f && isStart)
        {
            fingerTouchState = FINGER_STATE_NULL;
            int type = 0;
            if (dType == DirectionType.Left)
            {
                for (int i = 0; i < view.heroinfos.Length; i++)
                {
                    view.heroinfos[i].UpdateState(true);
                }
                type = 2;
            }
            else if (dType == DirectionType.Right)
            {
                for (int i = 0; i < view.heroinfos.Length; i++)
                {
                    view.heroinfos[i].UpdateState(false);
                }
                type = 1;
            }
            view.SetPosition(type);
            isStartTime = 0;
            dType = DirectionType.None;
            isStart = false;
        }
    }

    /// <summary>
    /// Keeps only the larger axis of the drag and decides by the sign of x. A drag of (10, -80)
    /// keeps only y, so x is 0 and the result is Left.
    /// </summary>
    DirectionType toAddFingerAction(Vector3 fingerSegment)
    {
        // 滑动
        if (Mathf.Abs(fingerSegment.x) > Mathf.Abs(fingerSegment.y))
        {
            fingerSegment.y = 0;
        }
        else
        {
            fingerSegment.x = 0;
        }
        if (fingerSegment.x > 0)
        {
            return DirectionType.Right;
        }
        else
        {
            return DirectionType.Left;
        }
    }
}
