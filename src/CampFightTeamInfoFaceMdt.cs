/*
 * Shows a list of camp fight players sorted by score in a scrolling wrap that reuses five pooled
 * items. SetData must be called before the panel opens, because OnOpen sizes the wrap from the
 * list's count.
 */
using System.Collections.Generic;
using Ixlarel.Asset;
using UI;
using UnityEngine;

public class CampFightTeamInfoFaceMdt : MediatorBase<CampFightTeamInfoUIPanel>
{
    private List<CFPlayerUnit> playerDataList = new List<CFPlayerUnit>();
    private Dictionary<GameObject, CFPlyaerItem> playerItemDic = new Dictionary<GameObject, CFPlyaerItem>();

    /// <summary>
    /// Keeps the caller's list object itself and sorts it in place, so the caller sees the new
    /// order, and the Clear in OnClose empties that same list.
    /// </summary>
    public void SetData(List<CFPlayerUnit> playerDataList)
    {
        this.playerDataList = playerDataList;
        this.playerDataList.Sort(CampFightData.SortByScore);
    }

    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.CampFightTeamInforFace); } }
    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
        for (int i = 0; i < 5; i++)
        {
            var itemGo = GameObject_Instantiate.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/CampFightUI/Teams/CFPlayerItem.prefab"));
            GameObject_Hierarchy.ChangeParent(itemGo, view.Wrap_players_warp.gameObject, true);
            CFPlyaerItem itemMdt = new CFPlyaerItem();
            itemMdt.OnAwake(itemGo);
            playerItemDic.Add(itemGo, itemMdt);
        }
    }

    public override void OnOpen()
    {
        view.Panel_playerList_pn.depth = view.panel.depth + 1;
        // Indices run from -(Count-1) to 0, and UpdatePanel maps them back with Mathf.Abs, so 4
        // players use list indices 0 to 3.
        view.Wrap_players_warp.minIndex = -(playerDataList.Count - 1);
        view.Wrap_players_warp.maxIndex = 0;
        view.Wrap_players_warp.onInitializeItem = UpdatePanel;
        view.Wrap_players_warp.ResetAllItem();
        view.Panel_playerList_pn.transform.GetComponent<UIScrollView>().ResetPosition();
    }

    public override void OnClose()
    {
        playerDataList.Clear();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(playerItemDic);
    }

    /// <summary>
    /// Hides pooled items beyond the end of the list and draws each remaining item from its player
    /// data.
    /// </summary>
    private void UpdatePanel(GameObject go, int wrapIndex, int realIndex)
    {
        int index = Mathf.Abs(realIndex);
        go.SetActive(index < playerDataList.Count);
        if (index < playerDataList.Count)
        {
            playerItemDic[go].UpdateView(playerDataList[index]);
        }
    }

    private void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseCampFightTeamInfoFace();
    }
}
