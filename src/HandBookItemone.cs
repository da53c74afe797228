/*
 * A handbook card view: OnAwake caches the icon, name, background and quality sprites from fixed
 * child paths, and SetShopItem fills them from the card config looked up by the unit's id. Only
 * the icon, name and quality sprite are written; the background is cached but left as the prefab
 * sets it.
 */
using UnityEngine;
using System;
using UI;

public class HandBookItemone : ItemBase
{
    public const string NAME = "UI/HandBookUI/HandBookItemone.prefab";

    [SerializeField]
    private UISprite icon;
    [SerializeField]
    private UILabel name;
    [SerializeField]
    private UISprite bg;
    [SerializeField]
    private UISprite pinzhi;

    public HandBookUnit data;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        icon = mTransform.Find("icon").GetComponent<UISprite>();
        name = mTransform.Find("name").GetComponent<UILabel>();
        bg = mTransform.Find("bg").GetComponent<UISprite>();
        pinzhi = mTransform.Find("pinzhi").GetComponent<UISprite>();
    }
    public override void OnDestroy()
    {
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        data = null;
        icon = null;
        name = null;
        pinzhi = null;
    }

    public void SetShopItem(HandBookUnit data)
    {
        this.data = data;
        JSCCardCfg cfg = CfgMgr.Instance.GetCardCfg(data.id);
        icon.spriteName = cfg.icon;
        name.text = cfg.name_nocolor;
        pinzhi.spriteName = cfg.pinzhi_pic;
    }

}
