/*
 * Builds six GISItem entries from children item1 to item6, in that order, and empties the list on
 * destroy. A missing child makes its GISItem constructor throw when it calls Find on null.
 */
using UnityEngine;
using System.Collections.Generic;
using DRARIRO;
using CEvent;


public class GrabInterServiceChildFaceView : GrabInterServiceChildUIPanel
{

    public List<GISItem> gisItemList;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        gisItemList = new List<GISItem>();
        gisItemList.Add(new GISItem(mTransform.Find("item1")));
        gisItemList.Add(new GISItem(mTransform.Find("item2")));
        gisItemList.Add(new GISItem(mTransform.Find("item3")));
        gisItemList.Add(new GISItem(mTransform.Find("item4")));
        gisItemList.Add(new GISItem(mTransform.Find("item5")));
        gisItemList.Add(new GISItem(mTransform.Find("item6")));
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        gisItemList.Clear();
    }
}
