/*
 * Shows the reward brackets from the bonus config in a scrolling list, without any server request.
 * OnInit copies the configs once, loads the row prefab asynchronously, sets the grid range from
 * the config count and creates six row objects keyed by their GameObject. OnOpen binds the close
 * button and resets the grid, so RefreshData fills each row from the absolute value of its
 * realIndex.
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
public class GrabInterServiceRewardFaceMdt : UI.MediatorBase<GrabInterServiceRewardFaceView>
{

  public override PanelVO uiData
  {
    get
    {
      return PanelData.GetPanelVO(PanelID.GrabInterServiceRewardFace);
    }
  }

  private Dictionary<GameObject, GrabInterServiceRewardItem> ItemDic = new Dictionary<GameObject, GrabInterServiceRewardItem>();

  private List<JSCCrossdigBonusCfg> allCrossdigBonusCfg = new List<JSCCrossdigBonusCfg>();
  public override void OnInit()
  {
    // The copy is taken once, at init; later config changes are not picked up while the panel
    // exists.
    allCrossdigBonusCfg = new List<JSCCrossdigBonusCfg>(CfgMgr.Instance.GetCrossdigBonusCfgDic().Values); ;
    AssetMgr.LoadAssetAsync("UI/GrabInterServiceUI/RewardItem.prefab", delegate (ABLoadOperation.AssetOperation ao)
    {
      GameObject fromGo = (GameObject)ao.GetAsset();
      view.Grid_warp.onInitializeItem = RefreshData;
      // With 8 configs minIndex becomes -7, so realIndex spans 0 to -7.
      view.Grid_warp.minIndex = -(Mathf.CeilToInt(allCrossdigBonusCfg.Count) - 1);
      view.Grid_warp.LieShu = 1;
      view.Grid_warp.maxIndex = 0;
      view.Grid_warp.enabled = true;
      view.Grid_warp.cullContent = false;
      for (int i = 0; i < 6; i++)
      {
        GameObject go = NGUITools.AddChild(view.Grid_warp.gameObject, fromGo.gameObject);
        GrabInterServiceRewardItem item = new GrabInterServiceRewardItem();
        item.OnAwake(go);
        ItemDic.Add(go, item);
      }
    });
  }
  public override void OnOpen()
  {

    view.ItemScrollView_pn.depth = view.depth + 1;
    UIEventListener.Get(view.Close_sp.gameObject).onClick = delegate(UnityEngine.GameObject go)
    {
      ALDAREX.FaceCenter.CloseGrabInterServiceRewardFaceMdt();
    };
    // Resetting on every open makes RefreshData run again for the rows.
    view.Grid_warp.ResetAllItem(true);
  }
  private void RefreshData(GameObject go, int wrapIndex, int realIndex)
  {
    GrabInterServiceRewardItem item = ItemDic[go];
    int index = Mathf.Abs(realIndex);
    // The absolute value of realIndex is the list position; rows past the end are hidden.
    if (index >= allCrossdigBonusCfg.Count)
    {
      go.SetActive(false);
      return;
    }
    else if (!go.activeSelf)
    {
      go.SetActive(true);
    }
    item.SetData(allCrossdigBonusCfg[index]);
  }
  public override void OnClose()
  {
  }
  public override void OnDestroy()
  {
    base.OnDestroy();
    UI.ItemBase.ClearItemBase(ItemDic);
  }
}
