/*
 * Shows one area of a contested map: up to twelve seat items placed by star-level layouts, union
 * shares, a buff change button, a countdown, a fight result panel and pooled light and HP effects.
 * SetData stores the area, and opening requests its details. The reply stores areaInfo and sets a
 * flag, and the per-frame update then rebuilds the items once, refreshes the countdown and ticks
 * each item. Area-list updates close the panel when the area's state becomes 0, and closing sends
 * a request for the shown area's location.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Ixlarel.Asset;
using CEvent;
using UI;
using ZMG;

public class GrabInterServiceAreaFaceMdt : MediatorBase<GrabInterServiceAreaFaceView>, IZUpdate
{
    /// <summary>
    /// 光效最大数量
    /// </summary>
    private const int MAX_EFFECT_NUM = 100;


    /// <summary>
    /// 12个item对象
    /// </summary>
    public List<GISAUnit> itemList;

    /// <summary>
    /// 当前位置
    /// </summary>
    public List<Vector3> curPositionList;

    /// <summary>
    /// 当前颜色
    /// </summary>
    public List<string> curColourList;

    // 是否要刷新
    bool isUpdate;

    /// <summary>
    /// 胜利光效列表
    /// </summary>
    List<GISALightEffectItem> lightList;

    /// <summary>
    /// 坑扣血列表
    /// </summary>
    List<GISAHPEffectItem> hpList;

    /// <summary>
    /// 记录当前的index
    /// </summary>
    private int curIndex;

    /// <summary>
    /// 地皮信息
    /// </summary>
    private GrabInterServiceData.AreaInfo areaInfo;

    /// <summary>
    ///时间
    /// </summary>
    public int time;

    //地图信息
    private GrabInterServiceData.Area gisdArea;

    /// <summary>
    /// Only the first argument is read, as the area to show; null or empty arguments leave gisdArea
    /// unchanged.
    /// </summary>
    public override void SetData(params object[] datas)
    {
        if (null != datas && datas.Length != 0)
        {
            gisdArea = (GrabInterServiceData.Area)datas[0];
        }
    }

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.GrabInterServiceAreaFace); }
    }

    public override int needPanelNum
    {
        get { return 2; }
    }

    public override void OnInit()
    {
        // -2 never equals star - 1 for the handled star values 2 to 5, so the first UpdateItem
        // picks a layout for any of them.
        curIndex = -2;
        itemList = new List<GISAUnit>();
        lightList = new List<GISALightEffectItem>();
        hpList = new List<GISAHPEffectItem>();

        // The twelve seat items exist only once the prefab load completes; until then itemList is
        // empty, so the update and layout loops do nothing, and items created later get data on
        // the next rebuild.
        AssetMgr.LoadAssetAsync("UI/GrabInterServiceUI/GISAItem.prefab", ao =>
        {
            GameObject item = (GameObject)ao.GetAsset();
            for (int i = 0; i < 12; i++)
            {
                GameObject go = NGUITools.AddChild(view.startItem_go, item);
                GISAUnit unit = new GISAUnit();
                unit.OnAwake(go);
                itemList.Add(unit);
            }
        });

        UIEventListener.Get(view.result_go).onClick = go =>
        {
            view.result_pn.gameObject.SetActive(false);
        };

        UIEventListener.Get(view.chatbtn_sp.gameObject).onClick = go =>
        {
            ALDAREX.FaceCenter.OpenLiaoTian(ChatType.Union);
        };

        // The buff change is requested only when the player's gold covers buffCost; otherwise a
        // float text is shown.
        UIEventListener.Get(view.ChangeBtn_sp.gameObject).onClick = (u) =>
        {
            if (areaInfo.buffCost <= ALDAREX.GameDataMgr.playerData.Gold)
            {
                MsgGrabInterService.Instance.Req15113();
            }
            else
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_9003, 0, new object[] { JSUtil.FormatUIString(3222) });
            }
        };
        // The area's location is stored in the shared data before the ranking face opens.
        UIEventListener.Get(view.IntegralTopBtn_sp.gameObject).onClick = (g) =>
        {
            ALDAREX.GameDataMgr.grabInterServiceData.curLoation = gisdArea.location;
            ALDAREX.FaceCenter.OpenGrabInterServiceAreaRankFace();
        };

        // This listener is added at init and removed only in OnDestroy, so event 15108 closes the
        // face even after OnClose; the other listeners follow open and close.
        ZEventCenter.AddEventListener("GRABINTERSERVICE_15108", OnData15108);
    }

    public override void OnDestroy()
    {
        ItemBase.ClearItemBase(lightList);
        ItemBase.ClearItemBase(hpList);
        lightList.Clear();
        hpList.Clear();
        curPositionList = null;
        ItemBase.ClearItemBase(itemList);
        ZEventCenter.RemoveEventListener("GRABINTERSERVICE_15108", OnData15108);
        base.OnDestroy();
    }

    public override void OnOpen()
    {
        // The result panel sits two depths above the view and the start panel one, so results draw
        // over the seats.
        view.result_pn.depth = view.depth + 2;
        view.start_pn.depth = view.depth + 1;

        ZEventCenter.AddEventListener("GRABINTERSERVICE_15105", OnData);
        ZEventCenter.AddEventListener("GRABINTERSERVICE_15111", OnResult);
        ZEventCenter.AddEventListener("GRABINTERSERVICE_15106", OnData15106);
        ZEventCenter.AddEventListener("GISA_PALY_LIGHT", PlayLightEffect);
        ZEventCenter.AddEventListener("GISA_PALY_HP", PlayHpEffect);

        // With an area set, details are requested for its location and arrive through OnData;
        // without one, only the countdown is refreshed.
        if (gisdArea != null)
        {
            MsgGrabInterService.Instance.Req15105(gisdArea.location);
        }
        else
        {
            SetLastTime();
        }


        view.Effect_go.SetActive(false);
        view.result_pn.gameObject.SetActive(false);
        AllUpdate.AddUpdate(this);
    }

    /// <summary>
    /// Light effects are reset and seats hidden so a reopened face starts blank; the closing
    /// request is sent only if area info was ever received.
    /// </summary>
    public override void OnClose()
    {
        for (int i = 0; i < lightList.Count; i++)
        {
            lightList[i].ResetEffect();

        }
        for (int i = 0; i < lightList.Count; i++)
        {
            lightList[i].ResetEffect();
        }
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].SetHide();
        }
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("GRABINTERSERVICE_15105", OnData);
        ZEventCenter.RemoveEventListener("GRABINTERSERVICE_15106", OnData15106);
        ZEventCenter.RemoveEventListener("GRABINTERSERVICE_15111", OnResult);
        ZEventCenter.RemoveEventListener("GISA_PALY_LIGHT", PlayLightEffect);
        ZEventCenter.RemoveEventListener("GISA_PALY_HP", PlayHpEffect);

        if (areaInfo != null)
        {
            MsgGrabInterService.Instance.Req15109(areaInfo.location);
        }
    }

    /// <summary>
    /// Nothing runs until area info arrives; the layout is rebuilt at most once per flagged change,
    /// while each item's Update runs every frame.
    /// </summary>
    public void ZUpdate()
    {
        if (null == areaInfo)
        {
            return;
        }

        SetLastTime();

        if (isUpdate)
        {
            UpdateItem();
            isUpdate = false;
        }

        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].Update();
        }
    }

    /// <summary>
    /// Only flags a rebuild, which ZUpdate performs on the next frame, and only when both the area
    /// and its info are known.
    /// </summary>
    void SetView()
    {
        if (gisdArea == null || areaInfo == null)
            return;

        isUpdate = true;
    }
    void SetLastTime()
    {
        // Text is rewritten only when canFightAt changes, and a negative value clears it; because
        // time starts at 0, a first value of 0 leaves the text untouched.
        if (time != areaInfo.canFightAt)
        {
            time = areaInfo.canFightAt;
            if (time >= 0)
            {
                view.time_txt.text = JSUtil.FormatUIString(50609, time);
            }
            else
            {
                view.time_txt.text = "";
            }
        }
    }
    void UpdateItem()
    {
        view.title_txt.text = gisdArea.ckCfg.name;
        if (areaInfo.buffCost > 0)
        {
            view.change_txt.text = JSUtil.FormatUIString(50611, areaInfo.buffCost);
        }
        else
        {
            view.change_txt.text = JSUtil.FormatUIString(42069);
        }
        view.maxunion_txt.text = JSUtil.FormatUIString("{0}  {1}", areaInfo.leadUnionName, JSUtil.GetGreenTxt(areaInfo.leadUnionPer + "%"));
        view.minunion_txt.text = JSUtil.FormatUIString(50618, areaInfo.unionRank, JSUtil.GetGreenTxt(areaInfo.unionPer + "%"));
        // buff is shown as ten times its value in percent, so buff 3 shows 30%.
        view.Produce_txt.text = JSUtil.FormatUIString(50610, (areaInfo.buff * 10) + "%");
        // The change button is clickable and not greyed when addBuff is 1 or the change is free;
        // otherwise its collider and scale effect are turned off and it is greyed.
        if (areaInfo.addBuff == 1 || areaInfo.buffCost == 0)
        {
            view.ChangeBtn_sp.GetComponent<BoxCollider>().enabled = true;
            view.bScale.enabled = true;
            JSUtil.SetNotHui(view.ChangeBtn_sp);
        }
        else
        {
            view.ChangeBtn_sp.GetComponent<BoxCollider>().enabled = false;
            view.bScale.enabled = false;
            JSUtil.SetHui(view.ChangeBtn_sp);
        }
        if (null != gisdArea)
        {
            // Layouts change only when the star level differs from the last one seen. Stars 2 to 5
            // select layout lists 01 to 04, and any other star keeps the previous lists, which are
            // null on the first pass.
            if (curIndex != gisdArea.ckCfg.star - 1)
            {
                curIndex = gisdArea.ckCfg.star - 1;
                switch (gisdArea.ckCfg.star)
                {
                    case 2:
                        curPositionList = view.position01List;
                        curColourList = view.colour01list;
                        break;

                    case 3:
                        curPositionList = view.position02List;
                        curColourList = view.colour02list;
                        break;

                    case 4:
                        curPositionList = view.position03List;
                        curColourList = view.colour03list;
                        break;

                    case 5:
                        curPositionList = view.position04List;
                        curColourList = view.colour04list;
                        break;
                }
            }
            // Item i gets seat id i + 1 and the position and colour at index i, and items past the
            // layout's length are hidden. Example: star 3 with a five-entry position list fills
            // items 0 to 4 with seats 1 to 5 and hides the other seven.
            for (int i = 0; i < itemList.Count; i++)
            {
                if (null != curPositionList && i < curPositionList.Count)
                {
                    itemList[i].SetFaceData(ALDAREX.GameDataMgr.grabInterServiceData.GetCrossdigMineralCfgByAreaIdAndSeatId((int)gisdArea.areaID, i + 1)
                        , ALDAREX.GameDataMgr.grabInterServiceData.GetAreaUnitInfoByLocation(i + 1, areaInfo), gisdArea, curPositionList[i], curColourList[i]);
                }
                else
                {
                    itemList[i].SetHide();
                }
            }
        }
    }

    /// <summary>
    /// A reply that carries its own info is used directly; an empty one falls back to the info
    /// cached in the shared data for this location. Either way, only the rebuild flag is set.
    /// </summary>
    void OnData(CEvent.ZEvent ev)
    {
        if (null != ev.arg)
        {
            areaInfo = (GrabInterServiceData.AreaInfo)ev.arg;
        }
        else
        {
            areaInfo = ALDAREX.GameDataMgr.grabInterServiceData.GetAreaInfoByAreaId(gisdArea.location);
        }
        SetView();

    }

    void OnResult(CEvent.ZEvent ev)
    {
        // Arguments are read in order as show flag, win flag and HP loss; both HP texts get the
        // same value, so HP 15 shows -15%.
        bool isShowResult = (bool)ev.arg;
        bool result = (bool)ev.arg1;
        uint HpResult = (uint)ev.arg2;

        view.result_pn.gameObject.SetActive(isShowResult);
        if (result)
        {
            view.win_go.SetActive(true);
            view.lose_go.SetActive(false);
            view.winHp_txt.text = "-" + HpResult + "%";
            view.loseHp_txt.text = "-" + HpResult + "%";
        }
        else
        {
            view.win_go.SetActive(false);
            view.lose_go.SetActive(true);
            view.winHp_txt.text = "-" + HpResult + "%";
            view.loseHp_txt.text = "-" + HpResult + "%";
        }
    }
    void OnData15106(CEvent.ZEvent ev)
    {
        // gisdArea is replaced by the entry in the shared list that has the same location, and the
        // old one stays if none matches; a state of 0 then closes the face.
        for (int i = 0; i < ALDAREX.GameDataMgr.grabInterServiceData.grabAreaList.Count; i++)
        {
            if (ALDAREX.GameDataMgr.grabInterServiceData.grabAreaList[i].location == gisdArea.location)
            {
                gisdArea = ALDAREX.GameDataMgr.grabInterServiceData.grabAreaList[i];
            }
        }
        if (gisdArea.state == 0)
        {
            ALDAREX.FaceCenter.CloseGrabInterServiceAreaFaceMdt();
        }
    }
    void OnData15108(CEvent.ZEvent ev)
    {
        ALDAREX.FaceCenter.CloseGrabInterServiceAreaFaceMdt();
    }
    /// <summary>
    /// 播放光效
    /// </summary>
    public void PlayLightEffect(ZEvent ev)
    {
        // The first free pooled item is reused at the position. With none free and the pool below
        // the cap, a new item is loaded asynchronously, played and then added to the pool.
        Vector3 pos = (UnityEngine.Vector3)ev.arg;

        for (int i = 0; i < lightList.Count; i++)
        {
            if (lightList[i].isFree)
            {
                lightList[i].PlayEffect(pos);
                return;
            }
        }

        if (lightList.Count >= MAX_EFFECT_NUM)
        {
            return;
        }

        AssetMgr.LoadAssetAsync("UI/GrabInterServiceUI/GISALightEffectItem.prefab", ao =>
        {
            GameObject item = (GameObject)ao.GetAsset();
            GameObject side = NGUITools.AddChild(view.effectitem_go, item);

            GISALightEffectItem newItem = new GISALightEffectItem();
            newItem.OnAwake(side);
            newItem.PlayEffect(pos);
            lightList.Add(newItem);
        });

    }

    /// <summary>
    /// 播放减血特效
    /// </summary>
    public void PlayHpEffect(ZEvent ev)
    {
        // Pools items the same way as light effects and passes the text to each HP effect it
        // plays.
        Vector3 pos = (Vector3)ev.arg;
        string info = (string)ev.arg1;
        for (int i = 0; i < hpList.Count; i++)
        {
            if (hpList[i].isFree)
            {
                hpList[i].PlayEffect(info, pos);
                return;
            }
        }

        if (hpList.Count >= MAX_EFFECT_NUM)
        {
            return;
        }

        AssetMgr.LoadAssetAsync("UI/GrabInterServiceUI/GISAHPEffectItem.prefab", ao =>
        {
            GameObject item = (GameObject)ao.GetAsset();
            GameObject side = NGUITools.AddChild(view.effectitem_go, item);

            GISAHPEffectItem newItem = new GISAHPEffectItem();
            newItem.OnAwake(side);
            newItem.PlayEffect(info, pos);
            hpList.Add(newItem);
        });

    }
}
