/*
 * Wraps one instance of a gift slot prefab. OnAwake finds its bg_sp, item_sp and price_txt
 * children and hooks a click on the background. The click sends a SuperGiftMdt.SELECT_ITEM event
 * carrying this slot's index, and the mediator uses it to change the selection. Refresh stores the
 * gift data and writes its price.
 */
using UnityEngine;
using CEvent;

public class SuperGiftItem
{
    public const string duanwuPath = "UI/SuperGift/duanwuGiftItem.prefab";
    public const string path = "UI/SuperGift/giftItem.prefab";

    [HideInInspector]
    public Transform mTransform;

    [HideInInspector]
    public UISprite bg_sp;  //背景

    [HideInInspector]
    public UISprite item_sp;  //展示的物品

    [HideInInspector]
    public UILabel price_txt;

    /// <summary>
    /// Set by the mediator after OnAwake to the slot's position in its list. It is sent as the
    /// event argument, so it must match that position.
    /// </summary>
    public int index = 0;

    public void OnAwake(GameObject viewGO)
    {
        this.mTransform = viewGO.transform;
        this.bg_sp = this.mTransform.Find("bg_sp").GetComponent<UISprite>();
        this.item_sp = this.mTransform.Find("item_sp").GetComponent<UISprite>();
        this.price_txt = this.mTransform.Find("price_txt").GetComponent<UILabel>();

        // Assigned with =, which replaces any click handler already on the background object.
        UIEventListener.Get(this.bg_sp.gameObject).onClick = this.OnSelectItem;
    }

    private void OnSelectItem(GameObject go)
    {
        ZEventCenter.DispatchEvent(new ZEvent(SuperGiftMdt.SELECT_ITEM, index));
    }

    public void OnDestroy()
    {
        this.bg_sp = null;
        this.item_sp = null;
        this.price_txt = null;
        this.mTransform = null;
    }

    private SuperGiftInfoVO _giftVo;
    public SuperGiftInfoVO GiftVo
    {
        get
        {
            return this._giftVo;
        }

        // Only this class or a subclass can set the gift data, and Refresh is where it happens.
        protected set
        {
            this._giftVo = value;
        }
    }

    public void Refresh(SuperGiftInfoVO superGiftInfoVO)
    {
        this.GiftVo = superGiftInfoVO;
        // The price goes into the UI format string with id 3511.
        this.price_txt.text = JSUtil.ConvertFormatUIString(3511, new object[] { superGiftInfoVO.price });
    }
}
