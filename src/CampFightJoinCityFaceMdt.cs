/*
 * Shows the current player's own-country players stationed in one city and lets the player join or
 * leave that city. SetData must set the city before the panel opens. OnInit builds five reusable
 * row items once. UpdatePanel refills them from campFightData on open and whenever a city-info or
 * person-info event fires, and the wrap list calls RefreshItem for each visible row. The ok button
 * sends a join or sign-out request depending on whether the player's ID is in the roster, and its
 * enabled state comes from that same membership test plus the city's capacity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

//选择玩家面板--点击指定人数，指定地点弹出的面板，可进入与离开
public class CampFightJoinCityFaceMdt: UI.MediatorBase<CampFightJoinCityUIPanel>
{
    /// <summary>
    /// City whose roster is shown and sent with the join request; every UpdatePanel reads it, so
    /// SetData has to run before OnOpen.
    /// </summary>
    private CITY_ID city;

    public void SetData(CITY_ID city)
    {
        this.city = city;
    }
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.CampFightJoinCityFace); }
    }
    /// <summary>
    /// Roster of the city, replaced as a whole on each UpdatePanel; the row items and the
    /// membership test both index into it.
    /// </summary>
    List<CFPlayerUnit> dataList = new List<CFPlayerUnit>();
    public override int needPanelNum
    {
        get { return 2; }
    }
    /// <summary>
    /// Maps each instantiated row object to its item wrapper, so RefreshItem can find the wrapper
    /// for whatever object the wrap list hands it.
    /// </summary>
    Dictionary<GameObject, CFSeleteTeamPlayerItem> itemDic = new Dictionary<GameObject, CFSeleteTeamPlayerItem>();
    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;//关闭按钮点击
        UIEventListener.Get(view.Button_ok_go).onClick = OnClickJoinBtn;//可进入，不能进入，退出点击时间
        // Five row objects are created once and reused for every roster; RefreshItem fills them by
        // index.
        for(int i=0;i<5;i++)
        {
            //资源预加载
            //把一行玩家的信息加入表格里(文件夹)
            GameObject go = GameObject.Instantiate(Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/CampFightUI/FightReady/CFSeleteTeamPlayerItem.prefab"));
            go.ChangeParent(view.Wrap_player_warp.gameObject, true);
            CFSeleteTeamPlayerItem mItem = new CFSeleteTeamPlayerItem();
            mItem.OnAwake(go);
            itemDic.Add(go, mItem);
        }
    }
    public override void OnOpen()
    {
        // Both events re-run UpdatePanel, so the roster, counts and button follow server updates
        // while the panel is open; OnClose removes the same pair.
        CEvent.ZEventCenter.AddEventListener("EV_CAMPFIGHT_CITY_INFO", UpdatePanel);
        CEvent.ZEventCenter.AddEventListener("EV_CAMPFIGHT_PERSONINFOR", UpdatePanel);
        view.Panel_playerList_pn.depth = view.panel.depth + 1; //玩家弹出 信息列表在地图上层-层级深度递增
        UpdatePanel(null);
    }
    public override void OnClose()
    {
        dataList.Clear();
        CEvent.ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_CITY_INFO", UpdatePanel);
        CEvent.ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_PERSONINFOR", UpdatePanel);
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        UI.ItemBase.ClearItemBase(itemDic);
    }
    #region 面板
    //更新面板
    void UpdatePanel(CEvent.ZEvent ev)
    {
        dataList = ALDAREX.GameDataMgr.campFightData.GetPlayerList(ALDAREX.GameDataMgr.playerData.Country, city);
        // Indices run from -(Count-1) up to 0 and RefreshItem takes the absolute value; for
        // example 3 players give the range -2..0, which maps to list entries 2, 1 and 0.
        view.Wrap_player_warp.minIndex = -(dataList.Count - 1);
        view.Wrap_player_warp.maxIndex = 0;
        view.Wrap_player_warp.onInitializeItem = RefreshItem;
        view.Wrap_player_warp.ResetAllItem(false);
        view.Panel_playerList_pn.transform.GetComponent<UIScrollView>().ResetPosition();  //重置面板位置--直接 设置GridWrapList的depth深度会遮挡层级关系
        view.Label_cityName_txt.text = CampFightData.GetCityName(city);
        CFCityUnit mCFCityUnit = ALDAREX.GameDataMgr.campFightData.GetCityUnit(city,false);
        view.Label_playerNum_txt.text = JSUtil.FormatUIString(4115, dataList.Count, mCFCityUnit.cfg.maxPersonNum);
        view.Label_power_txt.text = EString.EFormat("{0}",ALDAREX.GameDataMgr.campFightData.GetPlayerSumPower(ALDAREX.GameDataMgr.playerData.Country, city));       
        // The button is enabled while the city has room or the player is a member. The label then
        // shows join or leave depending on membership, or the full-city text otherwise.
        SetJoinBtnState(IsbyCurCity || dataList.Count<mCFCityUnit.cfg.maxPersonNum);
    }
    /// <summary> 刷新玩家信息 </summary>
    void RefreshItem(GameObject go, int wrapIndex, int realyIndex)
    {
        // The wrap index is zero or negative, so its absolute value is the list position; rows
        // past the end of the roster are hidden instead of filled.
        int index = Mathf.Abs(realyIndex);
        go.SetActive(index < dataList.Count);
        if (index < dataList.Count)
        {
            itemDic[go].UpdateView(dataList[index]);
        }
    }
    //是否是当前城的成员
    bool IsbyCurCity
    {
        // Linear search for the local player's ID in the roster from the last UpdatePanel; the
        // button handler and SetJoinBtnState both re-evaluate it.
        get 
        {
            for (int i = 0; i < dataList.Count; i++)
            {
                if (ALDAREX.GameDataMgr.playerData.ID == dataList[i].id)
                {
                    return true;
                }
            }
            return false;
        }
    }

    //点击关闭按钮
    void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseCampFightJoinCityFace();
    }
    //点击进入按钮
    void OnClickJoinBtn(GameObject go)
    {
        // Membership picks the request: a non-member asks to join this city, while a member signs
        // out without passing a city.
        if (!IsbyCurCity)
        {
            MsgCampFight.Instance.ReqJoinCity((uint)city);
        }
        else
        {
            MsgCampFight.Instance.ReqSignOutCity();
        }
    }
    #endregion
    //参加人员数量满了设置进入按钮是否可点击

    void SetJoinBtnState(bool isClick)
    {
        // Disabling the collider stops clicks; when disabled, the sprite's red channel drops to 0,
        // so it is tinted cyan instead of white.
        view.Button_ok_go.GetComponent<BoxCollider>().enabled = isClick;
        view.Button_ok_go.GetComponent<UISprite>().color = new Color(isClick ? 1 : 0, 1, 1);
        view.Label_ok_txt.text = isClick ? JSUtil.FormatUIString(IsbyCurCity ? 4114 : 4113) : JSUtil.FormatUIString(4225);
    }
}
