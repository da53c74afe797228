/*
 * Shows one hero fate entry: a title, a row of requirement icons, and a description built from the
 * names of the required heroes or items. Init reads the fate config and the selected hero. It
 * colours each requirement by whether it is met, and colours the closing description by whether
 * all of them are met. Icons are created once in OnAwake from the grid's children and reused on
 * every Init.
 */
using UnityEngine;
using CEvent;
using DRARIRO;
using System.Collections.Generic;

public class HeroFateItem : UI.ItemBase
    {
    public int ID;
    public const int HEIGHT = 338;
    public const string NAME = "UI/Hero/HeroInfo/HeroFate.prefab";

    private UILabel _name;
    private UILabel _description;
    private UIGrid _grid;

    private HeroUnit hero;
    private JSCHeroWithEageCfg herowe;

    /// <summary>
    /// One icon per grid child, in child order; Init fills as many as the config lists.
    /// </summary>
    List<InstanceIconItem> icons = new List<InstanceIconItem>();

    public override void OnAwake( UnityEngine.GameObject go)
        {
        base.OnAwake(go);

        _name = mTransform.Find("Label_fateName").GetComponent<UILabel>();
        _description = mTransform.Find("Label_description").GetComponent<UILabel>();
        _grid = mTransform.GetComponentInChildren<UIGrid>();
        for (int i = 0; i < _grid.transform.childCount; i++)
            {
            icons.Add(new InstanceIconItem(_grid.transform.GetChild(i),IconType.Icon_hero));
            }

        }


    public override void OnDestroy()
        {
        // Icons are cleared before the list is emptied, and the object is destroyed before base
        // teardown.
        _name = null;
        _description = null;
        _grid = null;
        for (int i = 0; i < icons.Count; i++)
            {
            icons[i].Clear();
            }
        icons.Clear();
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();

        }

    public void Init(uint id)
        {
        // Cases 2 and 3 check against this hero, so the currently selected hero id must be set
        // before Init.
        hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        herowe = CfgMgr.Instance.GetHeroWithEageCfg((int)id);
        // Requirement ids, in order; icon i shows requirement i.
        int[] arry = JSUtil.GetArticle_Int(herowe.relationIds);
        string str = "";
        // Starts true and turns false as soon as any requirement is unmet; it picks the colour of
        // the description.
        bool can = true;
        for (int i = 0; i < icons.Count; i++)
            {
            // Clears every icon first, so slots beyond the requirement count stay empty instead of
            // showing a previous entry.
            icons[i].Clear();
            if (i >= arry.Length)
                {
                continue;
                }

            // The fate's type decides how each id is read: 1 is a hero that must be owned, 2 is
            // equipment the hero must wear, and 3 is an item checked with IsWearMingge. Any other
            // type leaves the icon cleared.
            int typeid = herowe.type;
            switch (typeid)
                {
                case 1:
                    {
                    JSCHerosCfg cfg = CfgMgr.Instance.GetHerosCfg(arry[i]);

                    bool boo = ALDAREX.GameDataMgr.heroData.IsHaveHero((uint)cfg.id);

                    if (!boo)//未拥有
                        {
                        // Names are joined with "、", and the last one ends with a space. Three
                        // names A, B, C give "A、B、C ", each coloured on its own.
                        str += i == arry.Length - 1 ? JSUtil.GetBrownTxt(cfg.name + " ") : JSUtil.GetBrownTxt(cfg.name + "、");
                        can = false;
                        }
                    else
                        {
                        str += i == arry.Length - 1 ? JSUtil.GetGreenTxt(cfg.name + " ") : JSUtil.GetGreenTxt(cfg.name + "、");
                        }

                    icons[i].CurrentIconType = IconType.Icon_hero;
                    // The callback reads ownership again from icon.UID, so the lock state is taken
                    // when the icon is set up.
                    icons[i].SetIconType((uint)arry[i],
                        delegate(UI_Icon icon)
                        {
                        ((UI_Icon_hero)icon).InitializeLocal(icon.UID);
                        ((UI_Icon_hero)icon).LockIcon(ALDAREX.GameDataMgr.heroData.IsHaveHero(icon.UID));
                        ((UI_Icon_hero)icon).SetTipsFace(true);
                        });
                    }
                    break;
                case 2:
                    {
                    JSCItemCfg item = CfgMgr.Instance.GetItemCfg(arry[i]);
                    bool wear = hero.IsWearEquip((uint)arry[i]);

                    if (wear)
                        {
                        str += i == arry.Length - 1 ? JSUtil.GetGreenTxt(item.name + " ") : JSUtil.GetGreenTxt(item.name + "、");
                        }
                    else
                        {
                        str += i == arry.Length - 1 ? JSUtil.GetBrownTxt(item.name + " ") : JSUtil.GetBrownTxt(item.name + "、");
                        can = false;
                        }

                    icons[i].CurrentIconType = IconType.Icon_equip;
                    // The callback reads the hero field at call time, not a copy taken here.
                    icons[i].SetIconType((uint)arry[i],
                        delegate(UI_Icon icon)
                        {
                        ((UI_Icon_equip)icon).LockIcon(hero.IsWearEquip(icon.UID));
                         ((UI_Icon_equip)icon).SetTipsFace(true);
                        });
                    }
                    break;
                case 3:
                    {
                    JSCItemCfg item = CfgMgr.Instance.GetItemCfg(arry[i]);
                    bool wear = hero.IsWearMingge((uint)arry[i]);

                    if (wear)
                        {
                        str += i == arry.Length - 1 ? JSUtil.GetGreenTxt(item.name + " ") : JSUtil.GetGreenTxt(item.name + "、");
                        }
                    else
                        {
                        str += i == arry.Length - 1 ? JSUtil.GetBrownTxt(item.name + " ") : JSUtil.GetBrownTxt(item.name + "、");
                        can = false;
                        }

                    icons[i].CurrentIconType = IconType.Icon_goods;
                    icons[i].SetIconType((uint)arry[i],
                        delegate(UI_Icon icon)
                        {
                        ((UI_Icon_goods)icon).LockIcon(hero.IsWearMingge(icon.UID));
                        ((UI_Icon_goods)icon).SetTipsFace(true);
                        });
                    }
                    break;
                default:
                    break;
                }
            }

        _name.text = herowe.name;
        // Requirement names come first, then the description, which is green only when every
        // listed requirement is met.
        _description.text = str + (can ? JSUtil.GetGreenTxt(herowe.describe) : JSUtil.GetBrownTxt(herowe.describe));
        }

}
