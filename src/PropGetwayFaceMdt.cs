/*
 * Shows where an item can be obtained. The prop is looked up from getwayData.id, and the header
 * shows its name, icon and owned count, or owned/required when a demand is set. Below it comes one
 * GetwayItem row per id in the prop's GetwayArr. getwayData.type decides where the count comes
 * from and which icon kind is used. OnClose destroys the rows, clears the icon and clears
 * getwayData, so getwayData must be filled before each open.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;
using CEvent;
using Ixlarel.Asset;

public class PropGetwayFaceMdt : MediatorBase<PropGetwayUIPanel>
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.PropGetwayFace);
        }
    }
    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    #region 资源

    List<ItemBase> _itemList = new List<ItemBase>();

    /// <summary>
    /// 资源图标
    /// </summary>
    InstanceIconItem _insIcon = null;
    #endregion

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
    }

    public override void OnOpen()
    {
        // Keeps the scrolling list panel drawn just above this panel.
        view.Panel_pn.depth = view.mTransform.GetComponent<UIPanel>().depth + 1;

        PropUnit propUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(ALDAREX.GameDataMgr.getwayData.id);
        // The panel is kept after close, so the count title that equipment hid is shown again.
        view.Label_num_tile_txt.gameObject.SetActive(true);

        switch (ALDAREX.GameDataMgr.getwayData.type)
        {
            case EPropGetwayType.PGT_Wealth:
                // Only the Wealth type listens for player info, so its count refreshes live.
                // OnClose removes the listener for every type.
                ZEventCenter.AddEventListener("EV_PLAYER_INFO", UpdatePlayerInfo);
                _insIcon = new InstanceIconItem(view.Icon_inicon.transform, IconType.Icon_goods);
                UpdatePanel(propUnit.Name, ALDAREX.GameDataMgr.playerData.GetCountByItemId(propUnit.id), propUnit.GetwayArr);
                break;
            case EPropGetwayType.PGT_Prop:
                _insIcon = new InstanceIconItem(view.Icon_inicon.transform, IconType.Icon_goods);
                if (propUnit.Type == PROP_TYPE.PT_HANDBOOK)
                {
                    // For handbook props, the count comes from handBookData instead of the prop's
                    // own num.
                    int handBookNum = ALDAREX.GameDataMgr.handBookData.GetIDHandBookNum((int)propUnit.id);
                    UpdatePanel(propUnit.Name, (uint)handBookNum, propUnit.GetwayArr);
                }
                else
                    UpdatePanel(propUnit.Name, propUnit.num, propUnit.GetwayArr);
                break;
            case EPropGetwayType.PGT_Equip:
                _insIcon = new InstanceIconItem(view.Icon_inicon.transform, IconType.Icon_equip);
                if (ALDAREX.GameDataMgr.getwayData.id == 0)
                {
                    ALDAREX.GameDataMgr.getwayData.id = ALDAREX.GameDataMgr.getwayData.GetEquipId();
                }
                // Equipment shows no count, so 0 is passed and the count title is hidden.
                view.Label_num_tile_txt.gameObject.SetActive(false);
                UpdatePanel(propUnit.Name, 0, propUnit.GetwayArr);
                break;
        }

        JSUtil.SetNameStr(view.Label_name_txt, propUnit);
        _insIcon.SetIconType(propUnit.id);
    }

    void UpdatePlayerInfo(ZEvent ev)
    {
        PropUnit propUnit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(ALDAREX.GameDataMgr.getwayData.id);
        view.Label_num_txt.text = ALDAREX.GameDataMgr.playerData.GetCountByItemId(propUnit.id).ToString();
    }

    void UpdatePanel(string name, uint ownedCount, int[] getway)
    {
        // The unlock tip appears only when there are no ways to obtain the item.
        view.Label_unLockTip_txt.gameObject.SetActive(getway.Length == 0);
        // Example: owned 3 with demand 10 shows "3/10". With demand 0 it shows just "3".
        if(ALDAREX.GameDataMgr.getwayData.demandeNum>0)
            view.Label_num_txt.text = EString.EFormat("{0}/{1}", ownedCount, ALDAREX.GameDataMgr.getwayData.demandeNum);
        else
            view.Label_num_txt.text = ownedCount.ToString();

        for (int i = 0; i < getway.Length; i++)
        {
            // The prefab must already be loaded, since GetLoadedAsset does not load it here.
            GameObject getWayGO = GameObject_Instantiate.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/PropGetwayUI/GetwayItem.prefab"));
            GameObject_Hierarchy.ChangeParent(getWayGO, view.Grid_grd.gameObject);

            GetwayItem getwayItem = new GetwayItem();
            getwayItem.OnAwake(getWayGO);
            getwayItem.UpdateView(getway[i]);
            _itemList.Add(getwayItem);
        }
        // Repositions the grid once all rows are added and resets the scroll view.
        view.Grid_grd.repositionNow = true;
        view.Panel_pn.transform.GetComponent<UIScrollView>().ResetPosition();
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_PLAYER_INFO", UpdatePlayerInfo);
        ItemBase.ClearItemBase(_itemList);
        view.Panel_pn.transform.GetComponent<UIScrollView>().ResetPosition();
        _insIcon.Clear();
        _insIcon = null;
        // Clears the shared request so the next open needs fresh data.
        ALDAREX.GameDataMgr.getwayData.Clear();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(_itemList);
        if (_insIcon != null)
        {
            _insIcon.Clear();
        }
        _insIcon = null;
    }

    public void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.ClosePropGetwayFace();
    }
}
