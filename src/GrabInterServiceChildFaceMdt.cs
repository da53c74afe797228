/*
 * Runs the area-selection panel of a round. It fills the area slots from the shared
 * grabInterService data, updates a countdown label every frame and drives a share button that has
 * a cooldown. Listeners added in OnInit stay until OnDestroy, so event 15103 refreshes the slots
 * and event 15108 closes the panel. Per-frame updates and the delayed small-chat panel are tied to
 * OnOpen and OnClose. The cooldown is kept in shareCD and isShareCDTime: both are set from the
 * stored last-share time when the panel opens, and ZUpdate counts them down.
 */
using System;
using UnityEngine;
using UI;
using CEvent;

/// <summary>
/// 该文件自动生成不可编辑
/// 实例化面板的管理器，注冊事件监听
/// </summary>
public class GrabInterServiceChildFaceMdt : UI.MediatorBase<GrabInterServiceChildFaceView>, IZUpdate
{
  public override PanelVO uiData
  {
    get
    {
      return PanelData.GetPanelVO(PanelID.GrabInterServiceChildFace);
    }
  }

  private bool isShareCDTime = false;
  private float shareCD;
  private uint delayID;


  /// <summary>
  /// Read again from share config entry 4 on every access; OnClickShare uses the same entry.
  /// </summary>
  private float shareCDValue
  {
    get
    {
      return CfgMgr.Instance.GetChatShareCfg(4).cool_down;

    }
  }
  public override void OnInit()
  {

    ZEventCenter.AddEventListener(PanelEventID.GRABINTERSERVICE_15108, OnData15108);
    ZEventCenter.AddEventListener(PanelEventID.GRABINTERSERVICE_15103, OnData);
    UIEventListener.Get(view.TopBtn_sp.gameObject).onClick = delegate (GameObject go)
     {
       ALDAREX.FaceCenter.OpenTopInfoFace(1001);
     };

    UIEventListener.Get(view.IntegralTopBtn_sp.gameObject).onClick = delegate (UnityEngine.GameObject go)
    {
      ALDAREX.FaceCenter.OpenGrabInterServiceRankFaceMdt();
    };

    UIEventListener.Get(view.chatbtn_sp.gameObject).onClick = delegate (GameObject go)
    {
      ALDAREX.FaceCenter.OpenLiaoTian(ChatType.Union);
    };

    UIEventListener.Get(view.Button_Share_go.gameObject).onClick = this.OnClickShare;
  }
  public override void OnOpen()
  {
    AllUpdate.AddUpdate(this);

    SetView();
    // Opens the small chat panel 0.1 s later; delayID is kept so OnClose can cancel the call if
    // the panel closes first.
    delayID = BehaviourUtil.DelayCall(0.1f, () =>
    {
      ALDAREX.FaceCenter.OpenChatSmallFace(ChatSmallPanelType.UnionFight, false);
    });
    SetShareBtn();
    // diff is the number of seconds since the last share, measured on the server clock.
    double diff = ZMG.TimeMgr.serverTime - ALDAREX.GameDataMgr.liaoTianData.GetCDTimeByShareCDDic(ChatJumpType.UnionWar.ToString());
    // Remaining cooldown: with a 30 s cooldown, diff 12 gives 18 and diff 40 gives a full 30. In
    // the second case SetShareBtn has already cleared isShareCDTime, so no countdown runs.
    shareCD = Mathf.Min((float)(diff >= shareCDValue ? shareCDValue : shareCDValue - diff), shareCDValue);
  }

  private void OnData15108(ZEvent ev)
  {
    ALDAREX.FaceCenter.CloseGrabInterServiceChildFaceMdt();
  }

  public void OnData(ZEvent ev)
  {
    SetView();
  }


