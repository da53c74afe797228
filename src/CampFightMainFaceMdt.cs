/*
 * Mediates the camp-fight main screen. While open it is registered with AllUpdate, so ZUpdate runs
 * each frame: it counts down the current phase's timer and re-requests city info at an interval
 * that depends on the phase. Server replies arrive as ZEvents; city info redraws every city button
 * and, during FIGHTING, the win-point ranking, while EV_ACTIVE_TIME supplies the phase and its
 * seconds left. Some buttons open screens directly; others register a one-shot listener, send a
 * request, and open a screen when the reply arrives. OnClose removes every listener and the
 * pending chat delay.
 */
using System;
using System.Collections.Generic;
using CEvent;
using Ixlarel.Asset;
using UnityEngine;
using ZMG;

public partial class CampFightMainFaceMdt : UI.MediatorBase<CampFightMainUIPanel>, IZUpdate
{
  /// <summary>
  /// Server time of the last city info request, used by ReqCityInfo to space out requests.
  /// </summary>
  private double curTime;
  /// <summary>
  /// Server time of the last one-second countdown step.
  /// </summary>
  private double curActiveTime;
  private uint activeState;
  /// <summary>
  /// Seconds left in the phase; 0 halts the countdown.
  /// </summary>
  private uint activeTime;
  /// <summary>
  /// Handle of the delayed chat opening, stopped in OnClose so chat does not open after the panel
  /// has closed.
  /// </summary>
  private uint delayID;

  private List<UICFCityInfo> cityItemList = new List<UICFCityInfo>();
  private List<UICFWinpointRank> winPointItemList = new List<UICFWinpointRank>();

  public override PanelVO uiData
  {
    get
    {
      return PanelData.GetPanelVO(PanelID.CampFightMainFace);
    }
  }

