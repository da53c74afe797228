/*
 * Binds one row of a damage-record list: OnAwake finds the row's child widgets under mTransform,
 * UpdateView fills them for one hero, and OnDestroy releases them. OnAwake must run before
 * UpdateView.
 */
using UnityEngine;
using CEvent;
using UI;

public class HeroHurtItem : ItemBase
{
    public UISprite spriteHurt;
    public UILabel labelLv;
    public UILabel labelHurt;
    public InstanceIconItem insIcon;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        spriteHurt = mTransform.Find("Sprite_hurtBG/Sprite_hurt").GetComponent<UISprite>();
        labelLv = mTransform.Find("Label_lv").GetComponent<UILabel>();
        labelHurt = mTransform.Find("Label_hurt").GetComponent<UILabel>();
        insIcon = new InstanceIconItem(mTransform.Find("Inicon_Icon"), IconType.Icon_hero);
    }
    public void UpdateView(uint heroId, uint lv, double hurt, double sumHurt)
    {
        insIcon.SetIconType(heroId, null); 
        labelHurt.text = JSUtil.FormatDoubleToString(hurt);
        labelLv.text = JSUtil.FormatUIString(8, lv);
        // The bar fill is this hero's share of the total damage. For example, hurt 300 out of
        // sumHurt 1200 gives 0.25.
        spriteHurt.fillAmount = (float)(hurt / sumHurt);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        spriteHurt = null;
        labelLv = null;
        labelHurt = null;
        insIcon.Clear();
        insIcon = null;
    }
}
