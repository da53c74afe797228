/*
 * Wraps the main adventure panel's six prop icon objects as goods InstanceIconItems. It indexes
 * them by their GameObject so that a wrap callback can find the icon for a recycled cell. It also
 * caches the scroll view of the obtainable-prop panel. OnDestroy clears the list, drops the scroll
 * view and clears the items through the dictionary before the base teardown.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;

public class PetAdventureMainFaceView : PetAdventureMainUIPanel
{
    public List<InstanceIconItem> iconList = new List<InstanceIconItem>();
    public Dictionary<GameObject, InstanceIconItem> propItemDic = new Dictionary<GameObject, InstanceIconItem>();

    public UIScrollView showPropScrollView;

    public override void OnAwake(GameObject go)
    {
        base.OnAwake(go);

        iconList.Add(new InstanceIconItem(propicon01_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon02_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon03_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon04_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon05_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon06_go, IconType.Icon_goods));

        // Keys are the icons' own GameObjects; the same object added twice would throw.
        for (int i = 0; i < iconList.Count; i++)
        {
            propItemDic.Add(iconList[i].mTransform.gameObject, iconList[i]);
        }

        //为冒险主界面特殊判断初始化
        showPropScrollView = CanGetPropList_pn.GetComponent<UIScrollView>();
    }

    
    public override void OnDestroy()
    {
        iconList.Clear();
        showPropScrollView = null;
        ItemBase.ClearItemBase(propItemDic);
        base.OnDestroy();
    }
}
