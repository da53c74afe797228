/*
 * Shows the record list in a wrapping scroll view that reuses five item objects. OnOpen takes the
 * record list from fightforData, sets the wrap index range and resets the items. RefreshItem then
 * maps each wrapped object to a record.
 */
using UI;
using Ixlarel.Asset;
using DRARIRO;
using CEvent;
using System.Collections.Generic;
using UnityEngine;


public class RecordFaceMdt : MediatorBase<FFRecordUIPanel>
{
    #region 字段
    /// <summary>
    /// Maps each pooled item object to its RecordItem, so RefreshItem can find the item for
    /// whatever object the wrap hands it.
    /// </summary>
    private Dictionary<GameObject, RecordItem> itemDic = new Dictionary<GameObject, RecordItem>();
    private  List<FightforRecordData> dataList = new List<FightforRecordData>();
    #endregion

    #region 属性
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.PvpFFRecordFace); }
    }

    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }
    #endregion

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go).onClick = OnClosePanelBtn;

        //创建5个re实例
        for(int i=0;i<5;i++)
        {
            GameObject go = GameObject_Instantiate.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/FightForUI/RecordItem.prefab"));
            go.ChangeParent(view.Wrap_record_warp.gameObject, true);
            RecordItem c = new RecordItem();
            c.OnAwake(go);
            itemDic.Add(go, c);
        }
    }
    public override void OnOpen()
    {
        // Raises the scroll panel one depth above the main panel so the list draws on top.
        view.Panel_record_pn.depth = view.panel.depth + 1;

        dataList = ALDAREX.GameDataMgr.fightforData.GetRecordList();
        // Indices run from -(Count - 1) up to 0, so scrolling moves through negative indices. With
        // 3 records the range is -2 to 0.
        view.Wrap_record_warp.minIndex = -(dataList.Count - 1);
        view.Wrap_record_warp.maxIndex = 0;
        view.Wrap_record_warp.onInitializeItem = RefreshItem;
        view.Wrap_record_warp.ResetAllItem(false);

        view.Panel_record_pn.transform.GetComponent<UIScrollView>().ResetPosition();
    }

    public override void OnClose()
    {
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(itemDic);
    }

    void RefreshItem(GameObject go, int wrapIndex, int realyIndex)
    {
        // Flips the negative wrap index back to a list index, so -2 becomes record 2. Objects past
        // the end of the list are hidden.
        int index = Mathf.Abs(realyIndex);
        go.SetActive(index < dataList.Count);
        if (index < dataList.Count)
            itemDic[go].UpdateView(dataList[index]);
    }

    void OnClosePanelBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseRecordFace();
    }

}
