/*
 * Drives a cross-city war big-map panel: a scrollable, zoomable map that shows pooled city and
 * mountain items only near the visible center, along with map buffs, side buff slots, harem boss
 * models and icons, 30 drifting clouds and a mail badge. OnInit sizes the clip region, anchors
 * widgets and builds the pools. OnOpen then subscribes to events, requests server data and centers
 * on either the boss or a jump city. ZUpdate handles zoom input every frame, refreshes labels once
 * a second and re-requests war data every 300 seconds. Every move goes through SetCenter, which
 * clamps the position to the map and calls onClipMove to cull and fill items; the zoom factor
 * lives in data.realScaleFloat.
 */
using System;
using System.Collections.Generic;
using CEvent;
using UnityEngine;
using UI;

public class CrossCityWarFaceMdt : MediatorBase<CrossCityWarFaceView>, IZUpdate
{
    /// <summary>
    /// Shared war data that outlives this mediator. It holds the zoom factor, the city and mountain
    /// lists with their isShow flags, and the jump and open city IDs. It is set in OnInit and
    /// nulled in OnDestroy.
    /// </summary>
    private CrossCityWarData  data;
    private HaremData haremData;


    private GameObject cityItemGo;           //城市模板
    private GameObject mountainItemGo;           //山脉模板

    /// <summary>
    /// Pools of map items: entries flagged isFree are reused by GetCityItem and GetMountainItem
    /// before any new item is instantiated.
    /// </summary>
    private List<BigMapCityItem> cityItemList;
    private List<BigMapMountainItem> mountainItemList;

    /// <summary>
    /// The big-map buff list grows to match data.mapBuffList and surplus entries are hidden, never
    /// removed. The side buff list is bound once to the existing children of BuffList_grd, so it
    /// never grows.
    /// </summary>
    private List<BigMapBuffItem> bigMapBuffItemList;
    private List<CrossCityWarBuffItem> buffItemList;

    /// <summary>
    /// Both lists grow to the length of haremData.crossSerBossInfoList and are only hidden, not
    /// shrunk, when that list gets shorter.
    /// </summary>
    private List<HeroModelHaremItem> heroModelHaremItemList;
    private List<HaremBossIconItem> HaremBossIconItemList;
    private List<CloudEffectItem> cloudItemList;


    /// <summary>
    /// Last finger positions for pinch detection. They start at zero, so the first pinch frame
    /// compares against the origin.
    /// </summary>
    private Vector2 oldPosition1 = new Vector2();
    private Vector2 oldPosition2 = new Vector2();

    /// <summary>
    /// Margin in map units added around the visible rectangle, so items just outside the edge are
    /// already placed before they scroll in.
    /// </summary>
    private Vector2 offVec = new Vector2(300, 300);
    /// <summary>
    /// Replaced in OnInit with the panel's real view size; all culling and clamping use it.
    /// </summary>
    private Vector2 viewSize = new Vector2(1920, 1080);
    /// <summary>
    /// Zoom value captured at the start of ZUpdate, so a change made during the frame can be
    /// detected at its end.
    /// </summary>
    private float InitialScale = 0f;

    /// <summary>
    /// Zoom step per input. The bound is checked before the step is added, so the value stops at
    /// the first step that reaches or passes MaxScale or MinScale.
    /// </summary>
    private float ScaleSpeed = 0.05f;
    private float MaxScale = 1f;
    private float MinScale = 0.7f;
    /// <summary>
    /// Countdown that gates the once-per-second refresh block in ZUpdate.
    /// </summary>
    private float cityTime  = 0f;

