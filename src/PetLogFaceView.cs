/*
 * Builds the log panel's lookup tables. Eight prop icon objects become goods InstanceIconItems
 * keyed by their GameObject. Each of five log cells gets an activated clone of the LogInfoItem
 * label template parented under it, keyed by the cell. The mediator's wrap callbacks receive the
 * cell GameObject and look up its icon or label here, so every cell the wrap list hands out must
 * be a key. Both scroll views are cached, and OnDestroy clears everything before the base
 * teardown.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;
public class PetLogFaceView : PetLogUIPanel
{
    public List<InstanceIconItem> iconList = new List<InstanceIconItem>();
    public Dictionary<GameObject, InstanceIconItem> propItemDic = new Dictionary<GameObject, InstanceIconItem>();

    public List<GameObject> logList = new List<GameObject>();
    public Dictionary<GameObject, UILabel>  logItemDic = new Dictionary<GameObject, UILabel>();

    public UIScrollView logScrollView;
    public UIScrollView propScrollView;

    public override void OnAwake(GameObject go)
    {
        base.OnAwake(go);

        iconList.Add(new InstanceIconItem(propicon01_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon02_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon03_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon04_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon05_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon06_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon07_go, IconType.Icon_goods));
        iconList.Add(new InstanceIconItem(propicon08_go, IconType.Icon_goods));

        for (int i = 0; i < iconList.Count; i++)
        {
            propItemDic.Add(iconList[i].mTransform.gameObject, iconList[i]);
        }

        logList.Add(log01_go);
        logList.Add(log02_go);
        logList.Add(log03_go);
        logList.Add(log04_go);
        logList.Add(log05_go);

        // Keys are the log cell objects, not the cloned labels, because the wrap callback passes
        // the cell.
        for (int i = 0; i < logList.Count; i++)
        {
            GameObject item = GameObject_Instantiate.Instantiate(LogInfoItem_txt.gameObject);
            item.SetActive(true);
            GameObject_Hierarchy.ChangeParent(item, logList[i]);
            logItemDic.Add(logList[i], item.GetComponent<UILabel>());
        }

        logScrollView = PanelLog_pn.GetComponent<UIScrollView>();
        propScrollView = PanelRewardInfo_pn.GetComponent<UIScrollView>();
    }

    public override void OnDestroy()
    {
        iconList.Clear();
        ItemBase.ClearItemBase(propItemDic);
        logList.Clear();
        ItemBase.ClearItemBase(logItemDic);

        logScrollView = null;
        propScrollView = null;
        base.OnDestroy();
    }
}
