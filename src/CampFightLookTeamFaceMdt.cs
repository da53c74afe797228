/*
 * Shows the camp-fight teams passed in through SetData, which must be called before the panel
 * opens. OnOpen creates one item from a loaded prefab under the grid for each team. It then sorts
 * the data with CampFightData.SortByScrol and fills the items in that sorted order. A tip label
 * appears only when there are no teams. OnClose clears both the data and the item views, so the
 * next open starts empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CampFightLookTeamFaceMdt : UI.MediatorBase<CampFightLookTeamUIPanel>
{
  public override PanelVO uiData
  {
    get
    {
      return PanelData.GetPanelVO(PanelID.CampFightLookTeamFace);
    }
  }

  public override int needPanelNum
  {
    get
    {
      return 2;
    }
  }

  private List<CFLookTeamItem> teamItemList = new List<CFLookTeamItem>();
  private List<CampFightTeamData> teamDataList = new List<CampFightTeamData>();

  public void SetData(List<CampFightTeamData> tdList)
  {
    // Keeps the caller's list itself, not a copy, so the Clear in OnClose also empties the list
    // the caller passed in.
    teamDataList = tdList;
  }

  public override void OnInit()
  {
    UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
  }

  public override void OnOpen()
  {
    // One above the panel's own depth, so the team list draws over the panel's background.
    view.Panel_teamList_pn.depth = view.panel.depth + 1;

    for (int i = 0; i < teamDataList.Count; i++)
    {
      GameObject teamItem = GameObject_Instantiate.Instantiate(Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/CampFightUI/Teams/CFLookTeamItem.prefab"));
      GameObject_Hierarchy.ChangeParent(teamItem, view.Grid_team_grd.gameObject, true);
      CFLookTeamItem lookItem = new CFLookTeamItem();
      lookItem.OnAwake(teamItem);
      teamItemList.Add(lookItem);
    }
    view.Grid_team_grd.repositionNow = true;
    // Sorting after the items are created is harmless because the items hold no team until
    // UpdateView, and index i then pairs the i-th item with the i-th sorted team.
    teamDataList.Sort(CampFightData.SortByScrol);

    for (int i = 0; i < teamDataList.Count; i++)
    {
      teamItemList[i].UpdateView(teamDataList[i]);
    }
    view.Label_noneTip_txt.gameObject.SetActive(teamDataList.Count <= 0);
  }

  public override void OnClose()
  {
    teamDataList.Clear();
    UI.ItemBase.ClearItemBase(teamItemList);
  }

  public override void OnDestroy()
  {
    base.OnDestroy();
    UI.ItemBase.ClearItemBase(teamItemList);
  }

  private void OnClickCloseBtn(GameObject go)
  {
    ALDAREX.FaceCenter.CloseCampFightLookTeamFace();
  }
}
