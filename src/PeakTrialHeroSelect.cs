/*
 * List item that shows one hero with an icon, a name and an element sprite, plus a selection
 * marker toggled through IsSelete. OnAwake finds the child widgets by name, and UpdateView fills
 * them from a HeroUnit. UpdateView also clears the selection each time it is called.
 */
using UnityEngine;

public class PeakTrialHeroSelect : UI.ItemBase
{
    /// <summary>
    /// Prefab path for this item.
    /// </summary>
    public static string NAME = "UI/PeakTrialUI/PeakTrialHeroSelect.prefab";

    public HeroUnit hero = null;
    
    InstanceIconItem inicon;
    UILabel labelName;
    UISprite spriteElement;
    UISprite spriteSelete;

    bool _isSelete = false;
    /// <summary>
    /// The setter also shows or hides the isSelect sprite, so it must not run before OnAwake has
    /// found that sprite.
    /// </summary>
    public bool IsSelete
    {
        get { return _isSelete; }
        set
        {
            this._isSelete = value;
            this.spriteSelete.gameObject.SetActive(this._isSelete);
        }
    }
    
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        this.inicon = new InstanceIconItem(this.mTransform.Find("HeroIcon"), IconType.Icon_hero);
        this.labelName = this.mTransform.Find("HeroName").GetComponent<UILabel>();
        this.spriteElement = this.mTransform.Find("Attribute").GetComponent<UISprite>();
        this.spriteSelete = this.mTransform.Find("isSelect").GetComponent<UISprite>();
    }

    /// <summary>
    /// Renames the item's GameObject after the hero and fills the name and element widgets. The
    /// icon is set up only when none exists yet or none is loading, so a load already in progress
    /// is not started twice. The callback passed to SetIconType fills the stars, awake level, level
    /// text and quality.
    /// </summary>
    public void UpdateView(HeroUnit hero)
    {
        this.hero = hero;
        this.mTransform.gameObject.name = hero.name;
        if (this.inicon.HeroIcon == null || !this.inicon.IsIconLoading)
        {
            this.inicon.SetIconType(
                () =>
                {
                    this.inicon.HeroIcon.Initialize(hero.id);
                    this.inicon.HeroIcon.SetActiveStars((int)hero.starLevel, (int)hero.heroAwakeLv);
                    this.inicon.HeroIcon.SetActiveLevel(EString.EFormat("{0}", hero.lv));
                    this.inicon.HeroIcon.SetJinhuaLv(this.hero.quatily);
                });
        }

        this.labelName.text = hero.NameQty;
        this.spriteElement.spriteName = HeroData.GetHeroElement(hero.HeroElement);
        this.IsSelete = false;
    }

    /// <summary>
    /// Destroys the item's own GameObject, then clears the icon and drops the widget references.
    /// </summary>
    override public void OnDestroy()
    {
        GameObject.Destroy(this.mTransform.gameObject);
        base.OnDestroy();
        this.inicon.Clear();

        this.inicon = null;
        this.labelName = null;
        this.spriteElement = null;
        this.spriteSelete = null;
    }
}
