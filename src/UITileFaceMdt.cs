/*
 * Runs the top bar of currency, stamina and player info that sits over other panels and changes
 * its contents to suit whichever panel opened last. OnInit anchors the left and right element
 * groups, records all their children in uiAttList and wires the click and press handlers. OnOpen
 * subscribes to global events and does a first refresh; OnClose unsubscribes the same handlers and
 * resets the cached power. When a panel opens, SetShow stores its id in currentPanelId, picks a
 * TileViewType, shows only that type's elements and packs the visible right-hand elements into a
 * row. The back button and the common prop button later read currentPanelId to decide what they
 * do.
 */
using UnityEngine;
using System.Collections.Generic;
using CEvent;
using ZMG;

public class UITileFaceMdt : UI.MediatorBase<UITileFaceView>
{
    #region data
    /// <summary>
    /// Each value maps, in SetViewShow, to one fixed set of elements to show; every other element
    /// in uiAttList is hidden.
    /// </summary>
    public enum TileViewType
    {
        None,
        Back,
        Back_Salary,                        //显示-返回按钮   俸禄
        Back_Strength,                      //显示-返回按钮   体力
        Back_Power_Coins_Gold,              //显示-返回按钮   战力 金币 元宝
        Back_Coins_Gold,                       //显示-返回按钮  铜钱 元宝
        Back_Strength_Energy_Coins_Gold,    //显示-返回按钮   体力 精力 铜钱 元宝
        Back_EscortTimes_robTime_Coins_Gold,//显示-返回按钮   护送次数 打劫次数 铜钱 元宝
        Back_Prop01_Prop02_Coins_Gold,      //显示-返回按钮   木系灵晶   水系灵晶  铜钱  元宝
        Player_Strength_energy_Coins_Gold,  //显示-头像       体力  精力  铜钱 元宝
        Strength_Energy_Coins_Gold,         //显示-         体力  精力 铜钱 元宝
        Harem_BookCover_Gold,
        Activity_StarQuest_Gold //公测活动特殊元宝
    }

    #endregion data

