/*
 * Shows the player score ranking in a scrolling list. OnInit loads a row prefab asynchronously,
 * points the wrap grid at RefreshData and creates six row objects, each stored in ItemDic with its
 * GameObject as the key. OnOpen listens for event 15117 and sends the request. OnData takes the
 * list of role ranks from the event and resets the grid, so RefreshData fills each row from the
 * absolute value of its realIndex.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;
using CEvent;
using Ixlarel.Asset;

/// <summary>
/// 该文件自动生成不可编辑
/// 实例化面板的管理器，注冊事件监听
/// </summary>
public class GrabInterServiceRankFaceMdt : UI.MediatorBase<GrabInterServiceRankFaceView>
{

  public override PanelVO uiData
  {
    get
    {
      return PanelData.GetPanelVO(PanelID.GrabInterServiceRankFace);
    }
  }

  private Dictionary<GameObject, GrabInterServiceRankItem> ItemDic = new Dictionary<GameObject, GrabInterServiceRankItem>();

  /// <summary>
  /// Starts empty and is replaced by the list from the event; OnDestroy clears whichever list is
  /// held at that moment.
  /// </summary>
  private List<GrabInterServiceData.RoleRank> rankList = new List<GrabInterServiceData.RoleRank>();

  public override void OnInit()
  {

    AssetMgr.LoadAssetAsync("UI/GrabInterServiceUI/RankItem.prefab", delegate (ABLoadOperation.AssetOperation ao)
    {
      GameObject fromGo = (GameObject)ao.GetAsset();
      view.Grid_warp.onInitializeItem = RefreshData;
      // Set from the count at load time, which is 1 for an empty list; OnData sets it again once
      // data arrives.
      view.Grid_warp.minIndex = -(Mathf.CeilToInt(rankList.Count) - 1);
      view.Grid_warp.LieShu = 1;
      view.Grid_warp.maxIndex = 0;
      view.Grid_warp.enabled = true;
      view.Grid_warp.cullContent = false;
      for (int i = 0; i < 6; i++)
      {
        GameObject go = NGUITools.AddChild(view.Grid_warp.gameObject, fromGo.gameObject);
        GrabInterServiceRankItem item = new GrabInterServiceRankItem();
        item.OnAwake(go);
        ItemDic.Add(go, item);
      }
    });
  }
  private void RefreshData(GameObject go, int wrapIndex, int realIndex)
  {
    GrabInterServiceRankItem item = ItemDic[go];
    // The absolute value of the negative realIndex is the list position; rows past the end are
    // hidden.
    int index = Mathf.Abs(realIndex);
    if (index >= rankList.Count)
    {
      go.SetActive(false);
      return;
    }
    else if (!go.activeSelf)
    {
      go.SetActive(true);
    }
    item.SetItem(rankList[index]);
  }

  public override void OnOpen()
  {

    view.ItemScrollView_pn.depth = view.depth + 1;
    ZEventCenter.AddEventListener(PanelEventID.GRABINTERSERVICE_15117, OnData);
    UIEventListener.Get(view.Close_sp.gameObject).onClick = delegate(UnityEngine.GameObject go)
    {
      ALDAREX.FaceCenter.CloseGrabInterServiceRankFaceMdt();
    };

    MsgGrabInterService.Instance.Req15117();
  }
  private void OnData(ZEvent ev)
  {
    // Both casts throw if the event carries other types: arg must box a uint and arg1 must be a
    // List of RoleRank values.
    uint score = (uint)ev.arg;
    rankList = (List<GrabInterServiceData.RoleRank>)ev.arg1;
    // With 10 entries minIndex becomes -9, so realIndex spans 0 to -9.
    view.Grid_warp.minIndex = -(Mathf.CeilToInt(rankList.Count) - 1);
    view.Grid_warp.ResetAllItem(true);
  }
  public override void OnClose()
  {
    ZEventCenter.RemoveEventListener(PanelEventID.GRABINTERSERVICE_15117, OnData);
  }
  public override void OnDestroy()
  {
    base.OnDestroy();
    UI.ItemBase.ClearItemBase(ItemDic);
    // Clear empties the list object that came from the event, since the cast does not copy it, so
    // any other holder of that list also sees it emptied.
    rankList.Clear();
  }
}
