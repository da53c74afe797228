/*
 * Displays one hero's damage row: icon, formatted damage, level, and a bar filled by its share of
 * maxHurt.
 */
using UnityEngine;
using UI;

public class HurtItem : ItemBase
{
    [SerializeField]
    InstanceIconItem Icon;
    [SerializeField]
    UILabel hurt;
    [SerializeField]
    UILabel level;
    [SerializeField]
    UISprite hurtBar;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Icon = new InstanceIconItem(mTransform.Find("Left/Icon_sp"), IconType.Icon_hero);
        hurt = mTransform.Find("Left/Hurt").GetComponent<UILabel>();
        level = mTransform.Find("Left/Lv").GetComponent<UILabel>();
        hurtBar = mTransform.Find("Left/hurtBar").GetComponent<UISprite>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        Icon.Clear();
        Icon = null;
        hurt = null;
        level = null;
        hurtBar = null;
    }

    public void SetData(uint id, double _hurt, uint lv,double maxHurt)
    {
        Icon.SetIconType(() => { Icon.HeroIcon.InitializeLocal(id); });
        hurt.text = _hurt.FormatDoubleToString();
        level.text = JSUtil.FormatUIString(7, lv);
        // The fill is the ratio to maxHurt, so 2500 of 10000 gives 0.25. With maxHurt 0 the double
        // division yields Infinity, or NaN when _hurt is also 0.
        hurtBar.fillAmount = (float)(_hurt / maxHurt);
    }
}
