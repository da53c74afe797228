/*
 * Mediates the money tree exchange panel. It groups the activity's exchange configs by cost and
 * lays each group out as a titled section of MoneytreeExchangeItem rows. OnInit caches the section
 * objects from the list panel's children and builds everything once; OnOpen rebuilds only when the
 * activity ID differs from the one stored at init. Building runs InitExchange to fill exchangeDic,
 * then InitItem to clear the old rows and create new ones once the prefab has loaded
 * asynchronously. UPDATE_MONEYTREE events make every row recompute its remaining count.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;

public class MoneytreeExchangeFaceMdt : MediatorBase<MoneytreeExchangeFaceView>
{
    private ActivityUnit activityUnit;
    private int activityID;

    //初始化兑换表
    private Dictionary<int, List<int>> exchangeDic;
    //创建项集合
    private Dictionary<GameObject, MoneytreeExchangeItem> itemDic;
    private List<MoneytreeExchangeItem> itemList;
    //对应兑换表类型物品的列表
    private GameObject[] ExchangeTypeGO;
    private UILabel[] ExchangeTypeLabel;
    private UIGrid[] ExchangeTypeGrid;
    private UISprite[] ExchangeTypeTips;

    private Vector3 startPos;


    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.MoneytreeExchangeFace);
        }
    }

    public override void OnClose()
    {
        CEvent.ZEventCenter.RemoveEventListener("UPDATE_MONEYTREE", UpdateItem);
    }
    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }
    public override void OnOpen()
    {
        view.ExchangeList_pn.depth = view.depth + 1;
        activityUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.Moneytree);
        if (activityID != activityUnit.activityID)
        {
            InitExchange();
        }
        CEvent.ZEventCenter.AddEventListener("UPDATE_MONEYTREE", UpdateItem);
    }

    public override void OnDestroy()
    {
        ItemBase.ClearItemBase(itemDic);
        ExchangeTypeGO = null;
        ExchangeTypeLabel = null;
        ExchangeTypeGrid = null;
        ExchangeTypeTips = null;
        itemList.Clear();
        exchangeDic.Clear();
        activityUnit = null;
    }

    public override void OnInit()
    {
        exchangeDic = new Dictionary<int, List<int>>();
        itemDic = new Dictionary<GameObject, MoneytreeExchangeItem>();
        itemList = new List<MoneytreeExchangeItem>();
        activityUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.Moneytree);
        activityID = activityUnit.activityID;
        InitExchangeType();
        InitExchange();
    }

    //初始化类型列表
    private void InitExchangeType()
    {
        // Each direct child of the list panel is one section slot, and each must contain Label,
        // Grid and tips children.
        ExchangeTypeGO = new GameObject[view.ExchangeList_pn.transform.childCount];
        ExchangeTypeLabel = new UILabel[ExchangeTypeGO.Length];
        ExchangeTypeGrid = new UIGrid[ExchangeTypeGO.Length];
        ExchangeTypeTips = new UISprite[ExchangeTypeGO.Length];
        for (int i = 0; i < view.ExchangeList_pn.transform.childCount; i++)
        {
            ExchangeTypeGO[i] = view.ExchangeList_pn.transform.GetChild(i).gameObject;
            ExchangeTypeLabel[i] = ExchangeTypeGO[i].transform.Find("Label").GetComponent<UILabel>();
            ExchangeTypeGrid[i] = ExchangeTypeGO[i].transform.Find("Grid").GetComponent<UIGrid>();
            ExchangeTypeTips[i] = ExchangeTypeGO[i].transform.Find("tips").GetComponent<UISprite>();
        }
    }

    //将兑换表制成字典已提供使用
    public void InitExchange()
    {
        exchangeDic.Clear();
        // Only exchange IDs that appear as keys in the activity's isHaveExchange map are listed.
        foreach (var item in activityUnit.isHaveExchange)
        {
            JSCMoneytreeExchangeCfg cfg = CfgMgr.Instance.GetMoneytreeExchangeCfg(item.Key);
            //消耗item1 数量num
            //兑换类型中对应的ID需要1000进制 99的时候用这个 1*1000+99 构建相应的KEY
            int key = cfg.needItemID * 1000 + cfg.needItemNum;
            if (exchangeDic.ContainsKey(key))
            {
                exchangeDic[key].Add(cfg.id);
            }
            else
            {
                List<int> cfgIdList = new List<int>();
                cfgIdList.Add(cfg.id);
                exchangeDic.Add(key, cfgIdList);
            }
        }
        InitItem();

    }

    private void InitItem()
    {
        startPos = new Vector3(3, 275, 0);
        // Rows from a previous build are removed here, before the new ones are added in the load
        // callback.
        ItemBase.ClearItemBase(itemDic);
        itemList.Clear();
        for (int i = 0; i < ExchangeTypeGO.Length; i++)
        {
            ExchangeTypeGO[i].SetActive(false);
        }

        Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/MoneytreeUI/MoneytreeExchangeItem.prefab", (ao) =>
        {
            int k = 0;
            GameObject itemPrefab = (GameObject)ao.GetAsset();
            foreach (var item in exchangeDic)
            {
                // Each key group takes the next section slot in turn, indexed by k.
                ExchangeTypeGO[k].SetActive(true);
                for (int i = 0; i < item.Value.Count; i++)
                {
                    GameObject go = NGUITools.AddChild(ExchangeTypeGrid[k].gameObject, itemPrefab);
                    MoneytreeExchangeItem unit = new MoneytreeExchangeItem();
                    unit.OnAwake(go);
                    unit.Init(item.Value[i]);
                    itemDic.Add(go, unit);
                    itemList.Add(unit);
                }
                //添加表头  
                ExchangeTypeGO[k].transform.localPosition = startPos;
                // Each section moves the next one down by 360, plus 280 for every full six rows.
                // For example, 4 rows move it 360, and 13 rows move it 360 + 2 * 280 = 920.
                startPos -= Vector3.up * (360 + (item.Value.Count / 6) * 280);
                // The section title is the Des of the group's first config, and its tip icon is
                // the cost item's large icon.
                string titleText = CfgMgr.Instance.GetMoneytreeExchangeCfg(item.Value[0]).Des;
                ExchangeTypeLabel[k].text = titleText;
                ExchangeTypeTips[k].spriteName = CfgMgr.Instance.GetItemCfg(item.Key / 1000).largeIcon;
                ExchangeTypeGrid[k].repositionNow = true;
                k++;
            }
            view.ExchangeList_pn.GetComponent<UIScrollView>().ResetPosition();
        });
    }

    public void UpdateItem(CEvent.ZEvent e)
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            // Refreshes the limits on the existing rows without rebuilding them.
            itemList[i].UpdateExUnit();
        }
    }
}