  public override void OnInit()
  {
    UIEventListener.Get(view.Button_signCity_go).onClick = OnClickSignCityBtn;
    UIEventListener.Get(view.Button_help_go).onClick = OnClickHelpBtn;
    UIEventListener.Get(view.Button_rewards_go).onClick = OnClickRewardsBtn;
    UIEventListener.Get(view.Button_rankingList_go).onClick = OnClickRankingBtn;
    UIEventListener.Get(view.Button_addAttribute_go).onClick = OnClickAddAttributeBtn;
    UIEventListener.Get(view.Button_lookTeam_go).onClick = OnClickLookTeamBtn;
    UIEventListener.Get(view.Button_myFight_go).onClick = OnClickMyFightBtn;
    UIEventListener.Get(view.Button_talk_go).onClick = OnClickTaklBtn;

    for (int i = 0; i < view.Obj_citys_list.Count; i++)
    {
      UICFCityInfo cityItem = new UICFCityInfo();
      cityItem.OnAwake(view.Obj_citys_list[i]);
      cityItemList.Add(cityItem);
    }
    // Four rows, one for each of WEI, SHU, WU and QUN. UpdatePanel indexes the sorted list by row,
    // so this count must match those four countries.
    for (int i = 0; i < 4; i++)
    {
      GameObject winItemGo = NGUITools.AddChild(view.Grid_winPointRank_grd.gameObject, view.Obj_winPointRankItem_go);
      UICFWinpointRank rankItem = new UICFWinpointRank();
      rankItem.OnAwake(winItemGo);
      winPointItemList.Add(rankItem);
    }
    view.Grid_winPointRank_grd.repositionNow = true;

    List<NotifyType> ntList = new List<NotifyType>();
    ntList.Add(NotifyType.NT_campfightLiaotian);
    ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_talk_go, 80, ntList, new Vector3(-459.0f, 28.0f, 0.0f));
    ALDAREX.NotifyMgr.CreatNotifyPrefabOnBack(view.Button_myFight_go, 80, NotifyType.NT_pvp_campfight, new Vector3(62.0f, 62.0f, 0.0f));
  }

  public override void OnOpen()
  {
    AllUpdate.AddUpdate(this);

    ZEventCenter.AddEventListener("EV_CAMPFIGHT_CITY_INFO", UpdatePanel);
    ZEventCenter.AddEventListener("EV_CAMPFIGHT_CHANGE_CITY", UpdatePanel);
    ZEventCenter.AddEventListener("EV_ACTIVE_TIME", ResActiveTime);

    // The countdown stays idle until the EV_ACTIVE_TIME reply sets a new value.
    activeTime = 0;
    MsgCampFight.Instance.ReqActiveTime();
    // Set because ReqCityInfo is sent just below, so the periodic request waits a full interval
    // before sending again.
    curTime = ZMG.TimeMgr.serverTime;
    MsgCampFight.Instance.ReqCityInfo();

    // On return from the battle scene, go straight back into the player's own fight screen, a
    // frame later, once this panel is up, so that the top bar's back is the fight screen's.
    if (ALDAREX.GameDataMgr.campFightData.IsSceneExit)
    {
      ALDAREX.GameDataMgr.campFightData.IsSceneExit = false;
      BehaviourUtil.DelayCall(0.01f, () => OnClickMyFightBtn(null));
    }
    delayID = BehaviourUtil.DelayCall(0.1f, () =>
    {
      ALDAREX.FaceCenter.OpenChatSmallFace(ChatSmallPanelType.CampWar, false);
    });
  }

  public void ZUpdate()
  {
    // Before the system opens, the screen shows text 4009 and skips both the countdown and
    // polling.
    if (ALDAREX.GameDataMgr.campFightData.GetCampFightSysState() == CAMPFIGHT_OPEN_STATE.UNOPEN)
    {
      view.Label_activeTime_txt.text = JSUtil.FormatUIString(4009);
      return;
    }
    RefreshActiveTime();
    ReqCityInfo();
  }

  public override void OnClose()
  {
    AllUpdate.RemoveUpdate(this);

    ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_CITY_INFO", UpdatePanel);
    ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_CHANGE_CITY", UpdatePanel);
    ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_PERSON_RANKING", ResScolRanking);
    ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_PERSONINFOR", ResAddAttribute);
    ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_COUNTRY_TEAM", ResCountryTeams);
    ZEventCenter.RemoveEventListener("EV_ACTIVE_TIME", ResActiveTime);
    BehaviourUtil.StopCoroutine(delayID);

    ALDAREX.FaceCenter.CloseChatSmallFace();
  }

  public override void OnDestroy()
  {
    base.OnDestroy();
    UI.ItemBase.ClearItemBase(cityItemList);
    UI.ItemBase.ClearItemBase(winPointItemList);
  }

  private void UpdatePanel(ZEvent ev)
  {
    // The sign button is shown outside FIGHTING and the my-fight effect only during FIGHTING.
    view.Button_signCity_go.SetActive(ALDAREX.GameDataMgr.campFightData.GetCampFightSysState() != CAMPFIGHT_OPEN_STATE.FIGHTING);
    view.Effect_myFight_go.SetActive(ALDAREX.GameDataMgr.campFightData.GetCampFightSysState() == CAMPFIGHT_OPEN_STATE.FIGHTING);

    for (int i = 0; i < cityItemList.Count; i++)
    {
      cityItemList[i].UpdateView();
    }
    view.Obj_winPointRank_go.SetActive(false);
    if (ALDAREX.GameDataMgr.campFightData.GetCampFightSysState() == CAMPFIGHT_OPEN_STATE.FIGHTING)
    {
      view.Obj_winPointRank_go.SetActive(true);
      // Includes NONE so cities without an owner can be summed without a missing key; NONE is then
      // left out of the ranking.
      Dictionary<COUNTRY, CFFightWinRankingItem.WinPointData> winPointDic = new Dictionary<COUNTRY, CFFightWinRankingItem.WinPointData>();
      winPointDic.Add(COUNTRY.WEI, new CFFightWinRankingItem.WinPointData(COUNTRY.WEI));
      winPointDic.Add(COUNTRY.SHU, new CFFightWinRankingItem.WinPointData(COUNTRY.SHU));
      winPointDic.Add(COUNTRY.WU, new CFFightWinRankingItem.WinPointData(COUNTRY.WU));
      winPointDic.Add(COUNTRY.QUN, new CFFightWinRankingItem.WinPointData(COUNTRY.QUN));
      winPointDic.Add(COUNTRY.NONE, new CFFightWinRankingItem.WinPointData(COUNTRY.NONE));

      List<CFCityUnit> cityList = ALDAREX.GameDataMgr.campFightData.GetCityList();
      for (int i = 0; i < cityList.Count; i++)
      {
        // Adds each city's configured winPoint to its owner. For example, WEI owning cities worth
        // 10 and 20 gets 30.
        winPointDic[cityList[i].country].AddWinPoint(ALDAREX.GameDataMgr.campFightData.GetCityUnit(cityList[i].cityId).cfg.winPoint);
      }
      List<CFFightWinRankingItem.WinPointData> sortList = new List<CFFightWinRankingItem.WinPointData>();
      foreach (var item in winPointDic)
      {
        if (COUNTRY.NONE != item.Key)
        {
          sortList.Add(item.Value);
        }
      }
      // Sorts by winPoint, highest first.
      sortList.Sort((a, b) =>
      {
        if (a.winPoint > b.winPoint)
        {
          return -1;
        }
        else
        {
          return 1;
        }
      });
      for (int i = 0; i < winPointItemList.Count; i++)
      {
        // Each bar's fill is taken against the leader's points, not the total: with a leader at 30
        // and another country at 15, the bars fill to 1.0 and 0.5.
        winPointItemList[i].UpdateView(sortList[i].country, sortList[i].winPoint, sortList[0].winPoint);
      }
    }
  }

  private void RefreshActiveTime()
  {
    if (activeTime <= 0)
    {
      return;
    }
    // Steps down at most once per second of server time, so a gap of several seconds between
    // frames still subtracts only one.
    if (ZMG.TimeMgr.serverTime - curActiveTime >= 1.0)
    {
      curActiveTime = ZMG.TimeMgr.serverTime;
      activeTime--;
      int peopleId = 0;
      // Picks the label prefix for the phase; any other value leaves peopleId at 0.
      switch ((CAMPFIGHT_OPEN_STATE)activeState)
      {
        case CAMPFIGHT_OPEN_STATE.FREE_JOIN:
          peopleId = 4006;
          break;
        case CAMPFIGHT_OPEN_STATE.ALLOCATION:
          peopleId = 4007;
          break;
        case CAMPFIGHT_OPEN_STATE.FIGHTING:
          peopleId = 4008;
          break;
      }
      view.Label_activeTime_txt.text = EString.EFormat("{0}{1}", JSUtil.FormatUIString(peopleId), JSUtil.GetTime((int)activeTime));
      // Once the shared data's phase differs from the phase the timer belongs to, both the timer
      // and city info are requested again.
      if (activeState != (ulong)ALDAREX.GameDataMgr.campFightData.GetCampFightSysState())
      {
        MsgCampFight.Instance.ReqActiveTime();
        MsgCampFight.Instance.ReqCityInfo();
      }
    }
  }

  private void ReqCityInfo()
  {
    // FREE_JOIN and ALLOCATION use CF_REQCITYINFO_CD_MIN and FIGHTING uses CF_REQCITYINFO_CD_MAX.
    // Every other phase leaves cdTime at 0, which turns polling off.
    CAMPFIGHT_OPEN_STATE fightState = ALDAREX.GameDataMgr.campFightData.GetCampFightSysState();
    float cdTime = 0.0f;
    if (fightState == CAMPFIGHT_OPEN_STATE.FREE_JOIN || fightState == CAMPFIGHT_OPEN_STATE.ALLOCATION)
    {
      cdTime = ALDAREX.GameDataMgr.campFightData.CF_REQCITYINFO_CD_MIN;
    }
    else if (fightState == CAMPFIGHT_OPEN_STATE.FIGHTING)
    {
      cdTime = ALDAREX.GameDataMgr.campFightData.CF_REQCITYINFO_CD_MAX;
    }
    if (cdTime != 0 && ZMG.TimeMgr.serverTime - curTime >= cdTime)
    {
      curTime = ZMG.TimeMgr.serverTime;
      MsgCampFight.Instance.ReqCityInfo();
    }
  }

  private void OnClickHelpBtn(GameObject go)
  {
    ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(4019), JSUtil.FormatUIString(4020));
  }

  private void OnClickRewardsBtn(GameObject go)
  {
    ALDAREX.FaceCenter.OpenCampFightRewardsFace();
  }

  private void OnClickRankingBtn(GameObject go)
  {
    // The ranking exists only during FIGHTING; otherwise text 4290 floats as an error.
    if (ALDAREX.GameDataMgr.campFightData.GetCampFightSysState() == CAMPFIGHT_OPEN_STATE.FIGHTING)
    {
      ZEventCenter.AddEventListener("EV_CAMPFIGHT_PERSON_RANKING", ResScolRanking);
      MsgCampFight.Instance.ReqPersonScoreRanking();
    }
    else
    {
      ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_TEXT, 0, JSUtil.FormatUIString(4290));
    }
  }

  private void OnClickSignCityBtn(GameObject go)
  {
    if (ALDAREX.GameDataMgr.campFightData.GetCampFightSysState() == CAMPFIGHT_OPEN_STATE.FREE_JOIN)
    {
      ALDAREX.FaceCenter.OpenCampFightSignCityFace();
    }
    else
    {
      ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_TEXT, 0, JSUtil.FormatUIString(4291));
    }
  }

  private void OnClickAddAttributeBtn(GameObject go)
  {
    // Follows the one-shot pattern: ResAddAttribute removes this listener when the reply arrives.
    ZEventCenter.AddEventListener("EV_CAMPFIGHT_PERSONINFOR", ResAddAttribute);
    MsgCampFight.Instance.ReqPersonInfo();
  }

  private void OnClickLookTeamBtn(GameObject go)
  {
    ZEventCenter.AddEventListener("EV_CAMPFIGHT_COUNTRY_TEAM", ResCountryTeams);
    MsgCampFight.Instance.ReqCountryTeams((uint)ALDAREX.GameDataMgr.playerData.Country);
  }

  private void OnClickMyFightBtn(GameObject go)
  {
    if (ALDAREX.GameDataMgr.campFightData.GetCampFightSysState() == CAMPFIGHT_OPEN_STATE.FIGHTING)
    {
      ALDAREX.FaceCenter.OpenCampFightMyFightFace();
    }
    else
    {
      ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_TEXT, 0, JSUtil.FormatUIString(4296));
    }
  }

  private void OnClickTaklBtn(GameObject go)
  {
    ALDAREX.FaceCenter.OpenLiaoTian(ChatType.CampChat);
  }

  private void ResScolRanking(ZEvent ev)
  {
    ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_PERSON_RANKING", ResScolRanking);
    ALDAREX.FaceCenter.OpenCampFightRankingFace();
  }

  private void ResCountryTeams(ZEvent ev)
  {
    ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_COUNTRY_TEAM", ResCountryTeams);
    List<CampFightTeamData> teamList = new List<CampFightTeamData>();
    // The reply's args must be a CampFightTeamData array; any other type makes this cast throw
    // InvalidCastException.
    CampFightTeamData[] teamDataArry = (CampFightTeamData[])ev.args;
    for (int i = 0; i < teamDataArry.Length; i++)
    {
      teamList.Add(teamDataArry[i]);
    }
    ALDAREX.FaceCenter.OpenCampFightLookTeamFace(teamList);
  }

  private void ResAddAttribute(ZEvent ev)
  {
    ZEventCenter.RemoveEventListener("EV_CAMPFIGHT_PERSONINFOR", ResAddAttribute);
    ALDAREX.FaceCenter.OpenCampFightAddAttributeFace(CF_ADD_ATTRIBUTE_TYPE.add_personal_attribute);
  }

  /// <summary>
  /// arg is the phase, clamped to FIGHTING so the label switch covers it; arg1 is the seconds left
  /// in that phase.
  /// </summary>
  private void ResActiveTime(ZEvent ev)
  {
    // Resetting the step time makes the first decrement come one second after the reply.
    curActiveTime = ZMG.TimeMgr.serverTime;
    activeState = (uint)ev.arg;
    if (activeState > (uint)CAMPFIGHT_OPEN_STATE.FIGHTING)
    {
      activeState = (uint)CAMPFIGHT_OPEN_STATE.FIGHTING;
    }
    activeTime = (uint)ev.arg1;
  }

  /// <summary>
  /// Turns the button's collider and UIButton on or off together, and tints its sprite red when
  /// active or black when inactive.
  /// </summary>
  private void SetBtnState(GameObject go, bool isActive)
  {
    go.transform.GetComponent<BoxCollider>().enabled = isActive;
    go.transform.GetComponent<UIButton>().enabled = isActive;
    go.transform.GetComponent<UISprite>().color = new Color(isActive ? 1 : 0, 0.0f, 0.0f);
  }
}