    /// <summary>
    /// Handle of the most recently scheduled delayed call; OnClose stops this one.
    /// </summary>
    private uint delayID = 0;


    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.CrossCityWarFace);

        }
    }

    /// <summary>
    /// Number of panel depths this face uses; OnOpen places the chat small face one depth above
    /// view.panel.depth plus this count.
    /// </summary>
    public override int needPanelNum
    {
        get
        {
            return 5;
        }
    }

    /// <summary>
    /// Undoes OnOpen: it clears the pending jump so a later opening doesn't jump again, and removes
    /// the update and every listener added there. Hero data updates are dropped only for the close
    /// type named close.
    /// </summary>
    public override void OnClose()
    {
        data.jumpCityID = -1;
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("EV_CROSSCITYWAR_UPDATE_FACE", UpdateFace);
        ZEventCenter.RemoveEventListener("EV_WEIDU_UPDATA", UpdateEmailReadPoint);
        ZEventCenter.RemoveEventListener("EV_CROSSCITYWAR_JUMP", SetJumpTarget);
        ZEventCenter.RemoveEventListener("HAREM_UPDATEBOSSMODEL", UpdataHaremHero);
        ZEventCenter.RemoveEventListener("HAREM_CROSSCITYMOVECAMERA", MoveBossModel);
        if (closeType == IMediator.CloseType.close)
        {
            data.RemoveUpdateHeroData();
        }
        BehaviourUtil.StopCoroutine(delayID);
        ALDAREX.FaceCenter.CloseChatSmallFace();
    }

    /// <summary>
    /// Opening order: set panel depths, request war info, buffs and service state, then subscribe
    /// and center the map. The chat face opens one frame later through DelayCall.
    /// </summary>
    public override void OnOpen()
    {
        AllUpdate.AddUpdate(this);
        // The map panel and the upper layer sit one and two depths above the face, so the upper
        // widgets draw over the map.
        view.MainCity_pn.depth = view.depth + 1;
        view.UpGo_pn.depth = view.depth + 2;

        MsgCrossCityWar.Instance.ReqCrossCityWarInfo();
        MsgCrossCityWar.Instance.ReqCrossCityWarCityBuffList();
        MsgCrossCityWar.Instance.ReqCrossServiceIsOpen();
        ZEventCenter.AddEventListener("EV_WEIDU_UPDATA", UpdateEmailReadPoint);
        ZEventCenter.AddEventListener("EV_CROSSCITYWAR_UPDATE_FACE", UpdateFace);
        ZEventCenter.AddEventListener("EV_CROSSCITYWAR_JUMP", SetJumpTarget);
        ZEventCenter.AddEventListener("HAREM_UPDATEBOSSMODEL", UpdataHaremHero);
        ZEventCenter.AddEventListener("HAREM_CROSSCITYMOVECAMERA", MoveBossModel);

        // An openMethod of 0 centers on the harem boss; any other value uses the pending jump city
        // and open city.
        if (haremData.openMethod == 0)
        {
            MoveBossModel(null);
        }
        else
        {
            SetJumpTarget(null);
        }
        
        data.AddUpdateHeroData();
        delayID = BehaviourUtil.DelayCall(Time.deltaTime, () =>
            {
                ALDAREX.FaceCenter.OpenChatSmallFace(ChatSmallPanelType.CrossCity,false, view.panel.depth + needPanelNum + 1);
            });
    }

    /// <summary>
    /// One-time setup. Clip size, container offsets and shared data must be ready before the first
    /// onClipMove(null) call at the end.
    /// </summary>
    public override void OnInit()
    {
        JSUtil.AddUIAnchorByPixel(view.MycityInfo_go, UIAnchor.Side.Left, new Vector2(0, 0), go);
        JSUtil.AddUIAnchorByPixel(view.BuffList_go, UIAnchor.Side.Left, new Vector2(0, 0), go);
        JSUtil.AddUIAnchorByPixel(view.RightDown_go, UIAnchor.Side.Right, new Vector2(0, 0), go);

        // The width follows the screen aspect at a fixed height; for example, a view height of
        // 1080 on a 2340×1080 screen gives a width of 2340.
        int height = (int) view.MainCity_pn.GetViewSize().y;
        int width = (int) (view.MainCity_pn.GetViewSize().y * (1.0f * Screen.width / Screen.height));
        view.MainCity_pn.baseClipRegion = new Vector4(0, 0, width, height);
        // The wheel must not scroll the panel, because ZUpdate uses it for zoom in the editor.
        view.MainCity_pn.GetComponent<UIScrollView>().scrollWheelFactor = 0;

        viewSize = view.MainCity_pn.GetViewSize();
        // Puts the origin of each map container at the panel's top-left corner, so map positions
        // run right in x and downward (negative) in y; SetCenter's clamping assumes this layout.
        view.City_go.transform.localPosition = new Vector3(-viewSize.x * .5f,viewSize.y * .5f,300);
        view.Mountain_go.transform.localPosition = new Vector3(-viewSize.x * .5f,viewSize.y * .5f,300);
        view.BigMap_sp.transform.localPosition = new Vector3(-viewSize.x * .5f, viewSize.y * .5f, 300);
        
        data = ALDAREX.GameDataMgr.crossCityWarData;
        haremData = ALDAREX.GameDataMgr.haremData;

        // The data is initialised before onClipMove, because that reads mapCityList and
        // mapMountainList.
        data.InitData();
        view.MainCity_pn.onClipMove += onClipMove;

        cityItemList = new List<BigMapCityItem>();
        mountainItemList = new List<BigMapMountainItem>();
        cloudItemList = new List<CloudEffectItem>();
        bigMapBuffItemList = new List<BigMapBuffItem>();
        buffItemList = new List<CrossCityWarBuffItem>();
        heroModelHaremItemList = new List<HeroModelHaremItem>();
        HaremBossIconItemList = new List<HaremBossIconItem>();
        ItemBase.ClearItemBase(cityItemList);
        ItemBase.ClearItemBase(mountainItemList);
        ItemBase.ClearItemBase(cloudItemList);


        // Asset slots used here and later: 0 city, 1 mountain, 2 cloud, 3 big-map buff, 4 boss
        // model, 5 boss icon.
        var assets = view.mTransform.GetComponent<AssetGOList>();
        cityItemGo = assets.goList[0];               //城市模板
        mountainItemGo = assets.goList[1];           //山脉模板

        var cloudEffectGo = assets.goList[2];

        // A fixed set of 30 clouds is created up front and animated every frame in ZUpdate.
        for (int i = 0; i < 30; i++)
        {
            GameObject itemGo =  NGUITools.AddChild(view.CloudEffect_go, cloudEffectGo);
            CloudEffectItem cloud = new CloudEffectItem();
            cloud.OnAwake(itemGo);
            cloud.Init();
            cloudItemList.Add(cloud);
        }

        // The number of side buff slots equals the number of children already under BuffList_grd;
        // buffs beyond that count are not shown.
        for (int i = 0; i < view.BuffList_grd.transform.childCount; i++)
        {
            var buffGo = view.BuffList_grd.transform.GetChild(i).gameObject;
            CrossCityWarBuffItem cityWarBuffItem = new CrossCityWarBuffItem();
            cityWarBuffItem.OnAwake(buffGo);
            buffItemList.Add(cityWarBuffItem);
        }
        
        // A null panel skips the 0.1-second throttle, so the first fill always runs.
        onClipMove(null);
        UIEventListener.Get(view.Mail_sp.gameObject).onClick = OnMailClick;
        UIEventListener.Get(view.Rank_sp.gameObject).onClick = OnRankClick;
        UIEventListener.Get(view.Exchange_sp.gameObject).onClick = OnExchangeClick;
        UIEventListener.Get(view.Explain_sp.gameObject).onClick = OnExplainClick;
        UIEventListener.Get(view.Back_sp.gameObject).onClick = OnBackClick;
        UIEventListener.Get(view.MyCity01_txt.gameObject).onClick = OnCity01Click;
        UIEventListener.Get(view.MyCity02_txt.gameObject).onClick = OnCity02Click;
        UIEventListener.Get(view.MyCity03_txt.gameObject).onClick = OnCity03Click;
    }

    /// <summary>
    /// Resets isShow on the shared map entries; otherwise the next opening would treat them as
    /// already shown and spawn no items. Boss models were instantiated outside NGUI's AddChild, so
    /// their objects are destroyed and their slots nulled before the pools are cleared.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        for (int i = 0; i < data.mapCityList.Count; i++) {
			data.mapCityList [i].isShow = false;
		}
		for (int i = 0; i < data.mapMountainList.Count; i++) {
			data.mapMountainList [i].isShow = false;
		}
        for (int i = 0; i < heroModelHaremItemList.Count; i++) {
            if (heroModelHaremItemList[i] != null)
            {
                GameObject.Destroy(heroModelHaremItemList[i].mTransform.gameObject);
                heroModelHaremItemList[i] = null;
            }
        }

        data = null;
        cityItemGo = null;
        ItemBase.ClearItemBase(cityItemList);
        ItemBase.ClearItemBase(mountainItemList);
        ItemBase.ClearItemBase(cloudItemList);
        ItemBase.ClearItemBase(bigMapBuffItemList);
        ItemBase.ClearItemBase(heroModelHaremItemList);
        ItemBase.ClearItemBase(HaremBossIconItemList);
    }

    /// <summary>
    /// Rebuilds the player's city list on each click and centers on the first city only if one
    /// exists; the second and third buttons follow the same pattern with indexes 1 and 2.
    /// </summary>
    void OnCity01Click(GameObject go)
    {
        data.SetSelfCityList();
        if (data.selfCityList.Count>0)
        {
            SetCenter(data.selfCityList[0].GetPosition());
        }
        
    }

    void OnCity02Click(GameObject go)
    {
        data.SetSelfCityList();
        if (data.selfCityList.Count > 1)
        {
            SetCenter(data.selfCityList[1].GetPosition());
        }
    }

    void OnCity03Click(GameObject go)
    {
        data.SetSelfCityList();
        if (data.selfCityList.Count > 2)
        {
            SetCenter(data.selfCityList[2].GetPosition());
        }
    }

    void OnMailClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenYouJian();
    }

    void OnRankClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenCrossCityWarRankFace();
    }

    void OnExchangeClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenShopFace(new object[] { 12 });
    }

    void OnExplainClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(40912), JSUtil.FormatUIString(40913));
    }

    void OnBackClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseCrossCityWarFace();
    }

    /// <summary>
    /// Handler for the server update event: it refreshes labels, visible cities, the mail badge and
    /// buffs in one pass.
    /// </summary>
    void UpdateFace(CEvent.ZEvent e)
    {
        UpdateSelfCity();
        UpdateDate();
        UpdateEmailReadPoint(null);
        UpdateBigMapBuff();
    }

    /// <summary>
    /// Consumes the jump city first. When openCityID is positive, it opens that city's info face
    /// 0.1 seconds later, after setting curCityUnit from mapCityDic.
    /// </summary>
    void  SetJumpTarget(CEvent.ZEvent go)
    {
        MoveTargetCity();

        if (data.openCityID > 0)
        {
            delayID = BehaviourUtil.DelayCall(0.1f, () =>
            {
                data.curCityUnit = data.mapCityDic[data.openCityID];
                ALDAREX.FaceCenter.OpenCrossCityWarInfoFace();
            });
        }
    }

    /// <summary>
    /// The badge shows the unread count capped at "99+", so 120 shows as "99+". When this runs from
    /// the event (go not null) and the player owns a city, updateCityInfoTime is set 299 seconds
    /// back, so ZUpdate's 300-second check passes within about a second and war data is
    /// re-requested.
    /// </summary>
    void UpdateEmailReadPoint(CEvent.ZEvent go)
    {
        if (ALDAREX.GameDataMgr.youJianData.setWeiDuShuLiang() > 0)
        {
            view.EmailReadPoint_go.SetActive(true);
            view.EmailReadPoint_txt.text = ALDAREX.GameDataMgr.youJianData.weiDuShuLiang > 99? "99+" : ALDAREX.GameDataMgr.youJianData.weiDuShuLiang.ToString();
            data.SetSelfCityList();
            if (data.selfCityList.Count>0 && go != null)
            {
                data.updateCityInfoTime = Time.time - 299;
                return;
            }
        }
        else
        {
            view.EmailReadPoint_go.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Fills the three owned-city labels in order; slots with no city show UI string 40954.
    /// </summary>
    void UpdateSelfCity()
    {
        data.SetSelfCityList();
        if (data.selfCityList.Count > 0)
        {
            view.MyCity01_txt.text = data.selfCityList[0].GetOccupyTimeInfo();
        }
        else
        {
            view.MyCity01_txt.text = JSUtil.FormatUIString(40954);
        }

        if (data.selfCityList.Count > 1)
        {
            view.MyCity02_txt.text = data.selfCityList[1].GetOccupyTimeInfo();
        }
        else
        {
            view.MyCity02_txt.text = JSUtil.FormatUIString(40954);
        }

        if (data.selfCityList.Count > 2)
        {
            view.MyCity03_txt.text = data.selfCityList[2].GetOccupyTimeInfo();
        }
        else
        {
            view.MyCity03_txt.text = JSUtil.FormatUIString(40954);
        }
    }

    /// <summary>
    /// Refreshes only the city items in use; free pooled items are skipped.
    /// </summary>
    void UpdateDate()
    {
        for (int i = 0; i < cityItemList.Count; i++)
        {
            if (!cityItemList[i].isFree)
            {
                cityItemList[i].UpdateItem();
            }
        }
    }

    /// <summary>
    /// Grows the pool by the shortfall, then binds items by index. For example, with 2 items and 5
    /// buffs it spawns 3; if later only 3 buffs remain, items 3 and 4 are hidden.
    /// </summary>
    void UpdateBigMapBuff()
    {
        if (bigMapBuffItemList.Count < data.mapBuffList.Count)
        {
            int spawnNum = data.mapBuffList.Count - bigMapBuffItemList.Count;
            var buffGo = view.mTransform.GetComponent<AssetGOList>().goList[3];

            for (int i = 0; i < spawnNum; i++)
            {
                GameObject itemGo = NGUITools.AddChild(view.BigMapBuff_go, buffGo);
                BigMapBuffItem buffItem = new BigMapBuffItem();
                buffItem.OnAwake(itemGo);
                bigMapBuffItemList.Add(buffItem);
            }
        }

        for (int i = 0; i < bigMapBuffItemList.Count; i++)
        {
            if (i < data.mapBuffList.Count)
            {
                bigMapBuffItemList[i].UpdateItem(data.mapBuffList[i]);
            }
            else
            {
                bigMapBuffItemList[i].HideItem();
            }
        }

        for (int i = 0; i < buffItemList.Count; i++)
        {
            if (i < data.buffList.Count)
            {
                buffItemList[i].UpdateItem(data.buffList[i]);
            }
            else
            {
                buffItemList[i].HideItem();
            }
        }
    }

    /// <summary>
    /// Does nothing below the player level given by openCrossBeauty. New models and icons are
    /// created for the shortfall, and the loops after that re-bind every item to its matching boss
    /// entry by index and hide the surplus.
    /// </summary>
    void UpdataHaremHero(CEvent.ZEvent e)
    {
        if (ALDAREX.GameDataMgr.playerData.Level < haremData.openCrossBeauty)
        {
            return;
        }

        if (heroModelHaremItemList.Count < haremData.crossSerBossInfoList.Count)
        {
            int spawnNum = haremData.crossSerBossInfoList.Count - heroModelHaremItemList.Count;
            var ModelGo = view.mTransform.GetComponent<AssetGOList>().goList[4];

            for (int i = 0; i < spawnNum; i++)
            {
                GameObject itemGo = GameObject_Instantiate.Instantiate(ModelGo);
                GameObject_Hierarchy.ChangeParent(itemGo, view.HeroModel_go, true);

                HeroModelHaremItem modelItem = new HeroModelHaremItem();
                modelItem.OnAwake(itemGo);
                modelItem.InitModel(haremData.crossSerBossInfoList[i]);
                heroModelHaremItemList.Add(modelItem);
            }
        }

        if (HaremBossIconItemList.Count < haremData.crossSerBossInfoList.Count)
        {
            int spawnNum = haremData.crossSerBossInfoList.Count - HaremBossIconItemList.Count;
            var ModelGo = view.mTransform.GetComponent<AssetGOList>().goList[5];

            for (int i = 0; i < spawnNum; i++)
            {
                GameObject itemGo = GameObject_Instantiate.Instantiate(ModelGo);
                GameObject_Hierarchy.ChangeParent(itemGo, view.Grid_BossModelIcon_grd.gameObject, true);

                HaremBossIconItem modelItem = new HaremBossIconItem();
                modelItem.OnAwake(itemGo);
                modelItem.RefreshBossIcon(haremData.crossSerBossInfoList[i]);
                HaremBossIconItemList.Add(modelItem);
            }

            // Asks the grid to lay out the new icons on its next update.
            view.Grid_BossModelIcon_grd.repositionNow = true;
        }

        for (int i = 0; i < heroModelHaremItemList.Count; i++)
        {
            if (i < haremData.crossSerBossInfoList.Count)
            {
                heroModelHaremItemList[i].InitModel(haremData.crossSerBossInfoList[i]);
            }
            else
            {
                heroModelHaremItemList[i].HideItem();
            }
        }

        for (int i = 0; i < HaremBossIconItemList.Count; i++)
        {
            if (i < haremData.crossSerBossInfoList.Count)
            {
                HaremBossIconItemList[i].RefreshBossIcon(haremData.crossSerBossInfoList[i]);
            }
            else
            {
                HaremBossIconItemList[i].HideItem();
            }
        }

            // Lays the grid out immediately and flags it again, so hidden and refreshed icons are
            // arranged at once and on the next update.
            view.Grid_BossModelIcon_grd.Reposition();
            view.Grid_BossModelIcon_grd.repositionNow = true;
    }

    /// <summary>
    /// Called only when the zoom changed this frame; it rescales the effects of in-use cities and
    /// all map buffs.
    /// </summary>
    void UpdateCityScale()
    {
        for (int i = 0; i < cityItemList.Count; i++)
        {
            if (!cityItemList[i].isFree)
            {
                cityItemList[i].SetEffectScale();
            }
        }

        for (int i = 0; i < bigMapBuffItemList.Count; i++)
        {
            bigMapBuffItemList[i].SetEffectScale();
        }
    }

    /// <summary>
    /// One-shot jump: it centers on the city and resets jumpCityID to -1, so later calls do
    /// nothing.
    /// </summary>
    void MoveTargetCity()
    {
        if (data.jumpCityID > 0)
        {
            SetCenter(data.mapCityDic[data.jumpCityID].GetPosition());
            data.jumpCityID = -1;
        }
    }

    /// <summary>
    /// Picks the newest boss unit if none is current, then centers on it. If isOpenBeautySan is
    /// set, the snatch face opens 0.1 seconds later and the flag is cleared.
    /// </summary>
    void MoveBossModel(CEvent.ZEvent e)
    {
        if (haremData.nowBossUnit == null && haremData.RetrunNewBossUnit() != null)
        {
            haremData.nowBossUnit = haremData.RetrunNewBossUnit();
        }

        if (haremData.nowBossUnit != null)
        {
            SetCenter(haremData.nowBossUnit.BossPos);
        }
        if (haremData.isOpenBeautySan && haremData.nowBossUnit != null)
        {
            delayID = BehaviourUtil.DelayCall(0.1f, () =>
                {
                    ALDAREX.FaceCenter.OpenHaremSnatchBeautyFace();
                    haremData.isOpenBeautySan = false;
                });
        }
    }

    /// <summary>
    /// Time of the last culling pass. Calls from panel movement (non-null panel) run at most once
    /// per 0.1 seconds, while null calls from code always run.
    /// </summary>
    private float clipTime = 0;
    private Vector3 centerVec = new Vector3();
    /// <summary>
    /// Culling pass. First, pooled items that lie outside the margin-widened view are hidden, which
    /// frees them for reuse. Then each data entry flips isShow: an entry leaving the view only
    /// drops its flag, and an entry entering takes a pooled item. The flag ensures each entry gets
    /// at most one item per entry.
    /// </summary>
    void onClipMove(UIPanel panel)
    {
        if(Time.time -clipTime <0.1f && panel != null)
        {
            return;
        }
        clipTime = Time.time;

        centerVec = GetCenterVector3();

        for (int i = 0; i < cityItemList.Count; i++)
        {
            if (!cityItemList[i].isFree && !IsInCenter(cityItemList[i].mTransform.localPosition, offVec))
            {
                cityItemList[i].HideItem();
            }
        }

        for (int i = 0; i < mountainItemList.Count; i++)
        {
            if (!mountainItemList[i].isFree && !IsInCenter(mountainItemList[i].mTransform.localPosition, offVec))
            {
                mountainItemList[i].HideItem();
            }
        }

		for (int i = 0; i < data.mapCityList.Count; i++) {
            if (data.mapCityList[i].isShow)
            {
                if (!IsInCenter(data.mapCityList[i].GetPosition(), offVec))
                {
                    data.mapCityList[i].isShow = false;
                }
            }else
            {
                if (IsInCenter(data.mapCityList[i].GetPosition(), offVec))
                {
                    data.mapCityList[i].isShow = true;
                    BigMapCityItem currSaveOrderItem = GetCityItem();
                    currSaveOrderItem.UpdateItem(data.mapCityList[i]);
                }
            }
			
		}
		for (int i = 0; i < data.mapMountainList.Count; i++) {
            if (data.mapMountainList[i].isShow)
            {
                if (!IsInCenter(data.mapMountainList[i].GetPosition(), offVec))
                {
                    data.mapMountainList[i].isShow = false;
                }
            }else
            {
                if (IsInCenter(data.mapMountainList[i].GetPosition(), offVec))
                {
                    data.mapMountainList[i].isShow = true;
                    BigMapMountainItem currSaveOrderItem = GetMountainItem();
                    currSaveOrderItem.UpdateItem(data.mapMountainList[i]);
                }
            }
            
		}
    }

    /// <summary>
    /// Returns the first free pooled city item; if none is free, it adds a new child under City_go
    /// from the city template and appends it.
    /// </summary>
    BigMapCityItem GetCityItem()
    {
        for (int i = 0; i < cityItemList.Count; i++)
        {
            if (cityItemList[i].isFree){
                return cityItemList[i];
            }
        }
        GameObject go = NGUITools.AddChild(view.City_go, cityItemGo);
        BigMapCityItem item = new BigMapCityItem();
        item.OnAwake(go);
        cityItemList.Add(item);

        return cityItemList[cityItemList.Count-1];

    }

    /// <summary>
    /// Same pooling for mountains, with new items added under Mountain_go.
    /// </summary>
    BigMapMountainItem GetMountainItem()
    {
        for (int i = 0; i < mountainItemList.Count; i++)
        {
            if (mountainItemList[i].isFree){
                return mountainItemList[i];
            }
        }
        GameObject go = NGUITools.AddChild(view.Mountain_go, mountainItemGo);
        BigMapMountainItem item = new BigMapMountainItem();
        item.OnAwake(go);
        mountainItemList.Add(item);
        
        return mountainItemList[mountainItemList.Count - 1];

    }

    /// <summary>
    /// Runs while two fingers are down and either one moved. A growing finger distance zooms in and
    /// a shrinking one zooms out, by one ScaleSpeed step per frame; SetCenter() keeps the current
    /// map point centered.
    /// </summary>
    private void ScrollWheel()
    {
        Touch TouchInfo1 = Input.GetTouch(0);
        if (TouchInfo1.phase != TouchPhase.Moved)
        {
            TouchInfo1 = Input.GetTouch(1);
            if (TouchInfo1.phase != TouchPhase.Moved)
            {
                return;
            }
        }
        TouchInfo1 = Input.GetTouch(0);
        Vector3 newPosition1 = TouchInfo1.position;
        TouchInfo1 = Input.GetTouch(1);
        Vector3 newPosition2 = TouchInfo1.position;
        if (isEnlarge(oldPosition1, oldPosition2, newPosition1, newPosition2))
        {
            if (data.realScaleFloat < MaxScale)
            {
                data.realScaleFloat += ScaleSpeed;
                SetCenter();
            }
        }else
        {
            if (data.realScaleFloat > MinScale)
            {
                data.realScaleFloat -= ScaleSpeed;
                SetCenter();
            }
            
        }
        oldPosition1 = newPosition1;
        oldPosition2 = newPosition2;
    }
    /// <summary>
    /// Compares Euclidean finger distances. Old 100 and new 120 returns true; equal distances
    /// return false and count as zoom-out.
    /// </summary>
    bool isEnlarge(Vector2 oP1, Vector2 oP2, Vector2 nP1, Vector2 nP2)
    {
        
        float leng1 = Mathf.Sqrt((oP1.x - oP2.x) * (oP1.x - oP2.x) + (oP1.y - oP2.y) * (oP1.y - oP2.y));
        float leng2 = Mathf.Sqrt((nP1.x - nP2.x) * (nP1.x - nP2.x) + (nP1.y - nP2.y) * (nP1.y - nP2.y));
        if (leng1 < leng2)

        {
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// The visible area in map units is viewSize divided by the scale. For example, 1920×1080 at
    /// scale 0.8 gives 2400×1350, so a point counts if it lies within 1200+300 horizontally and
    /// 675+300 vertically of centerVec.
    /// </summary>
    bool IsInCenter(Vector3 pos,Vector2 offVec)
    {
        Vector2 visibleRect =  viewSize * (1f / data.realScaleFloat);
        if (Mathf.Abs(pos.x - centerVec.x) < visibleRect.x * .5f + offVec.x && Mathf.Abs(pos.y - centerVec.y) < visibleRect.y * .5f + offVec.y){
            return true;
        }
        return false;
    }

    /// <summary>
    /// Converts the panel's world corners into map-local space and returns the midpoint of corners
    /// 0 and 2, which are opposite corners of the panel.
    /// </summary>
    Vector3 GetCenterVector3()
    {
        Vector3[] worldCorners = view.MainCity_pn.worldCorners;
        for (int i = 0; i < 4; i++)
        {
            Vector3 vec3 = worldCorners[i];
            vec3 = view.Mountain_go.transform.InverseTransformPoint(vec3);
            worldCorners[i] = vec3;
        }
        return Vector3.Lerp(worldCorners[0], worldCorners[2], 0.5f);
    }

    /// <summary>
    /// Captures the center before applying the new scale, so zooming keeps the same map point in
    /// the middle.
    /// </summary>
    void SetCenter()
    {
        Vector3 temp =  GetCenterVector3();
        view.Scale_go.transform.localScale = Vector3.one * data.realScaleFloat;
        SetCenter(temp);
    }

    /// <summary>
    /// Turns a map point into a panel offset: it scales the point, shifts it by half the scaled
    /// view, then clamps it so the view stays on the BigMap_sp sprite. At scale 1 with a 1920×1080
    /// view, the point's x is kept between 960 and width minus 960, and y between -540 and minus
    /// (height minus 540).
    /// </summary>
    public void SetCenter(Vector3 center)
    {
        center *= data.realScaleFloat;
        Vector2 temp = viewSize * data.realScaleFloat * .5f;
        Vector2 vsize = viewSize * .5f;
        center = new Vector3(center.x - temp.x,center.y + temp.y, 0);

        if (center.x < vsize.x - temp.x)
        {
            center.x = vsize.x - temp.x;
        }
        if (center.x > view.BigMap_sp.width * data.realScaleFloat - temp.x - vsize.x)
        {
            center.x = view.BigMap_sp.width * data.realScaleFloat - temp.x - vsize.x;
        }
        if (center.y > temp.y - vsize.y)
        {
            center.y = temp.y - vsize.y;
        }
        if (center.y < -view.BigMap_sp.height * data.realScaleFloat + temp.y + vsize.y)
        {
            center.y = -view.BigMap_sp.height * data.realScaleFloat + temp.y + vsize.y;
        }
        // The panel moves opposite to the offset and clipOffset mirrors it, so the clipped region
        // stays over the same content; the unthrottled cull then refreshes the items.
        view.MainCity_pn.transform.localPosition = new Vector3(-center.x, -center.y,0);
        
        view.MainCity_pn.clipOffset = new Vector2(-view.MainCity_pn.transform.localPosition.x, -view.MainCity_pn.transform.localPosition.y);
        onClipMove(null);
    }

    public void ZUpdate()
    {
        InitialScale = data.realScaleFloat;
        if (Input.GetKeyDown(KeyCode.I))
        {
            SetCenter(data.mapCityList[0].GetPosition());
        }

        if (Application.isEditor)
        {
            if (Input.GetAxis("Mouse ScrollWheel") < 0 && data.realScaleFloat < MaxScale)
            {
                data.realScaleFloat += ScaleSpeed;
                SetCenter();
            }
            if (Input.GetAxis("Mouse ScrollWheel") > 0 && data.realScaleFloat > MinScale)
            {
                data.realScaleFloat -= ScaleSpeed;
                SetCenter();
            }
        }
        else
        {
            if (Input.touchCount == 2)       //抢屏
            {
                if (view.dragScroll_go.activeSelf)
                {
                    view.dragScroll_go.SetActive(false);
                }

                ScrollWheel();

            }else
            {
                if (!view.dragScroll_go.activeSelf)
                {
                    view.dragScroll_go.SetActive(true);
                }
            }
        }


        // Work done once per second: the owned-city labels, the 300-second server re-request, and
        // the timers on boss models and icons.
        cityTime -= Time.deltaTime;
        if (cityTime < 0)
        {
            cityTime = 1f;
            UpdateSelfCity();

            if (Time.time - data.updateCityInfoTime > 300f)
            {
                data.updateCityInfoTime = Time.time;
                MsgCrossCityWar.Instance.ReqCrossCityWarInfo();
                MsgCrossCityWar.Instance.ReqCrossCityWarCityBuffList();
            }

            for (int i = 0; i < heroModelHaremItemList.Count; i++)
            {
                heroModelHaremItemList[i].ZUpdata();
            }

            for (int i = 0; i < HaremBossIconItemList.Count; i++)
            {
                HaremBossIconItemList[i].ZUpdate();
            }
        }


        // Clouds animate every frame, outside the once-per-second gate.
        for (int i = 0; i < cloudItemList.Count; i++)
        {
            cloudItemList[i].UpdateBird();
        }

        // Effects are rescaled only when the zoom value changed during this frame.
        if (InitialScale != data.realScaleFloat)
        {
            UpdateCityScale();
        }
    }
}
