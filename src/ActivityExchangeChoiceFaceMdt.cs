/*
 * Drives a choice panel where one exchange item is picked from a grid of seven-column rows and
 * written back into the current task unit. OnInit builds seven recycled cells and sets the wrap
 * range from the ID count. Each cell's click runs the item's own handler before this class's
 * handler, so the selection is stored first and the panel refresh then reads it. OnSureClick
 * stores the pick and broadcasts an update; closing without it leaves the task unit untouched.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ActivityExchangeChoiceFaceMdt : UI.MediatorBase<ActivityExchangeChoiceFaceView>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.ActivityExchangeChoiceFace); }
    }
    public override int needPanelNum { get { return 2; } }
    public override void OnClose() { }

    public override void OnOpen() { UpdateFace(); }

    private Dictionary<GameObject, ActivityExchangeItem> propItemDic;

    private ActivityData data;

    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.activityData;
        propItemDic = new Dictionary<GameObject, ActivityExchangeItem>();

        GameObject propItemGO = view.mTransform.GetComponent<AssetGOList>().goList[0];

        // The dictionary is new and empty here, so this clear has nothing to release on first
        // init.
        UI.ItemBase.ClearItemBase(propItemDic);
        // One row of seven cells is recycled by the wrap content; the data count can be larger.
        for (int i = 0; i < 7; i++)
        {
            GameObject itemObject = NGUITools.AddChild(view.PropExchange_warp.gameObject, propItemGO);
            ActivityExchangeItem temp = new ActivityExchangeItem();
            temp.OnAwake(itemObject);
            // ActivityExchangeItem.OnAwake already set onClick with "=", so "+=" keeps its
            // selection handler and adds the refresh after it.
            UIEventListener.Get(temp.mTransform.gameObject).onClick += OnItemClick;
            propItemDic.Add(itemObject, temp);
        }
        

        view.PropExchange_warp.LieShu = 7;

        view.PropExchange_warp.onInitializeItem = RefreshRankReward;
        view.PropExchange_warp.maxIndex = 0;
        // Rows run from 0 down to minIndex, one per seven IDs rounded up: 15 IDs gives ceil(15 ×
        // 1/7) = 3 rows, so minIndex is -2.
        view.PropExchange_warp.minIndex = -(Mathf.CeilToInt(data.itemsExchangeID.Length * 0.14285715f) - 1);
        view.PropExchange_warp.enabled = true;
        view.PropExchange_warp.cullContent = false;

        UIEventListener.Get(view.CloseBtn_go).onClick = OnCloseClick;
        UIEventListener.Get(view.SureBtn_go).onClick = OnSureClick;
    }
    private void OnSureClick(GameObject go)
    {
        // Replaces the ID in the slot chosen by itemsExchangeIndex with the currently selected
        // item.
        data.curSeleteTaskUnit.propIDArr[data.itemsExchangeIndex] = data.curItemsExchangeID;
        ALDAREX.FaceCenter.CloseActivityExchangeChoiceFace();
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("EV_ACTIVITY_UPDATE", true));
    }
    private void OnCloseClick(GameObject go) { ALDAREX.FaceCenter.CloseActivityExchangeChoiceFace(); }
    private void OnItemClick(GameObject go ) { UpdateFace(); }
    private void UpdateFace()
    {
        view.PropExchange_warp.minIndex = -(Mathf.CeilToInt(data.itemsExchangeID.Length * 0.14285715f) - 1);

        JSCItemCfg content = CfgMgr.Instance.GetItemCfg(data.curItemsExchangeID);
        // Avoids repeating the name when the description already opens with it: name "A" with
        // description "A heals" shows "A heals", otherwise "A:heals".
        if (content.descrip.StartsWith(content.name))
        {
            view.PropTips_txt.text = content.descrip;
        }
        else
        {
            view.PropTips_txt.text = content.name + ":"+ content.descrip;
        }

        view.PropExchange_pn.GetComponent<UIScrollView>().ResetPosition();
        // Redraws every cell so each check mark follows the new selection.
        view.PropExchange_warp.ResetAllItem(false);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        UI.ItemBase.ClearItemBase(propItemDic);
        data = null;
    }

    private void RefreshRankReward(GameObject go, int wrapIndex, int realIndex)
    {
        ActivityExchangeItem item = propItemDic[go];

        // realIndex is 0 or negative, so its absolute value times seven gives the row start; row
        // -2, cell 3 gives 17, which is hidden when there are only 15 IDs.
        int index = Mathf.Abs(realIndex * 7) + wrapIndex % 7;
        if (index >= data.itemsExchangeID.Length)
        {
            go.SetActive(false);
        }
        else
        {
            if(!go.activeSelf) { go.SetActive(true); }
            // Every cell gets the same required quantity, taken from the task slot being filled.
            item.UpdateItem(data.itemsExchangeID[index], data.curSeleteTaskUnit.propNumArr[data.itemsExchangeIndex]);
        }
    }
}
