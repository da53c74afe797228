/*
 * Shows a scrolling list of union ranks for the player's current area. OnInit loads a row prefab
 * asynchronously, points the wrap grid at RefreshData and creates six row objects, each stored in
 * ItemDic with its GameObject as the key. OnOpen listens for event 15119 and sends a request with
 * the current location. OnData then takes the ranked array from the shared data and resets the
 * grid, so RefreshData fills each row from its realIndex.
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
public class GrabInterServiceAreaRankFaceMdt : UI.MediatorBase<GrabInterServiceAreaRankFaceView>
{

  public override PanelVO uiData
  {
    get
    {
      return PanelData.GetPanelVO(PanelID.GrabInterServiceAreaRankFace);
    }
  }

  private Dictionary<GameObject, GrabInterServiceAreaRankItem> ItemDic = new Dictionary<GameObject, GrabInterServiceAreaRankItem>();

  /// <summary>
  /// Starts as an empty array, so RefreshData hides every row until OnData supplies data.
  /// </summary>
  private Response15119.Union[] rankList = new Response15119.Union[0];

  public override void OnInit()
  {
    AssetMgr.LoadAssetAsync("UI/GrabInterServiceUI/AreaRankItem.prefab", delegate (ABLoadOperation.AssetOperation ao)
    {
      GameObject fromGo = (GameObject)ao.GetAsset();
      view.Grid_warp.onInitializeItem = RefreshData;
      view.Grid_warp.LieShu = 1;
      view.Grid_warp.maxIndex = 0;
      view.Grid_warp.enabled = true;
      view.Grid_warp.cullContent = false;
      // Six row objects are created; the grid passes these same objects back to RefreshData with
      // different realIndex values, so six bounds the rows built, not the list length.
      for (int i = 0; i < 6; i++)
      {
        GameObject go = NGUITools.AddChild(view.Grid_warp.gameObject, fromGo.gameObject);
        GrabInterServiceAreaRankItem item = new GrabInterServiceAreaRankItem();
        item.OnAwake(go);
        ItemDic.Add(go, item);
      }
    });
  }
  private void RefreshData(GameObject go, int wrapIndex, int realIndex)
  {
    GrabInterServiceAreaRankItem item = ItemDic[go];
    // realIndex counts down from 0 toward the negative minIndex, so its absolute value is the
    // array position; for example, realIndex -3 shows entry 3.
    int index = Mathf.Abs(realIndex);
    if (index >= rankList.Length)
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
    ZEventCenter.AddEventListener(PanelEventID.GRABINTERSERVICE_15119, OnData);
    UIEventListener.Get(view.Close_sp.gameObject).onClick = delegate(UnityEngine.GameObject go)
    {
      ALDAREX.FaceCenter.CloseGrabInterServiceAreaRankFace();
    };

    MsgGrabInterService.Instance.Req15119(ALDAREX.GameDataMgr.grabInterServiceData.curLoation);
  }
  private void OnData(ZEvent ev)
  {
    rankList = ALDAREX.GameDataMgr.grabInterServiceData.unionRankArr;
    // With 5 entries minIndex becomes -4, so realIndex spans 0 to -4. CeilToInt of an int leaves
    // it unchanged, and an empty array gives 1.
    view.Grid_warp.minIndex = -(Mathf.CeilToInt(rankList.Length) - 1);
    view.Grid_warp.ResetAllItem(true);
  }
  public override void OnClose()
  {
    ZEventCenter.RemoveEventListener(PanelEventID.GRABINTERSERVICE_15119, OnData);
  }
  public override void OnDestroy()
  {
    base.OnDestroy();
    // Releases the row objects held in ItemDic.
    UI.ItemBase.ClearItemBase(ItemDic);
  }


}
