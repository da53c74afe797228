/*
 * Lists the reward boxes of one tower config. SetData receives the JSCTowerCfg and a star value.
 * UpdateView clears the previous rows and splits the config's towerbox string on ';' into box ids.
 * For each id it instantiates the reward prefab under Grid_go and fills a KruunuRewardItem from
 * that box's config. It then repositions the grid, sizes the scroll view, and shows the star value
 * and floor range.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;
/// <summary>
/// 塔层级奖励详情面板 KruunnuRewardInfoFaceMdt.cs
/// </summary>
public class KruunnuRewardInfoFaceMdt : MediatorBase<KruunuRewardInfoFaceView>
{
    /// <summary>
    /// Owns the row items; they are cleared before each rebuild and on destroy.
    /// </summary>
    private List<ItemBase> rewardItemList = new List<ItemBase>();

    private JSCTowerCfg kruunuCfg;

    private int mapStar;

    /// <summary>
    /// Fetched from Grid_go on first use and kept until OnDestroy.
    /// </summary>
    private UIGrid grid;
    public override int needPanelNum
    {
        get
        {
            return 10;
        }
    }
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.KruunnuRewardInfo);
        }
    }

    public override void OnDestroy()
    {
        ItemBase.ClearItemBase(rewardItemList);
        grid = null;
    }

    public override void OnInit()
    {
    }

    public override void OnClose()
    {
    }

    public override void OnOpen()
    {
        // The scroll panel is placed one depth above the view so the list draws over the panel.
        view.GridScrollView_pn.depth = view.depth + 1;
        UpdateView();
        UIEventListener.Get(view.Close_sp.gameObject).onClick = OnBtn_Close;
    }

    public void OnBtn_Close(GameObject obj)
    {
        ALDAREX.FaceCenter.CloseKruunnuRewardInfoFaceMdt();
    }

    public override void SetData(params object[] datas)
    {
        if(datas != null && datas.Length > 0)
        {
            kruunuCfg = (JSCTowerCfg)datas[0];
            mapStar = (int)datas[1];
        }      
    }

    public void UpdateView()
    {
        if (kruunuCfg != null)
        {
            // The prefab must already be loaded; this call does not load it.
            GameObject go = Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/KruunuUI/KruunuRewardItem.prefab");
            ItemBase.ClearItemBase(rewardItemList);

            string[] strs = kruunuCfg.towerbox.Split(';');
            for (int i = 0; i < strs.Length; i++)
            {
                GameObject temp = GameObject_Instantiate.Instantiate(go);
                temp.ChangeParent(view.Grid_go, true);
                KruunuRewardItem kruuItem = new KruunuRewardItem();
                kruuItem.OnAwake(temp);
                // Each entry must be an integer id; int.Parse throws on empty or non-numeric text,
                // such as a trailing ';'.
                JSCTowerboxCfg towerBoxCfg = CfgMgr.Instance.GetTowerboxCfg(int.Parse(strs[i]));
                kruuItem.SetData(towerBoxCfg);
                rewardItemList.Add(kruuItem);
            }
            if(grid == null)
                grid = view.Grid_go.GetComponent<UIGrid>();
            grid.repositionNow = true;
            JSUtil.SettingScrollView(grid, view.GridScrollView_pn, rewardItemList.Count);
            view.value_txt.text = mapStar.ToString();
            // Each config covers three floors: id 1 gives 1-3, and id 2 gives floorStart 3, so
            // 4-6.
            int floorStart = (kruunuCfg.id - 1) * 3;
            view.content_txt.text = JSUtil.FormatUIString(50009, 
                JSUtil.GetPurpleTxt((floorStart + 1) + "-" + (floorStart + 3)));
        }
    }

}
