/*
 * Builds the main face's six GISItem entries from item1 to item6, in list order. It also wraps the
 * four goods icon nodes in InstanceIconItem objects and caches the change button's scale
 * component. OnDestroy empties only the item list.
 */
using UnityEngine;
using System.Collections.Generic;
using DRARIRO;
using CEvent;


public class GrabInterServiceFaceView : GrabInterServiceUIPanel 
{
    /// <summary>
    /// Index 0 to 5 hold item1 to item6.
    /// </summary>
    public List<GISItem> gisItemList;
    public InstanceIconItem icon1;
    public InstanceIconItem icon2;
    public InstanceIconItem icon3;
    public InstanceIconItem icon4;

    public UIButtonScale ChangeScale;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        gisItemList =new List<GISItem>();
        gisItemList.Add(new GISItem(mTransform.Find("item1")));
        gisItemList.Add(new GISItem(mTransform.Find("item2")));
        gisItemList.Add(new GISItem(mTransform.Find("item3")));
        gisItemList.Add(new GISItem(mTransform.Find("item4")));
        gisItemList.Add(new GISItem(mTransform.Find("item5")));
        gisItemList.Add(new GISItem(mTransform.Find("item6")));
        icon1 = new InstanceIconItem(Icon1_inicon, IconType.Icon_goods);
        icon2 = new InstanceIconItem(Icon2_inicon, IconType.Icon_goods);
        icon3 = new InstanceIconItem(Icon3_inicon, IconType.Icon_goods);
        icon4 = new InstanceIconItem(Icon4_inicon, IconType.Icon_goods);
        ChangeScale = ChangeBtn_sp.GetComponent<UIButtonScale>();

    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        gisItemList.Clear();
    }

}
