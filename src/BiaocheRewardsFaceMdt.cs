/*
 * Shows a grid of reward icons. SetData copies only the entries with a count above zero. OnOpen
 * turns each copied entry into a BRpropItem row and then empties the copied list. OnClose clears
 * the rows through ItemBase.ClearItemBase, and OnDestroy destroys each row's GameObject.
 */
using System;
using UI;
using System.Collections.Generic;

public class BiaocheRewardsFaceMdt : MediatorBase<BiaocheRewardsUIPanel>
{
    /// <summary>
    /// Entries waiting to be displayed. SetData appends, so several calls before OnOpen accumulate,
    /// and OnOpen empties the list.
    /// </summary>
    private List<Items> propList = new List<Items>();
    private List<BRpropItem> itemList = new List<BRpropItem>();

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.BiaocheRewardsFace);
        }
    }

    public void SetData(List<Items> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            // Entries with count 0 or below are dropped; counts 5, 0, 2 give two rows.
            if (list[i].num > 0)
            {
                propList.Add(new Items(list[i].id, list[i].num));
            }
        }
    }

    public override void OnInit()
    {
    }

    public override void OnOpen()
    {
        for (int i = 0; i < propList.Count; i++)
        {
            UnityEngine.GameObject item = NGUITools.AddChild(view.Grid_list_grd.gameObject, view.Obj_rewardItem_go);
            BRpropItem temp = new BRpropItem();
            temp.OnAwake(item);
            temp.UpdateItem(propList[i]);
            itemList.Add(temp);
        }
        view.Grid_list_grd.repositionNow = true;
        // Because the list is emptied here, the next open shows only what SetData adds after this
        // one.
        propList.Clear();
    }

    public override void OnClose()
    {
        ItemBase.ClearItemBase(itemList);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        if (itemList != null)
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                itemList[i].OnDestroy();
            }
            itemList.Clear();
        }
    }

    private class BRpropItem : ItemBase
    {
        private InstanceIconItem insIcon;
        public override void OnAwake(UnityEngine.GameObject viewGO)
        {
            base.OnAwake(viewGO);
            mTransform.gameObject.SetActive(true);
            insIcon = new InstanceIconItem(mTransform.Find("icon"), IconType.Icon_goods);
        }

        public void UpdateItem(Items data)
        {
            // The count is drawn on the goods icon itself inside the callback, with tips enabled.
            insIcon.SetIconType(data.id, (UI_Icon icon) =>
            {
                (icon as UI_Icon_goods).SetTipsFace(true);
                (icon as UI_Icon_goods).SetGoodNum(data.num);
            });
        }
        public override void OnDestroy()
        {
            UnityEngine.Object.Destroy(mTransform.gameObject);
            base.OnDestroy();
            insIcon.Clear();
            insIcon = null;
        }
    }
}
