/*
 * Drives one reward slot: a count label and two icon holders, one for goods and one for equipment,
 * both on the same transform. Refresh looks up the item's config: type 6 items go to the equipment
 * holder, and all others go to the goods holder. Each branch writes the count, initializes the
 * icon with the item id, enables its tips and shows it, then hides the other holder's icon if one
 * exists. This work runs inside a delegate handed to SetIconType.
 */
using UnityEngine;

public class SuperGiftRewardItem
{
    public const string duanwuPath = "UI/SuperGift/duanwuRewardItem.prefab";
    public const string path = "UI/SuperGift/rewardItem.prefab";

    public Transform mTransform; 

    public UILabel numTxt;
    public InstanceIconItem iconItem;
    public InstanceIconItem equipIconItem;

    public void OnAwake(GameObject viewGO)
    {
        this.mTransform = viewGO.transform;
        // Needs a child named "Lable", spelled exactly that way, with a UILabel on it.
        this.numTxt = this.mTransform.Find("Lable").GetComponent<UILabel>();
        this.iconItem = new InstanceIconItem(this.mTransform, IconType.Icon_goods);     
        this.equipIconItem = new InstanceIconItem(this.mTransform, IconType.Icon_equip);
    }

    public void OnDestroy()
    {
        this.mTransform = null; 
        this.numTxt = null;
        this.iconItem.Clear();
        this.iconItem = null;
        this.equipIconItem = null;

    }

    public void Refresh(int num, int itemID)
    {
        JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg(itemID);
        // Type 6 routes to the equipment icon, which also gets the suite effect enabled. A count
        // of 3 shows as "X3".
        if (itemCfg.type == 6)
        {
            this.equipIconItem.SetIconType(delegate()
            {
                this.numTxt.text = "X" + num;
                this.equipIconItem.EquipIcon.Initialize((uint)itemID);
                this.equipIconItem.EquipIcon.SetTipsFace(true);
                this.equipIconItem.EquipIcon.SetTaozhuangEffect(true);
                this.equipIconItem.EquipIcon.mTransform.gameObject.SetActive(true);
                // The other holder may never have created its icon, so it is hidden only when
                // present.
                if (this.iconItem.GoodsIcon != null)
                {
                    this.iconItem.GoodsIcon.mTransform.gameObject.SetActive(false);
                }
            });
        }
        else
        {
            this.iconItem.SetIconType(delegate()
            {
                this.numTxt.text = "X" + num;
                this.iconItem.GoodsIcon.Initialize((uint)itemID);
                this.iconItem.GoodsIcon.SetTipsFace(true);
                this.iconItem.GoodsIcon.mTransform.gameObject.SetActive(true);
                if (this.equipIconItem.EquipIcon != null)
                {
                    this.equipIconItem.EquipIcon.mTransform.gameObject.SetActive(false);
                }
            });
        }
    }
}
