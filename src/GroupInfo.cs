/*
 * Holds a group's power label and its hero slots. Reset sets the power text to "0" and resets
 * every slot. Each nested slot view tracks a hero record plus lock and empty flags. When given
 * data it fills its icon with hero id, quality and stars, and it raises icon and background depth
 * when drawn on top.
 */
using UnityEngine;

public class GroupInfo
{
    public UILabel power_txt;
    public HeroInfoView[] heroInfoViews;

    public void Reset()
    {
        power_txt.text = "0";
        for (int i = 0; i < heroInfoViews.Length; i++)
        {
            heroInfoViews[i].Reset();
        }
    }

    public class HeroInfoView
    {
        public int index;
        public Vector3 pos;
        public InstanceIconItem icon;
        public GameObject iconGo;
        public GameObject heroGo;

        public BoxCollider boxCollider;
        public BoxCollider noHeroBoxCollider;
        public UISprite noHero;
        public UISprite lockHero;
        public UISprite bg;
        public bool isLock;
        public bool isNotHero;

        public AISHeroInfo heroInfo;

        /// <summary>
        /// Hides the icon but leaves isLock and isNotHero unchanged.
        /// </summary>
        public void Reset()
        {
            heroInfo = null;
            icon.mTransform.gameObject.SetActive(false);
        }

        public void SetData(AISHeroInfo heroInfo)
        {
            this.heroInfo = heroInfo;
            isNotHero = false;
            // The colliders are fetched on every SetData call, so they stay null until the first
            // call.
            boxCollider = icon.mTransform.GetComponent<BoxCollider>();
            noHeroBoxCollider = noHero.GetComponent<BoxCollider>();
            // The icon object is renamed to the hero's name.
            icon.mTransform.name = heroInfo.heroUnit.name;
            icon.mTransform.gameObject.SetActive(true);
            icon.SetIconType(() => {
                icon.HeroIcon.Initialize((uint)heroInfo.heroId);
                icon.HeroIcon.SetQuatily(heroInfo.fighting.evolveLevel);
                icon.HeroIcon.SetActiveStars(heroInfo.fighting.star, heroInfo.fighting.heroAwakenLv);
            });
        }

        /// <summary>
        /// Locking shows the lock sprite, hides the icon holder and empty marker, and hides the
        /// icon. Unlocking shows the holder and marker again but does not re-show the icon itself.
        /// </summary>
        public void SetLock(bool isLock)
        {
            this.isLock = isLock;
            lockHero.gameObject.SetActive(isLock);
            iconGo.SetActive(!isLock);
            noHero.gameObject.SetActive(!isLock);
            if (isLock && icon != null)
            {
                icon.mTransform.gameObject.SetActive(false);
            }
        }

        public void SetNotHero(bool isNotHero)
        {
            this.isNotHero = isNotHero;
            if (isNotHero && icon != null)
            {
                icon.mTransform.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// On top, both widgets use 10 plus depth, for example 30 with the default of 20. Otherwise
        /// both drop to 10. Either way, icon.SetDepth is then called.
        /// </summary>
        public void SetDepth(bool istop = false, int depth = 20)
        {
            if (istop)
            {
                icon.Widget.depth = 10 + depth;
                bg.depth = 10 + depth;
            }
            else
            {
                icon.Widget.depth = 10;
                bg.depth = 10;
            }
            icon.SetDepth();
        }
    }
}
