/*
 * Wraps one instantiated fate-row prefab. OnAwake caches the name and description labels, builds
 * one icon wrapper per child of the "Grid" child and keeps the "Grid_plus" joiners. UpdateView
 * then fills these from one hero-with-edge config row, and OnDestroy releases them and destroys
 * the GameObject. OnAwake has to run first, because the other two methods use the references it
 * caches.
 */
using Ixlarel.Asset;
using UI;
using UnityEngine;

public class FateItem
{
    public const string PATH = "UI/Hero/HeroTanchuang/FateItem.prefab";
    public GameObject gameObject;
    UILabel _label_name;
    UILabel _label_attribute;
    InstanceIconItem[] _iconArr;
    Transform _trmPlusGrid;
   
    public void OnAwake(GameObject go)
    {
        gameObject = go;
        _label_name =gameObject.FindChild("Label_fateName").GetComponent<UILabel>();
        _label_attribute =gameObject.FindChild("Label_description").GetComponent<UILabel>();
        Transform grid_iconArr = gameObject.FindChild("Grid").transform;
        // The slot count is fixed here by the number of children under "Grid". Later config rows
        // with more ids than this only fill the first slots.
        _iconArr = new InstanceIconItem[grid_iconArr.childCount];
        for (int i = 0; i < grid_iconArr.childCount; i++)
        {
            _iconArr[i] = new InstanceIconItem(grid_iconArr.GetChild(i), IconType.Icon_hero);
        }
        _trmPlusGrid = gameObject.FindChild("Grid_plus").transform;
    }

    public void UpdateView(JSCHeroWithEageCfg withEage)
    {
        _label_name.text = withEage.name;
        // Only the text after the first '\n' and before any second one is shown, so describe must
        // contain at least one newline or indexing [1] throws.
        _label_attribute.text = withEage.describe.Split('\n')[1];
        uint[] relationIds = JSUtil.GetArticle_Uint(withEage.relationIds);
        // Every slot is cleared first, so slots past the new id count do not keep icons from an
        // earlier row.
        for (int i = 0; i < _iconArr.Length; i++)
        {
            _iconArr[i].Clear();
        }
        for (int i = 0; i < _trmPlusGrid.childCount; i++)
        {
            // Joiners sit between icons, so only Length-1 of them show. With 3 ids, joiners 0 and
            // 1 are active; with 0 ids the bound is -1 and none are.
            _trmPlusGrid.GetChild(i).gameObject.SetActive(i < relationIds.Length-1);
        }
        for (int i = 0; i < _iconArr.Length; i++)
        {
            if(i>=relationIds.Length)
            {   
                continue;
            }
            // The type chooses the icon kind: 1 is hero, 2 is equip and 3 is goods.
            // CurrentIconType is set before SetIconType because the callback casts the icon to the
            // matching class. Any other type is only logged, and its slot stays empty.
            switch (withEage.type)
            {
                case 1:
                    _iconArr[i].CurrentIconType = IconType.Icon_hero;
                    _iconArr[i].SetIconType(relationIds[i], (icon) =>
                    {
                        ((UI_Icon_hero)icon).SetTipsFace(true);
                    });
                    break;
                case 2:
                    _iconArr[i].CurrentIconType = IconType.Icon_equip;
                    _iconArr[i].SetIconType(relationIds[i], (icon) =>
                    {
                        ((UI_Icon_equip)icon).SetTipsFace(true);
                    });
                    break;
                case 3:
                    _iconArr[i].CurrentIconType = IconType.Icon_goods;
                    _iconArr[i].SetIconType(relationIds[i], (icon) =>
                    {
                        ((UI_Icon_goods)icon).SetTipsFace(true);
                    });
                    break;
                default:
                    EDebug.Log(EString.EFormat("heroWithEage导表中没有类型为{0}的缘分.....", withEage.type));
                    break;
            }
        }
    }

    public void OnDestroy()
    {
        _label_name = null;
        _label_attribute = null;
        _trmPlusGrid = null;

        // Each icon is cleared before its reference is dropped, and then the row's GameObject is
        // destroyed.
        for (int i = 0; i < _iconArr.Length; i++)
        {
            _iconArr[i].Clear();
            _iconArr[i] = null;
        }
        _iconArr = null;
        Object.Destroy(gameObject);
        gameObject = null;
    }


}
