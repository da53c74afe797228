/*
 * Draws one hero in the office hero picker: icon with stars, level and quality, name, element
 * sprite, and a selection mark. A hero in a blocking state, or one placed in another office, is
 * greyed out. otherHeroSelect exposes the second case. SetSelect compares the hero with
 * officeSystemData.curSelectHeroID, so it can be called on its own to refresh the mark when the
 * selection changes.
 */
using UI;
using UnityEngine;

public class OfficeHeroSelectItem : ItemBase
{
    public static string NAME = "UI/OfficeSystemUI/OfficeHeroIcon_Select.prefab";

    public HeroUnit hero;

    private InstanceIconItem inicon;
    private UILabel labelName;
    private UISprite spriteElement;

    private UISprite spriteSelete;
    private BoxCollider colider;

    public bool IsSelete = false;

    public bool otherHeroSelect { get; private set; }

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        inicon = new InstanceIconItem(mTransform.Find("HeroIcon"), IconType.Icon_hero);
        labelName = mTransform.Find("HeroName").GetComponent<UILabel>();
        spriteElement = mTransform.Find("Attribute").GetComponent<UISprite>();
        spriteSelete = mTransform.Find("isSelect").GetComponent<UISprite>();
        colider = mTransform.GetComponent<BoxCollider>();
        IsSelete = false;
    }

    public void UpdateView(HeroUnit hero)
    {
        this.hero = hero;

        // Renames the GameObject after the hero.
        mTransform.gameObject.name = hero.name;

        // Skips rebuilding the icon while an existing icon is still loading.
        if (inicon.HeroIcon == null || !inicon.IsIconLoading)
        {
            inicon.SetIconType(() =>
            {
                inicon.HeroIcon.Initialize(hero.id);
                inicon.HeroIcon.SetActiveStars((int)hero.starLevel, (int)hero.heroAwakeLv);

                // In these four states the hero is always greyed and gets no level label.
                if (
                    hero.state == HERO_STATE.HeroState_NoWork
                    || hero.state == HERO_STATE.HeroState_WorkReward
                    || hero.state == HERO_STATE.HeroState_WorkReward_Back
                    || hero.state == HERO_STATE.HeroState_Work
                    )
                {
                    inicon.HeroIcon.SetHui(true);
                    otherHeroSelect = false;
                }
                else
                {
                    // Checks whether the hero is placed in an office other than the current one.
                    // Because this is set inside the callback, otherHeroSelect keeps its old value
                    // until the callback runs.
                    otherHeroSelect = ALDAREX.GameDataMgr.officeSystemData.IsWearByOtherOffice(ALDAREX.GameDataMgr.officeSystemData.curOfficeID, hero.id);

                    inicon.HeroIcon.SetHui(otherHeroSelect);
                    inicon.HeroIcon.SetActiveLevel(EString.EFormat("{0}", hero.lv));
                }

                inicon.HeroIcon.SetJinhuaLv(hero.quatily);
            });
        }


        labelName.text = hero.NameQty;

        spriteElement.spriteName = HeroData.GetHeroElement(hero.HeroElement);

        SetSelect();
    }

    public void SetSelect()
    {
        if (hero != null)
        {
            // With no hero, the mark is always off.
            IsSelete = hero.id == ALDAREX.GameDataMgr.officeSystemData.curSelectHeroID;
        }
        else
        {
            IsSelete = false;
        }

        spriteSelete.gameObject.SetActive(IsSelete);
    }

    void SetUnable(bool isActive)
    {
        colider.enabled = isActive;
    }
	
	public override void OnDestroy()
	{
        base.OnDestroy();

        if (inicon != null)
        {
            inicon.Clear();
        }
        hero = null;
        inicon = null;
        labelName = null;
        spriteElement = null;
        spriteSelete = null;
        colider = null;
	}
}