    /// <summary>
    /// Describes this top bar itself as the TileFace panel, unlike the panels it decorates, whose
    /// ids arrive through SetShow.
    /// </summary>
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.TileFace);
        }
    }

    /// <summary>
    /// Id of the panel last passed to SetShow; until then it keeps the enum's default value, so the
    /// back button and the common prop button go to their default branches.
    /// </summary>
    PanelID currentPanelId;

    /// <summary>
    /// Small tip popup for stamina and energy, shown while one of those elements is held down.
    /// </summary>
    UITileTipWindow tipWindow;

    /// <summary>
    /// Power value the rolling animation last finished on; RollNumber starts from it, and it is 0
    /// after OnClose so the next open rolls up from zero.
    /// </summary>
    uint cachePlayerPower = 0;      //记录玩家战斗力

    /// <summary>
    /// A value of 0 means the current panel shows no such prop, and RefreshProp then does nothing.
    /// </summary>
    uint prop01ID = 0;              //界面显示道具1ID
    uint prop02ID = 0;              //界面显示道具2ID
    uint propCommoneID = 0;         //面板通用道具Id

    //按顺序排好
    List<GameObject> uiAttList = new List<GameObject>();                //界面所有元素 按从左到右 从上到下来排序 需要隐藏时只要把GameObject隐藏就行了  需要保持初始排序（只显示部分UI元素 右边补齐）
    #region  mediator methods
    /// <summary>
    /// Runs once: builds the element list and handlers that OnOpen, SetShow and the refresh methods
    /// then depend on.
    /// </summary>
    public override void OnInit()
    {
        //把坐标传进去就行了.
        JSUtil.AddUIAnchorByPixel(view.Obj_left_go, UIAnchor.Side.Left, new Vector2(-2.0f, 554.5f), go, 0);
        JSUtil.AddUIAnchorByPixel(view.Obj_right_go, UIAnchor.Side.Right, new Vector2(-171.0f, 488.0f), go, 0);
        // Left children go in before right children, so uiAttList is left group then right group,
        // each in hierarchy order.
        for (int i = 0; i < view.Obj_left_go.transform.childCount; i++)
        {
            uiAttList.Add(view.Obj_left_go.transform.GetChild(i).gameObject);
        }

        for (int i = 0; i < view.Obj_right_go.transform.childCount; i++)
        {
            uiAttList.Add(view.Obj_right_go.transform.GetChild(i).gameObject);
        }


        tipWindow = new UITileTipWindow();
        tipWindow.OnAwake(view.Obj_tip_window_go);


        // Gve room panels get an event so their own code can handle leaving; every other panel is
        // closed through the UI manager.
        UIEventListener.Get(view.Button_back_go).onClick = go =>
        {
            switch (currentPanelId)
            {
                case PanelID.GveRoomFace:
                case PanelID.GveFightingRoomFace:
                case PanelID.GveTweenFace:
                    ZEventCenter.DispatchEvent(new ZEvent("EV_GVEDOOTHERTHING"));
                    break;
                default:
                    ALDAREX.UIMgr.Close(PanelData.GetPanelVO(currentPanelId));
                    break;
            }

            //面板返回按钮
        };

        // The number passed with each exchange type is handed through unchanged; its meaning
        // belongs to OpenExchangeFace.
        UIEventListener.Get(view.Button_addStrength_btn.gameObject).onClick = go =>
        {
            ALDAREX.FaceCenter.OpenExchangeFace(ExchangeUIData.EXCHANG_TYPE.ET_TO_TILI, 285, -1);
            //面板体力加号按钮
        };

        UIEventListener.Get(view.Button_addEnergy_btn.gameObject).onClick = go =>
        {
            ALDAREX.FaceCenter.OpenExchangeFace(ExchangeUIData.EXCHANG_TYPE.ET_TO_JINGLI, 286, -1);
            //面板精力加号按钮
        };

        UIEventListener.Get(view.Button_addCoins_btn.gameObject).onClick = go =>
        {
            ALDAREX.FaceCenter.OpenExchangeFace(ExchangeUIData.EXCHANG_TYPE.ET_TO_COPPER, 287, -1);
            //面板铜钱加号按钮
        };
        UIEventListener.Get(view.Button_addGold_btn.gameObject).onClick = go =>
        {
            ALDAREX.FaceCenter.OpenVipFace(1, false);

            //面板元宝加号按钮
        };

        UIEventListener.Get(view.Player_inicon.mTransform.gameObject).onClick = go =>
        {
            ALDAREX.FaceCenter.OpenPlayerFace();
            //面板头像按钮
        };

        // Press shows the tip just left of the stamina element, at the tip window's own height;
        // release hides it.
        UIEventListener.Get(view.PlayerStrength_go).onPress = (go, isPress) =>
        {
            if (isPress)
            {
                Vector3 pos = new Vector3(view.PlayerStrength_go.transform.position.x - 0.3f, view.Obj_tip_window_go.transform.position.y, 0);
                tipWindow.Show(UITileTipWindow.OpenType.strength, pos);
            }
            else
            {
                tipWindow.Hide();
            }
        };

        UIEventListener.Get(view.PlayerEnergy_go).onPress = (go, isPress) =>
        {
            if (isPress)
            {
                Vector3 pos = new Vector3(view.PlayerEnergy_go.transform.position.x - 0.3f, view.Obj_tip_window_go.transform.position.y, 0);
                tipWindow.Show(UITileTipWindow.OpenType.energy, pos);
            }
            else
            {
                tipWindow.Hide();
            }
        };

        // The return value is ignored; the call is made for whatever tip it shows.
        UIEventListener.Get(view.Button_escortTime_btn.gameObject).onClick = go =>
        {
            ALDAREX.GameDataMgr.biaocheData.IsFullEscortTimes(999);
            //镖车护送次数 tips提示
        };
        UIEventListener.Get(view.Button_robTimes_btn.gameObject).onClick = go =>
        {
            ALDAREX.GameDataMgr.biaocheData.IsFullRobTimes(999);
            //镖车打劫次数tips提示
        };
        // Only two panels react; on every other panel the click does nothing, and the button is
        // hidden there anyway by SetCommonProp.
        UIEventListener.Get(view.Button_CommonProp_btn.gameObject).onClick = go =>//面板通用道具点击
        {
            GoodInfo _info = new GoodInfo();
            switch (currentPanelId)
            {
                case PanelID.OpenHaremTitleMain:                        //打开道具神器  商城界面
                    _info.goodID = 15100;
                    _info.canShop = 1;
                    _info.leftTimes = -1;
                    ALDAREX.FaceCenter.OpenBuyShopFace(_info);
                    break;
                case PanelID.OpenStarQuestFace:
                    // Opens the shop only when the star quest data allows buying; otherwise a
                    // floating tip with UI string 50140 appears.
                    if (ALDAREX.GameDataMgr.starQuestData.isCanBuyProp) {
                        _info.goodID = 118;
                        _info.canShop = 1;
                        _info.leftTimes = -1;
                        ALDAREX.FaceCenter.OpenBuyShopFace(_info);
                    }
                    else {
                        FloatTextMgr.FloatText(FLOAT_TEXT_ID.DEFAULT_TIP, 0, JSUtil.FormatUIString(50140));
                    }
                    break;
                default:
                    break;
            }
        };

        // Starts with no panel-specific props, which zeroes all three prop ids and hides the
        // common prop button.
        SetProp(PanelID.None);
        SetCommonProp(PanelID.None);
    }

    public override void OnOpen()
    {
        // The player info event drives both the power roll and the full player refresh, and
        // USING_PROP refreshes both prop displays; OnClose must remove exactly these pairs.
        ZEventCenter.AddEventListener("UIMgr_OPENED_NEW", SetShow);
        ZEventCenter.AddEventListener("EV_PLAYER_INFO", RollNumber);
        ZEventCenter.AddEventListener("EV_PLAYER_INFO", RefreshPlayerUI);

        ZEventCenter.AddEventListener("EV_CHANGE_ROLE_NAME_OK", RefreshPlayerUI);
        ZEventCenter.AddEventListener("EV_PLAYER_CHANGEICON_OK", RefreshPlayerUI);

        ZEventCenter.AddEventListener("UI_TILE_VISIBLE", RefreshVisible);
        ZEventCenter.AddEventListener("PRO_BIAOCHE_PERSON_INFOR", RefreshBiaocheInfo);

        ZEventCenter.AddEventListener("USING_PROP", RefreshProp);
        ZEventCenter.AddEventListener("USING_PROP", RefreshCommonProp);

        ZEventCenter.AddEventListener("EV_CHANGETILENAME", ChangeTileName);

        // The power change label starts hidden; RollNumber shows it only while its scale tween
        // runs.
        view.FightingAddLabel_txt.gameObject.SetActive(false);

        // With cachePlayerPower at 0, this rolls the power label up from 0 to the current power
        // whenever power is nonzero.
        RollNumber();
        // Passing null skips the gold-change notification inside RefreshPlayerUI, because this is
        // a first fill and not a change.
        RefreshPlayerUI(null);
        RefreshBiaocheInfo();
    }

    public override void OnClose()
    {

        // Reset so the next OnOpen animates power again from zero.
        cachePlayerPower = 0;

        ZEventCenter.RemoveEventListener("UIMgr_OPENED_NEW", SetShow);
        ZEventCenter.RemoveEventListener("EV_PLAYER_INFO", RollNumber);
        ZEventCenter.RemoveEventListener("EV_PLAYER_INFO", RefreshPlayerUI);

        ZEventCenter.RemoveEventListener("EV_CHANGE_ROLE_NAME_OK", RefreshPlayerUI);
        ZEventCenter.RemoveEventListener("EV_PLAYER_CHANGEICON_OK", RefreshPlayerUI);

        ZEventCenter.RemoveEventListener("UI_TILE_VISIBLE", RefreshVisible);
        ZEventCenter.RemoveEventListener("PRO_BIAOCHE_PERSON_INFOR", RefreshBiaocheInfo);

        ZEventCenter.RemoveEventListener("USING_PROP", RefreshProp);
        ZEventCenter.RemoveEventListener("USING_PROP", RefreshCommonProp);

        ZEventCenter.RemoveEventListener("EV_CHANGETILENAME", ChangeTileName);
    }

    /// <summary>
    /// Releases the tip window and empties the element list; OnInit would have to run again before
    /// the bar can be reused.
    /// </summary>
    public override void OnDestroy()
    {
        tipWindow.OnDestroy();
        tipWindow = null;
        uiAttList.Clear();
    }
    #endregion mediator methods

    #region setter or getter
    //设置天工王 金钱兑换界面显示的道具
    void SetProp(PanelID id)
    {
        switch (id)
        {
            case PanelID.HolidayActivityFace:
                // Values are cast to uint, so a negative config value would wrap to a large id.
                prop01ID = (uint)ALDAREX.GameDataMgr.activityData.GetHolidayActivityProp01();
                prop02ID = (uint)ALDAREX.GameDataMgr.activityData.GetHolidayActivityProp02();
                break;
            case PanelID.MoneytreeFace:
                prop01ID = (uint)CfgMgr.Instance.GetAllConfigCfg(1132).int_value;
                prop02ID = (uint)CfgMgr.Instance.GetAllConfigCfg(1133).int_value;
                break;
            default:
                prop01ID = 0;
                prop02ID = 0;
                break;
        }

        // Both ids must be nonzero; otherwise icons and counts are left as they were, and only the
        // element visibility chosen in SetShow hides them.
        if (prop01ID == 0 || prop02ID == 0)
        {
            return;
        }

        view.PropIcon01_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)prop01ID).largeIcon;
        view.PropIcon02_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)prop02ID).largeIcon;

        RefreshProp();
    }

    //设置显示界面所需要的通用的某个道具
    void SetCommonProp(PanelID id)
    {
        // For the two listed panels the button is shown even if the id turns out 0, in which case
        // its icon and count keep old values.
        switch (id)
        {
            case PanelID.OpenHaremTitleMain:
                view.Button_CommonProp_btn.gameObject.SetActive(true);
                propCommoneID = ALDAREX.GameDataMgr.haremData.ReturnUnLockItem();
                break;
            case PanelID.OpenStarQuestFace:
                view.Button_CommonProp_btn.gameObject.SetActive(true);
                propCommoneID = (uint)ALDAREX.GameDataMgr.starQuestData.superGivePropID;
                break;
            default:
                propCommoneID = 0;
                view.Button_CommonProp_btn.gameObject.SetActive(false);
                break;
        }

        if (propCommoneID == 0)
        {
            return;
        }

        view.CommonPropNum_sp.spriteName = CfgMgr.Instance.GetItemCfg((int)propCommoneID).largeIcon;

        RefreshCommonProp();
    }
    #endregion setter or getter

    //UI显隐 改透明度
    void RefreshVisible(ZEvent ev)
    {
        // ev.arg must be a bool or the cast throws. Hiding sets alpha to 0 and scales the position
        // by 10000 to push the bar off screen; showing divides it back, e.g. (0.5, 0, 0) goes to
        // (5000, 0, 0) and returns. Each hide needs one matching show, and a bar at the origin
        // does not move, so only alpha hides it.
        if ((bool)ev.arg)
        {
            view.panel.alpha = 1;
            view.mTransform.position = view.mTransform.position / 1E4f;
        }
        else
        {
            view.panel.alpha = 0;
            view.mTransform.position = view.mTransform.position * 1E4f;
        }
    }

    /// <summary>
    /// 刷新玩家UI信息
    /// </summary>
    /// <param name="ev"></param>
    void RefreshPlayerUI(ZEvent ev)
    {
        // The callback checks the icon again because it runs after SetIconType and may find the
        // view gone.
        view.Player_inicon.SetIconType(() =>
        {
            if (null != view.Player_inicon)
            {
                view.Player_inicon.PlayerIcon.InitHeadOrFrame();
                view.Player_inicon.PlayerIcon.ShowPlayerOffice(ALDAREX.GameDataMgr.playerData.Country, ALDAREX.GameDataMgr.playerData.Office);
            }
        });
        view.PlayerNameLabel_txt.text = ALDAREX.GameDataMgr.playerData.Name;
        view.PlayerLVLabel_txt.text = EString.EFormat("Lv{0}[-]", ALDAREX.GameDataMgr.playerData.Level);

        view.Label_power_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.playerData.Power);          //刷新玩家战斗力显示

        float expF = 0;
        // Guards the division; e.g. Exp 250 and UpExp 1000 give 0.25, which fills a quarter of the
        // bar and is shown through GetPercent, while a zero either way gives an empty bar and an
        // empty label.
        if (ALDAREX.GameDataMgr.playerData.Exp == 0 || ALDAREX.GameDataMgr.playerData.UpExp == 0)
        {
            expF = 0;
        }
        else
        {
            expF = 1f * ALDAREX.GameDataMgr.playerData.Exp / ALDAREX.GameDataMgr.playerData.UpExp;
        }

        view.Sprite_expSlider_sp.fillAmount = expF;
        view.Label_exp_txt.text = expF <= 0 ? "" : JSUtil.GetPercent(expF);

        view.VIP_sp.spriteName = EString.EFormat("vip{0}", ALDAREX.GameDataMgr.playerData.VipLevel);

        // Stamina above its cap is drawn in a colour tag, e.g. 150/120; at or below the cap it is
        // plain text.
        if (ALDAREX.GameDataMgr.playerData.Tili > ALDAREX.GameDataMgr.playerData.UpVigour)
        {
            view.StrengthLable_txt.text = EString.EFormat("[63B8FF]{0}[-]/{1}[-]", ALDAREX.GameDataMgr.playerData.Tili, ALDAREX.GameDataMgr.playerData.UpVigour);
        }
        else
        {
            view.StrengthLable_txt.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.playerData.Tili, ALDAREX.GameDataMgr.playerData.UpVigour);
        }

        if (ALDAREX.GameDataMgr.playerData.Jingli > ALDAREX.GameDataMgr.playerData.UpEnergy)
        {
            view.EnergyLabel_txt.text = EString.EFormat("[63B8FF]{0}[-]/{1}", ALDAREX.GameDataMgr.playerData.Jingli, ALDAREX.GameDataMgr.playerData.UpEnergy);
        }
        else
        {
            view.EnergyLabel_txt.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.playerData.Jingli, ALDAREX.GameDataMgr.playerData.UpEnergy);
        }

        view.CoinsLabel_txt.text = JSUtil.NumToString(ALDAREX.GameDataMgr.playerData.Copper, 1);

        //请注意！元宝从XX增加到XX时，提示转蛋橱窗界面开启
        if (currentPanelId == PanelID.MainFace && null != ev)
        {
            if (view.GoldLabel_txt.text != ALDAREX.GameDataMgr.playerData.Gold.ToString())
            {
                //通知树形节点刷新
                ALDAREX.NotifyMgr.Notify(NotifyType.NT_SoulBox, ALDAREX.GameDataMgr.cardData.SoulboxOneRedHint());
            }
        }

        view.GoldLabel_txt.text = ALDAREX.GameDataMgr.playerData.Gold.ToString();

        view.Label_salary_txt.text = ALDAREX.GameDataMgr.playerData.Salary.ToString();
    }

    void RefreshBiaocheInfo(ZEvent ev = null)
    {
        // UI strings 4905 and 4906 are filled with the used count and the free count for escorts
        // and robberies.
        view.BiaocheEscortTimes_txt.text = JSUtil.FormatUIString(4905, ALDAREX.GameDataMgr.biaocheData.ConveyTimes, ALDAREX.GameDataMgr.biaocheData.FREE_ESCORT_TIMES);
        view.BiaocheRobTimes_txt.text = JSUtil.FormatUIString(4906, ALDAREX.GameDataMgr.biaocheData.RobTimes, ALDAREX.GameDataMgr.biaocheData.FREE_ROB_TIMES);
    }

    /// <summary>
    /// Called both from SetProp and on every USING_PROP event; it updates counts only when both
    /// prop ids are set.
    /// </summary>
    void RefreshProp(ZEvent ev = null)
    {
        if (prop01ID == 0 || prop02ID == 0)
        {
            return;
        }

        view.PropNum01_txt.text = ALDAREX.GameDataMgr.propData.GetPropUnitCount(prop01ID).ToString();
        view.PropNum02_txt.text = ALDAREX.GameDataMgr.propData.GetPropUnitCount(prop02ID).ToString();
    }

    void RefreshCommonProp(ZEvent ev = null)
    {
        if (propCommoneID == 0)
        {
            return;
        }

        view.CommonPropNum_txt.text = ALDAREX.GameDataMgr.propData.GetPropUnitCount(propCommoneID).ToString();
    }

    //是否开启UI覆盖命名面板属性框  bool 是
    public void IsShowTitleUI(bool IsShow)
    {
        // Depth 0 when the flag is true and 1000 when it is false.
        view.depth = IsShow ? 0 : 1000;
    }

    /// <summary>
    /// Rolls the power label from the last settled value to the current one over one second and
    /// shows the signed difference.
    /// </summary>
    public void RollNumber(ZEvent ev = null)
    {
        // Nothing to animate when power has not changed since the last finished roll.
        if (cachePlayerPower == ALDAREX.GameDataMgr.playerData.Power)
        {
            return;
        }

        // The uint values are cast to int so the difference can be negative.
        int startPower = (int)cachePlayerPower;
        int endPower = (int)ALDAREX.GameDataMgr.playerData.Power;

        RollNumber rollNumber = view.PowerLabel_txt.GetComponent<RollNumber>();
		// Adds the RollNumber component the first time and reuses it afterwards.
		if (null == rollNumber)
		{
			rollNumber = view.PowerLabel_txt.gameObject.AddComponent<RollNumber>();
		}
		rollNumber.MoveTo(1.0f, startPower, endPower);

        // Sets the final text after the same one second, so the label ends on the exact value.
        JSUtil.DelaySetRollNum(1.0f, rollNumber, view.PowerLabel_txt, endPower.ToString());

        view.FightingAddLabel_txt.gameObject.SetActive(true);
        // A gain is prefixed with "+", e.g. 12000 to 12500 gives "+500"; a loss, e.g. 15000 to
        // 14000, prints "-1000" from the number's own sign.
        view.FightingAddLabel_txt.text = EString.EFormat("{0}{1}", endPower - startPower > 0 ? "+" : "", endPower - startPower);

        // The label must carry a TweenScale; GetComponent is not followed by AddComponent here.
        TweenScale fightingTweenScale = view.FightingAddLabel_txt.GetComponent<TweenScale>();

        fightingTweenScale.ResetToBeginning();
        // The cache is updated only when the tween ends, so a new power event mid-tween starts
        // again from the older cached value.
        fightingTweenScale.SetOnFinished(() => 
        {
            cachePlayerPower = ALDAREX.GameDataMgr.playerData.Power;
            view.FightingAddLabel_txt.gameObject.SetActive(false);
        });
        fightingTweenScale.PlayForward();
    }

    void SetShow(ZEvent ev)
    {
        // ev.arg must be the PanelVO of the panel just opened; panels whose reID is None, or a
        // view without a transform, leave the bar as it is.
        PanelVO vo = (PanelVO)ev.arg;
        if (PanelData.GetPanelVO(vo.id).reID == PanelID.None || null == view.mTransform) return;  //过滤掉不需要在本UI显示的功能按钮

        // The main panel anchors the groups to the screen's left and right edges; every other
        // panel anchors both to the centre with wide fixed offsets.
        if (vo.id == PanelID.MainFace)
        {
            JSUtil.AddUIAnchorByPixel(view.Obj_left_go, UIAnchor.Side.Left, new Vector2(-2.0f, 554.5f), go, 1);
            JSUtil.AddUIAnchorByPixel(view.Obj_right_go, UIAnchor.Side.Right, new Vector2(-171.0f, 488.0f), go, 1);
        }
        else
        {
            JSUtil.AddUIAnchorByPixel(view.Obj_left_go, UIAnchor.Side.Center, new Vector2(-962f, 554.5f), go, 0);
            JSUtil.AddUIAnchorByPixel(view.Obj_right_go, UIAnchor.Side.Center, new Vector2(789f, 488.0f), go, 0);
        }

        tipWindow.Hide();

        // Must be set before SetBackBtnText, which reads currentPanelId, and before the back and
        // common prop buttons are next clicked.
        currentPanelId = vo.id;

        SetBackBtnText();

        // Prop ids are chosen before the view type so the visible prop elements already have their
        // icons and counts.
        SetProp(vo.id);
        SetCommonProp(vo.id);

        switch (vo.id)
        {
            case PanelID.MainFace:
                SetViewShow(TileViewType.Player_Strength_energy_Coins_Gold);
                break;

            case PanelID.ArenaFace:
            case PanelID.TopInfo:
            case PanelID.KruunuFace:
                SetViewShow(TileViewType.Back_Strength_Energy_Coins_Gold);
                break;

            case PanelID.HeroInfoFace:
            case PanelID.HeroStarTrainFace:
            case PanelID.TeamFace:
            case PanelID.EmbattleFace:
            case PanelID.EmbattleAttrInfoFace:
            case PanelID.MingGeFace:
                SetViewShow(TileViewType.Back_Power_Coins_Gold);
                break;

            case PanelID.ShiliFubenFace:
            case PanelID.ShiLiJieZhuFace:
            case PanelID.CrossRankFace:
            case PanelID.HallOfFameFace:
            case PanelID.HallOfFameChallengeFace:
            case PanelID.GveEntranceFace:
            case PanelID.GveCreatTeamFace:
            case PanelID.GveReqJionTeamFace:
            case PanelID.GveRoomFace:
            case PanelID.GveFightingRoomFace:
            case PanelID.PetAdventureMainFace:
            case PanelID.PetAdventureSureFace:
            case PanelID.PetLogFace:
            case PanelID.ExploreLandFace:
            case PanelID.ExploreLandInfoFace:
            case PanelID.ExploreLandEventFace:
            case PanelID.ExploreLandThiefFace:
                SetViewShow(TileViewType.Back);
                break;
            case PanelID.GoldBodyMainFace:
            case PanelID.GoldBodyRommFace:
            case PanelID.GoldBodyBuyFace:
                SetViewShow(TileViewType.Back_Strength_Energy_Coins_Gold);
                break;
            case PanelID.PvpFightForFace:
                SetViewShow(TileViewType.Back_Salary);
                break;
            case PanelID.SceneFace:
                SetViewShow(TileViewType.Back_Strength);
                break;
            case PanelID.RecommendTeamFace:
                SetViewShow(TileViewType.None);
                break;
            case PanelID.BiaocheMainFace:
                SetViewShow(TileViewType.Back_EscortTimes_robTime_Coins_Gold);
                break;
            case PanelID.HolidayActivityFace:
            case PanelID.MoneytreeFace:
                SetViewShow(TileViewType.Back_Prop01_Prop02_Coins_Gold);
                break;
            case PanelID.CrossCityWarFace:
                SetViewShow(TileViewType.Strength_Energy_Coins_Gold);
                break;
            case PanelID.GoldX5Face:
                SetViewShow(TileViewType.Strength_Energy_Coins_Gold);
                break;
            case PanelID.CrossBossMainFace:
            case PanelID.CrossBossReadyFace:
                SetViewShow(TileViewType.Back_Coins_Gold);
                break;
            case PanelID.OpenHaremTitleMain:
                SetViewShow(TileViewType.Harem_BookCover_Gold);
                break;
            case PanelID.OpenStarQuestFace:
                SetViewShow(TileViewType.Activity_StarQuest_Gold);
                break;
            // Any panel not listed gets the back button with stamina, energy, coins and gold.
            default:
                SetViewShow(TileViewType.Back_Strength_Energy_Coins_Gold);
                break;
        }
    }

    void SetViewShow(TileViewType viewType)
    {
        switch (viewType)
        {
            // Called with no objects, ShowObjectUI only hides everything.
            case TileViewType.None:
                ShowObjectUI();
                break;
            case TileViewType.Back:
                ShowObjectUI(view.Button_back_go);
                break;
            case TileViewType.Back_Salary:
                ShowObjectUI(view.Button_back_go, view.PlayerSalary_go);
                break;
            case TileViewType.Back_Strength:
                ShowObjectUI(view.Button_back_go.gameObject, view.PlayerStrength_go);
                break;
            case TileViewType.Back_Power_Coins_Gold:
                ShowObjectUI(view.Button_back_go, view.PlayerPowerNew_go, view.PlayerCoins_go, view.PlayerGold_go);
                break;
            case TileViewType.Back_Strength_Energy_Coins_Gold:
                ShowObjectUI(view.Button_back_go, view.PlayerStrength_go, view.PlayerEnergy_go, view.PlayerCoins_go, view.PlayerGold_go);
                break;
            case TileViewType.Back_EscortTimes_robTime_Coins_Gold:
                ShowObjectUI(view.Button_back_go, view.BiaocheEscortTimes_go, view.BiaocheRobTimes_go, view.PlayerCoins_go, view.PlayerGold_go);
                break;
            case TileViewType.Player_Strength_energy_Coins_Gold:
                ShowObjectUI(view.PlayerHead_go, view.PlayerStrength_go, view.PlayerEnergy_go, view.PlayerCoins_go, view.PlayerGold_go);
                break;
            case TileViewType.Back_Prop01_Prop02_Coins_Gold:
                ShowObjectUI(view.Button_back_go, view.Prop01_go, view.Prop02_go, view.PlayerCoins_go, view.PlayerGold_go);
                break;
            case TileViewType.Strength_Energy_Coins_Gold:
                ShowObjectUI(view.PlayerStrength_go, view.PlayerEnergy_go, view.PlayerCoins_go, view.PlayerGold_go);
                break;
            case TileViewType.Back_Coins_Gold:
                ShowObjectUI(view.Button_back_go, view.PlayerCoins_go, view.PlayerGold_go);
                break;
            case TileViewType.Harem_BookCover_Gold:
                ShowObjectUI(view.Button_back_go, view.CommonProp3_go, view.PlayerGold_go);
                break;
            case TileViewType.Activity_StarQuest_Gold:
                ShowObjectUI(view.Button_back_go, view.CommonProp3_go, view.PlayerGold_go, view.PlayerCoins_go);
                break;
        }

        //UI对齐
        int countNum = 0;
        // Walks the right group from its last child backwards and places each active one 294 units
        // further left: with coins and gold active, the later of them in the hierarchy sits at x 0
        // and the other at x -294. Inactive children are skipped and keep their positions; the
        // left group is never repacked.
        for (int i = view.Obj_right_go.transform.childCount - 1; i >= 0; i--)
        {
            Transform go = view.Obj_right_go.transform.GetChild(i);

            if (go.gameObject.activeSelf)
            {
                go.localPosition = new Vector3(countNum * 294, 0);
                countNum--;
            }
        }
    }

    /// <summary>
    /// 显示游戏物体
    /// </summary>
    /// <param name="objs"></param>
    void ShowObjectUI(params GameObject[] objs)
    {
        // Hides every element in uiAttList first, so only the given objects end up visible;
        // objects outside the list are activated but never hidden here.
        for (int i = 0; i < uiAttList.Count; i++)
        {
            uiAttList[i].SetActive(false);
        }

        for (int i = 0; i < objs.Length; i++)
        {
            objs[i].SetActive(true);
        }
    }

    /// <summary>
    /// 设置命名面板返回按钮文字
    /// </summary>
    void SetBackBtnText()
    {
        PanelVO vo = PanelData.GetPanelVO(currentPanelId);

        // The two gold body panels keep whatever title text is already on the label.
        switch (vo.id)
        {
            case PanelID.GoldBodyRommFace:
            case PanelID.GoldBodyBuyFace:
                return;
        }

        // Uses the panel's own title text when it has one; otherwise UI string 21.
        if (!string.IsNullOrEmpty(vo.tileNameText))
        {
            view.Label_panelName_txt.text = vo.tileNameText;
        }
        else
        {
            view.Label_panelName_txt.text = JSUtil.FormatUIString(21);
        }
    }

    /// <summary>
    /// 修改返回按钮文字
    /// </summary>
    /// <param name="ev"></param>
    void ChangeTileName(ZEvent ev)
    {
        // An event with an argument sets the title to that argument's text; a null event or
        // argument restores the current panel's default title.
        if (null != ev && null != ev.arg)
        {
            view.Label_panelName_txt.text = ev.arg.ToString();
        }
        else
        {
            SetBackBtnText();
        }
    }
}
