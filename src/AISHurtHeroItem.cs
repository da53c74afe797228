/*
 * Binds one damage row of a round summary. The constructor finds the icon, damage label, fill bar
 * and level label under the given transform. SetData fills them from a hero record, or hides the
 * row when the record is null.
 */
using UnityEngine;

public class AISHurtHeroItem
{
    public InstanceIconItem icon;
    public UILabel hurt;
    public UISprite hurtBar;
    public UILabel Lv;
    public GameObject mItem;

    public AISHurtHeroItem(Transform mTransform)
    {
        mItem = mTransform.gameObject;
        icon = new InstanceIconItem(mTransform.Find("Icon"), IconType.Icon_hero);
        hurt = mTransform.Find("Hurt").GetComponent<UILabel>();
        hurtBar = mTransform.Find("hurtBar").GetComponent<UISprite>();
        Lv = mTransform.Find("Lv").GetComponent<UILabel>();
    }

    public void SetData(HurtRounHeroInfo heroInfo,float maxHurt)
    {
        if (heroInfo == null)
        {
            mItem.SetActive(false);
            return;
        }
        mItem.SetActive(true);
        Lv.text = JSUtil.FormatUIString(50513, heroInfo.lv);
        hurt.text = JSUtil.FormatDoubleToString(heroInfo.hurt);
        // The bar shows this hero's share of maxHurt, which the caller supplies. For example, 300
        // damage against a maxHurt of 1200 gives a fill of 0.25.
        hurtBar.fillAmount = heroInfo.hurt / maxHurt;

        icon.SetIconType(() => { icon.HeroIcon.InitializeLocal((uint)heroInfo.heroId); });

    }
}
