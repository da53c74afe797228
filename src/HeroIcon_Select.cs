/*
 * Shows one selectable hero in the team list. OnAwake binds the icon, name, element and
 * selected-marker widgets, UpdateView fills them from a HeroUnit and clears the selection, and
 * IsSelete keeps the flag and the marker visibility in step.
 */
using System;
using UI;
using UnityEngine;

public class HeroIcon_Select : ItemBase
{
    public HeroUnit hero;
    private InstanceIconItem inicon;
    private UILabel labelName;
    private UISprite spriteElement; //属性
    private UISprite spriteSelete; //已经选择
    private bool _isSelete;
    public bool IsSelete
    {
        get
        {
            return _isSelete;
        }
        set
        {
            _isSelete = value;
            // The setter also drives the marker, so the flag and what is shown cannot disagree.
            spriteSelete.gameObject.SetActive(_isSelete);
        }
    }
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        inicon = new InstanceIconItem(mTransform.Find("HeroIcon"), IconType.Icon_hero);  //加载特殊图片头像
        labelName = mTransform.Find("HeroName").GetComponent<UILabel>();
        spriteElement = mTransform.Find("Attribute").GetComponent<UISprite>();
        spriteSelete = mTransform.Find("isSelect").GetComponent<UISprite>();
    }
    public void UpdateView(HeroUnit hero)
    {
        this.hero = hero;
        mTransform.gameObject.name = hero.name;
        // The icon is set up when none exists yet or no load is running; stars, level and
        // SetJinhuaLv are applied inside the callback once the icon is ready.
        if (inicon.HeroIcon == null || !inicon.IsIconLoading)
        {
            inicon.SetIconType(() =>
            {
                inicon.HeroIcon.Initialize(hero.id); 
                inicon.HeroIcon.SetActiveStars((int)hero.starLevel, (int)hero.heroAwakeLv);
                inicon.HeroIcon.SetActiveLevel("{0}".EFormat(hero.lv));
				inicon.HeroIcon.SetJinhuaLv(hero.quatily);
			});
        }
        labelName.text = hero.NameQty;
        spriteElement.spriteName = HeroData.GetHeroElement(hero.HeroElement);
        // Selection is reset on every refresh, so callers that reuse pooled items must set
        // IsSelete afterwards, as the team screen does.
        IsSelete = false;
    }
    public override void OnDestroy()
    {
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        inicon.Clear();
        inicon = null;
        labelName = null;
        spriteElement = null;
        spriteSelete = null;
    }
}
