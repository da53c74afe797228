/*
 * Wraps a reward icon with an optional VIP badge. The constructor runs OnAwake on the given
 * transform, setVipAct shows or hides the badge, and setIconAct passes the goods id and count to
 * the icon once its type is set.
 */
using UnityEngine;

public class QuickSweepIconItem : UI.ItemBase
{
    public UILabel vip_txt;
    public UISprite shuangBei_sp;
    public InstanceIconItem Icon;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        vip_txt = mTransform.Find("vipSprite/vip_txt").GetComponent<UILabel>();
        shuangBei_sp = mTransform.Find("vipSprite").GetComponent<UISprite>();
        Icon = new InstanceIconItem(mTransform.Find("JiangLi_inicon"), IconType.Icon_goods);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        vip_txt = null;
        shuangBei_sp = null;

        Icon.Clear();
        Icon = null;
    }

    public QuickSweepIconItem(Transform viewTr)
    {
        OnAwake(viewTr.gameObject);
    }


    public void setVipAct(int vipLv = 0)
    {
        // Any level above zero shows the badge with formatted text. The default of 0, or a
        // negative level, hides it.
        if (vipLv > 0)
        {
            shuangBei_sp.gameObject.SetActive(true);
            vip_txt.text = JSUtil.FormatUIString(UIMsgCMD.M60103, vipLv);
        }
        else
        {
            shuangBei_sp.gameObject.SetActive(false);
        }
    }

    public void setIconAct(int index, uint id, uint num)
    {
        // id and num are captured by the callback, which fills the goods icon and turns on its
        // tips.
        Icon.SetIconType(index, delegate(int ii) {
            Icon.GoodsIcon.Initialize(id);
            Icon.GoodsIcon.SetGoodNum(num);
            Icon.GoodsIcon.SetTipsFace(true);
        });
    }
}