  private void SetView()
  {
    // A slot beyond the area count only hides its message background; its name and other fields
    // keep their earlier values.
    for (int index = 0; index < view.gisItemList.Count; index++)
    {

      if (index < ALDAREX.GameDataMgr.grabInterServiceData.grabAreaList.Count)
      {
        GrabInterServiceData.Area var = ALDAREX.GameDataMgr.grabInterServiceData.grabAreaList[index];
        view.gisItemList[index].msgbg.gameObject.SetActive(var.serverID != 0);
        view.gisItemList[index].name.text = var.ckCfg.name;
        view.gisItemList[index].msg.text = var.serverID > 0 ? JSUtil.GetGreenTxt(JSUtil.FormatUIString("{0}", var.unionName)) : "";
        view.gisItemList[index].areaInfo = var;
        view.gisItemList[index].isClick = true;
        // The scale effect is enabled only for areas whose state is 1.
        view.gisItemList[index].bScale.enabled = var.state == 1;
      }
      else
      {
        view.gisItemList[index].msgbg.gameObject.SetActive(false);
      }

    }
  }
  public override void OnClose()
  {
    // Closing sends request 15107 in addition to removing the update, cancelling the delay and
    // closing the small chat.
    MsgGrabInterService.Instance.Req15107();
    AllUpdate.RemoveUpdate(this);
    BehaviourUtil.StopCoroutine(delayID);
    ALDAREX.FaceCenter.CloseChatSmallFace();
  }
  public override void OnDestroy()
  {
    base.OnDestroy();
    ZEventCenter.RemoveEventListener(PanelEventID.GRABINTERSERVICE_15108, OnData15108);
    ZEventCenter.RemoveEventListener(PanelEventID.GRABINTERSERVICE_15103, OnData);
  }
  public void ZUpdate()
  {
    if (ALDAREX.GameDataMgr.grabInterServiceData.endTime >= 0)
    {
      view.time_txt.text = JSUtil.FormatUIString(50603, JSUtil.FormatStrTime(ALDAREX.GameDataMgr.grabInterServiceData.endTime));
    }
    // Counts down by frame time. At zero it restores the full value, clears the flag and
    // re-enables the button.
    if (isShareCDTime)
    {
      shareCD -= Time.deltaTime;
      // The label shows whole seconds, truncated toward zero.
      view.Share_txt.text = EString.EFormat("{0}s", (int)shareCD);
      if (shareCD <= 0)
      {
        shareCD = shareCDValue;
        isShareCDTime = false;
        SetButtonState(view.Button_Share_go.gameObject, !isShareCDTime);
      }
    }
  }

  private void OnClickShare(GameObject go)
  {
    JSCChatShareCfg var = CfgMgr.Instance.GetChatShareCfg(4);
    // Returns without sending or starting a cooldown when the chat channel is limited.
    if (ALDAREX.GameDataMgr.liaoTianData.IsChatLimit((ChatType)var.channel, true)) return;
    ALDAREX.GameDataMgr.liaoTianData.SendShare(EString.EFormat("{0}$@&{1}", 4, 3020));
    // Records the server time of this share, so SetShareBtn and later openings see the cooldown.
    ALDAREX.GameDataMgr.liaoTianData.AddCDToShareDic(ChatJumpType.UnionWar.ToString(), ZMG.TimeMgr.serverTime);
    SetShareBtn();
  }

  void SetShareBtn()
  {
    // True while fewer than shareCDValue seconds have passed since the last recorded share.
    isShareCDTime = (ZMG.TimeMgr.serverTime - ALDAREX.GameDataMgr.liaoTianData.GetCDTimeByShareCDDic(ChatJumpType.UnionWar.ToString())) < shareCDValue;
    SetButtonState(view.Button_Share_go.gameObject, !isShareCDTime);
  }
  void SetButtonState(GameObject go, bool isState)
  {
    // Resets the label to fixed text; while the cooldown runs, ZUpdate overwrites it with seconds
    // on each following frame.
    view.Share_txt.text = JSUtil.FormatUIString(400268);
    go.GetComponent<UIButton>().isEnabled = isState;
  }
}
