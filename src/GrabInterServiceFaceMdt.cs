/*
 * Runs the entrance panel of the cross-service area contest. On open it sends request 15101, and
 * the reply (event 15101) lets OnData fill the area slots, the player's rank, up to three
 * owned-area icons, the reward icons for the rank bracket and a tip text. Every frame, ZUpdate
 * greys out the change button and shows a countdown while startTime is positive. A press on the
 * change button sends 15103 only when startTime is not positive and more than a second has passed
 * since the last accepted press; the 15103 reply opens the child panel. The listener for 15108 is
 * added in OnInit and removed in OnDestroy, while those for 15101 and 15103 exist only between
 * OnOpen and OnClose.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UI;
using CEvent;

/// <summary>
/// 该文件自动生成不可编辑
/// 实例化面板的管理器，注冊事件监听
/// </summary>
public class GrabInterServiceFaceMdt : UI.MediatorBase<GrabInterServiceFaceView>, IZUpdate
{
  public override PanelVO uiData
  {
    get
    {
      return PanelData.GetPanelVO(PanelID.GrabInterServiceFace);
    }
  }

  /// <summary>
  /// Time.time of the last accepted change press. It starts at 0, so presses are accepted only
  /// after one second of play time.
  /// </summary>
  float btnTime = 0f;
  private uint delayID;


  public override void OnInit()
  {
    ZEventCenter.AddEventListener(PanelEventID.GRABINTERSERVICE_15108, OnData15108);

    UIEventListener.Get(view.findrewardbtn_sp.gameObject).onClick = delegate (GameObject go)
    {
      ALDAREX.FaceCenter.OpenGrabInterServiceRewardFaceMdt();
    };

    UIEventListener.Get(view.TopBtn_sp.gameObject).onClick = delegate (GameObject go)
    {
      ALDAREX.FaceCenter.OpenTopInfoFace(1001);
    };

    UIEventListener.Get(view.IntegralTopBtn_sp.gameObject).onClick = delegate (UnityEngine.GameObject go)
     {
       ALDAREX.FaceCenter.OpenGrabInterServiceRankFaceMdt();
     };

    UIEventListener.Get(view.helpbtn_sp.gameObject).onClick = delegate (GameObject go)
     {
       ALDAREX.FaceCenter.OpenGrabInterServiceHelpFaceMdt();
     };

    UIEventListener.Get(view.ChangeBtn_sp.gameObject).onClick = delegate (GameObject go)
    {
      // One-second throttle: a press at 10.0 is sent, one at 10.5 is ignored and one at 11.2 is
      // sent.
      if (ALDAREX.GameDataMgr.grabInterServiceData.startTime <= 0 && Time.time - btnTime > 1f)
      {
        btnTime = Time.time;
        MsgGrabInterService.Instance.Req15103();
      }
    };
  }
  public override void OnOpen()
  {
    AllUpdate.AddUpdate(this);
    ZEventCenter.AddEventListener(PanelEventID.GRABINTERSERVICE_15101, OnData);
    ZEventCenter.AddEventListener(PanelEventID.GRABINTERSERVICE_15103, OnViewChildFaceData);
    MsgGrabInterService.Instance.Req15101();
    delayID = BehaviourUtil.DelayCall(0.1f, () =>
    {
      ALDAREX.FaceCenter.OpenChatSmallFace(ChatSmallPanelType.UnionFightEntrance, false);
    });
  }
  /// <summary>
  /// Returns an empty string unless islocal is true.
  /// </summary>
  string GetCorssTips()
  {
    string dsc = "";
    if (ALDAREX.GameDataMgr.grabInterServiceData.islocal)
    {
      dsc = JSUtil.FormatUIString(42059);
    }
    return dsc;
  }
  private void OnViewChildFaceData(ZEvent ev)
  {
    ALDAREX.FaceCenter.OpenGrabInterServiceChildFaceMdt();
  }

  private void OnData15108(ZEvent ev)
  {
    ALDAREX.FaceCenter.CloseGrabInterServiceFaceMdt();
  }
  public override void OnClose()
  {
    AllUpdate.RemoveUpdate(this);
    ZEventCenter.RemoveEventListener(PanelEventID.GRABINTERSERVICE_15101, OnData);
    ZEventCenter.RemoveEventListener(PanelEventID.GRABINTERSERVICE_15103, OnViewChildFaceData);
    BehaviourUtil.StopCoroutine(delayID);
    ALDAREX.FaceCenter.CloseChatSmallFace();
  }
  public override void OnDestroy()
  {
    ZEventCenter.RemoveEventListener(PanelEventID.GRABINTERSERVICE_15108, OnData15108);
    base.OnDestroy();
  }
  public void OnData(ZEvent ev)
  {
    // ev.arg must hold a List of Area values; the cast throws for any other type.
    List<GrabInterServiceData.Area> var = (List<GrabInterServiceData.Area>)ev.arg;
    for (int index = 0; index < view.gisItemList.Count; index++)
    {
      // Slots past the list length only hide their message background and keep their earlier text.
      if (index < var.Count)
      {
        GrabInterServiceData.Area vars = var[index];
        view.gisItemList[index].name.text = vars.ckCfg.name;
        // The union name is shown without the green colouring that the child panel uses.
        view.gisItemList[index].msg.text = vars.serverID > 0 ? JSUtil.FormatUIString("{0}", vars.unionName) : "";
        view.gisItemList[index].areaInfo = vars;

        view.gisItemList[index].msgbg.gameObject.SetActive(vars.serverID != 0);
      }
      else
      {
        view.gisItemList[index].msgbg.gameObject.SetActive(false);
      }

    }

    // A rank of zero or lower shows "--" instead of a number.
    view.rank_txt.text = ALDAREX.GameDataMgr.grabInterServiceData.rank <= 0 ? "--" : JSUtil.FormatUIString(50619, ALDAREX.GameDataMgr.grabInterServiceData.rank);

    // Fills up to three icons from manors; any position with no manor, or all three when manors is
    // null or empty, gets the placeholder sprite.
    if (ALDAREX.GameDataMgr.grabInterServiceData.manors != null && ALDAREX.GameDataMgr.grabInterServiceData.manors.Length > 0)
    {
      JSCCrossdigKuangqudesCfg kuangqudesCfg = null;
      // Each manors value is cast to int and used as the key of a mining-area config.
      kuangqudesCfg = CfgMgr.Instance.GetCrossdigKuangqudesCfg((int)ALDAREX.GameDataMgr.grabInterServiceData.manors[0]);
      view.areaIcon1_sp.spriteName = kuangqudesCfg.icon;
      if (ALDAREX.GameDataMgr.grabInterServiceData.manors.Length > 1)
      {
        kuangqudesCfg = CfgMgr.Instance.GetCrossdigKuangqudesCfg((int)ALDAREX.GameDataMgr.grabInterServiceData.manors[1]);
        view.areaIcon2_sp.spriteName = kuangqudesCfg.icon;
      }
      else
      {
        view.areaIcon2_sp.spriteName = "kongtubiaobg";
      }
      if (ALDAREX.GameDataMgr.grabInterServiceData.manors.Length > 2)
      {
        kuangqudesCfg = CfgMgr.Instance.GetCrossdigKuangqudesCfg((int)ALDAREX.GameDataMgr.grabInterServiceData.manors[2]);
        view.areaIcon3_sp.spriteName = kuangqudesCfg.icon;
      }
      else
      {
        view.areaIcon3_sp.spriteName = "kongtubiaobg";

      }
    }
    else
    {
      view.areaIcon1_sp.spriteName = "kongtubiaobg";
      view.areaIcon2_sp.spriteName = "kongtubiaobg";
      view.areaIcon3_sp.spriteName = "kongtubiaobg";
    }
    // Copies the bonus configs and takes the first one whose range rank_start to rank_end contains
    // the rank, in dictionary order; for example, rank 7 matches a range from 4 to 10. A rank of 0
    // is still matched if some range includes 0.
    List<JSCCrossdigBonusCfg> cb = new List<JSCCrossdigBonusCfg>(CfgMgr.Instance.GetCrossdigBonusCfgDic().Values);
    JSCCrossdigBonusCfg rewardCfg = null;
    for (int i = 0; i < cb.Count; i++)
    {
      if ((ALDAREX.GameDataMgr.grabInterServiceData.rank <= cb[i].rank_end) && (ALDAREX.GameDataMgr.grabInterServiceData.rank >= cb[i].rank_start))
      {
        rewardCfg = cb[i];
        break;
      }
    }
    // If no range matched, all four reward icons keep what they showed before.
    if (rewardCfg != null)
    {
      //奖励icon

      if (rewardCfg.reward1_id > 0)
      {
        // The setup is passed to SetIconType as a delegate that captures rewardCfg.
        view.icon1.SetIconType(delegate
        {
          view.icon1.GoodsIcon.Initialize((uint)rewardCfg.reward1_id);
          view.icon1.GoodsIcon.SetGoodNum((uint)rewardCfg.reward1_nb);
          view.icon1.GoodsIcon.SetTipsFace(true);
        });
      }
      if (rewardCfg.reward2_id > 0)
      {
        view.icon2.SetIconType(delegate
        {
          view.icon2.GoodsIcon.Initialize((uint)rewardCfg.reward2_id);
          view.icon2.GoodsIcon.SetGoodNum((uint)rewardCfg.reward2_nb);
          view.icon2.GoodsIcon.SetTipsFace(true);
        });
      }
      if (rewardCfg.reward3_id > 0)
      {
        view.icon3.SetIconType(delegate
        {
          view.icon3.GoodsIcon.Initialize((uint)rewardCfg.reward3_id);
          view.icon3.GoodsIcon.SetGoodNum((uint)rewardCfg.reward3_nb);
          view.icon3.GoodsIcon.SetTipsFace(true);
        });
      }
      if (rewardCfg.reward4_id > 0)
      {
        view.icon4.SetIconType(delegate
        {
          view.icon4.GoodsIcon.Initialize((uint)rewardCfg.reward4_id);
          view.icon4.GoodsIcon.SetGoodNum((uint)rewardCfg.reward4_nb);
          view.icon4.GoodsIcon.SetTipsFace(true);
        });
      }

    }
    view.CrossOpenTips_txt.text = GetCorssTips();
  }


  /// <summary>
  /// A positive startTime greys out the change button, disables its scale effect and shows the
  /// remaining time; otherwise the button is enabled and shows fixed text.
  /// </summary>
  public void ZUpdate()
  {
    if (ALDAREX.GameDataMgr.grabInterServiceData.startTime > 0)
    {
      JSUtil.SetHui(view.ChangeBtn_sp);
      view.ChangeScale.enabled = false;
      view.change_txt.text = JSUtil.FormatStrTime(ALDAREX.GameDataMgr.grabInterServiceData.startTime);
    }
    else
    {
      JSUtil.SetNotHui(view.ChangeBtn_sp);
      view.ChangeScale.enabled = true;
      view.change_txt.text = JSUtil.FormatUIString(50617);
    }
  }
}
