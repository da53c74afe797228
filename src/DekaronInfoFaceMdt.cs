/*
 * Panel that, on each SetData call, discards its rows and creates five DekaronItem rows in the
 * grid from the BattleItem prefab, ignoring the passed data. The rows are destroyed again in
 * OnDestroy, and the close button calls FaceCenter.CloseBattleInfoFace.
 */
using System.Collections.Generic;
using Ixlarel.Asset;
using UI;
using UnityEngine;

public class DekaronInfoFaceMdt : MediatorBase<DekaronInfoFaceView>
{
    private List<DekaronItem> dekaronItems = new List<DekaronItem>();

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.DekaronInfo); }
    }

    public override void OnDestroy()
    {
        ClearItems();
    }

    public override void OnClose()
    {
    }

    public override void OnInit()
    {
    }

    public override void OnOpen()
    {
        view.GridScrollView_pn.depth = view.depth + 1;
        UIEventListener.Get(view.Close_sp.gameObject).onClick += OnClick_Close;
    }

    public override int needPanelNum
    {
        get { return 3; }
    }

    public override void SetData(params object[] datas)
    {
        // Earlier rows are removed first, so repeated calls still leave exactly five rows.
        ClearItems();
        GameObject evilForcesItemObj =
                AssetMgr.GetLoadedAsset<GameObject>("UI/ArenaUI/BattleItem.prefab");
        for (int i = 0; i < 5; i++)
        {
            GameObject equipItem = GameObject_Instantiate.Instantiate(evilForcesItemObj);
            GameObject_Hierarchy.ChangeParent(equipItem, view.Grid_go.gameObject, true);
            DekaronItem item = new DekaronItem();
            item.OnAwake(equipItem);
            dekaronItems.Add(item);
        }
        view.Grid_go.GetComponent<UIGrid>().repositionNow = true;
    }

    private void ClearItems()
    {
        foreach (DekaronItem item in dekaronItems)
        {
            // Object resolves to UnityEngine.Object here because System is not imported.
            Object.Destroy(item.mTransform.gameObject);
            item.OnDestroy();
        }
        dekaronItems.Clear();
    }

    private void OnClick_Close(GameObject go)
    {
        ALDAREX.FaceCenter.CloseBattleInfoFace();
    }
}
