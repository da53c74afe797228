/*
 * Represents one hero entry in a preview grid. It shows a hero built from a config id at base
 * quality and level 1, with the hero's name and element. A click opens the hero chip info face for
 * that hero.
 */
using UnityEngine;
using UI;
using System;

public class CardPreviewItem : ItemBase
{
    public const string NAME = "UI/CardUI/CardPreviewItem.prefab";
    public HeroUnit hero;
    InstanceIconItem inicon;
    UILabel labelName;
    UISprite spriteElement;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        inicon = new InstanceIconItem(mTransform.Find("HeroIcon"), IconType.Icon_hero);
        labelName = mTransform.Find("HeroName").GetComponent<UILabel>();
        spriteElement = mTransform.Find("Attribute").GetComponent<UISprite>();
        // The click handler reads the hero field, so UpdateView must run before the item is
        // clicked.
        UIEventListener.Get(mTransform.gameObject).onClick = OnOpenInfoFace;
    }

    private void OnOpenInfoFace(GameObject go)
    {
        HeroChipInfoMdt.heroType = HeroChipInfoMdt.HeroType.hero;
        ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = hero.id;
        ALDAREX.FaceCenter.OpenHeroChipInfoFace();
    }

    /// <summary>
    /// Builds a display hero from the id with quality HEROQUATILY_1, level 1 and the config's star
    /// level, then shows it through the HeroUnit overload.
    /// </summary>
    public void UpdateView(uint heroID)
    {
        hero = new HeroUnit(heroID);
        hero.quatily = HERO_EVOLVE_LEVEL.HEROQUATILY_1;
        hero.lv = 1;
        hero.starLevel = (uint)hero.config.star_level;
        UpdateView(hero);
    }

    public void UpdateView(HeroUnit hero)
    {
        mTransform.gameObject.name = hero.name;
        // The icon is refreshed unless a HeroIcon already exists and is still loading.
        if (inicon.HeroIcon == null || !inicon.IsIconLoading)
        {
            inicon.SetIconType(delegate()
            {
                inicon.HeroIcon.Initialize(hero);
                inicon.HeroIcon.SetActiveStars((int)hero.starLevel, (int)hero.heroAwakeLv);
                inicon.HeroIcon.SetActiveLevel(EString.EFormat("{0}", hero.lv));
                inicon.HeroIcon.SetJinhuaLv(hero.quatily);
            });
        }
        labelName.text = hero.NameQty;
        spriteElement.spriteName = HeroData.GetHeroElement(hero.HeroElement);
    }

    public override void OnDestroy()
    {
        // Destroying the item also destroys the prefab instance it wraps, before the base teardown
        // runs.
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        inicon.Clear(); inicon = null;
        labelName = null; spriteElement = null;
    }
}
