/*
 * Shows one exchangeable item as an icon with a check mark. A click selects the item only if the
 * player holds at least the required quantity. UpdateItem stores that ID and quantity, so a click
 * always tests the values from the last refresh.
 */
using UnityEngine;

public class ActivityExchangeItem : UI.ItemBase
{

    private GameObject
    Icon_go, 
    Check_go;

    private InstanceIconItem icon;
    private ActivityData data;
    private int id, needNum;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Icon_go = mTransform.Find("Icon_go").gameObject;
        Check_go = mTransform.Find("Check_go").gameObject;

        icon = new InstanceIconItem(Icon_go, IconType.Icon_goods);
        UIEventListener.Get(mTransform.gameObject).onClick = OnClick;

        data = ALDAREX.GameDataMgr.activityData;
    }

    private void OnClick(GameObject go)
    {
        // Selection is refused silently when the player lacks needNum of this item, so the stored
        // choice is always one the player can afford.
        if (ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)id, needNum))
        {
            data.curItemsExchangeID = id;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Icon_go = null;
        Check_go = null;

        icon.Clear();
        icon = null;
    }

    public void UpdateItem(int id, int needNum)
    {
        this.id = id;
        this.needNum = needNum;
        // The lambda captures the id and needNum parameters rather than the fields, and tints the
        // icon by whether the player holds enough.
        icon.SetIconType(() =>
        {
            icon.GoodsIcon.Initialize((uint)id);
            icon.GoodsIcon.SetTipsFace(false);
            icon.GoodsIcon.SetColor(ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)id, needNum));
        });
        // Only the cell whose ID matches the shared current selection shows the check.
        Check_go.SetActive(id == data.curItemsExchangeID);


    }
}
