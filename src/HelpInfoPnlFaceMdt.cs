/*
 * Arena help panel. SetData stores the array built by the arena face's help button, and SetView,
 * called from OnOpen, reads five entries from it: the current rank and its ranking_end for the
 * rank text, two reward amounts, and the best rank. SetView then adds a row for every reward
 * config whose ranking_end is at most 1000 and shows description text 1. The rows are destroyed on
 * OnClose and OnDestroy.
 */
using System;
using System.Collections.Generic;
using Ixlarel.Asset;
using UI;
using UnityEngine;

public class HelpInfoPnlFaceMdt : MediatorBase<HelpInfoPnlFaceView>
{
    private List<ArenaHelpItem> Items = new List<ArenaHelpItem>();

    /// <summary>
    /// Must hold at least five entries before OnOpen, since SetView indexes entries 0 to 4.
    /// </summary>
    private object[] datas;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.HelpInfo); }
    }

    public override void OnDestroy()
    {
        ClearItems();
    }

    public override void OnClose()
    {
        ClearItems();
    }

    private void ClearItems()
    {
        foreach (ArenaHelpItem item in Items)
        {
            UnityEngine.Object.Destroy(item.mTransform.gameObject);
            item.OnDestroy();
        }
        Items.Clear();
    }

    public override void OnOpen()
    {
        view.GridScrollView_pn.depth = view.depth + 1;
        SetView();
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.CloseBtn_sp.gameObject).onClick = OnClick_Close;
    }

    private void OnClick_Close(GameObject go)
    {
        ALDAREX.FaceCenter.CloseHelpInfoPnlFace();
    }

    public override void SetData(params object[] datas)
    {
        this.datas = datas;
    }

    private void SetView()
    {
        // Text 98 is filled with the rank in green and its ranking_end in yellow.
        view.RankContent_txt.text = JSUtil.FormatUIString(98, JSUtil.GetGreenTxt(datas[0].ToString()),
            JSUtil.GetYellowTxt(datas[1].ToString()));
        view.PrizeCoinsNum_txt.text = datas[2].ToString();
        view.PrizeGoldNum_txt.text = datas[3].ToString();
        view.hightrank_txt.text = JSUtil.FormatUIString(93, datas[4]);

        GameObject evilForcesItemObj =
                AssetMgr.GetLoadedAsset<GameObject>("UI/ArenaUI/HelpItem.prefab");
        Dictionary<int, JSCJJCRewardCfg> items = CfgMgr.Instance.GetJJCRewardCfgDic();
        int i = 0;
        float offsetY = 60f;
        foreach (JSCJJCRewardCfg cfg in items.Values)
        {
            // Only reward brackets ending at or below rank 1000 get a row.
            if (cfg.ranking_end <= 1000)
            {
                GameObject equipItem = GameObject_Instantiate.Instantiate(evilForcesItemObj);
                GameObject_Hierarchy.ChangeParent(equipItem, view.helpItems_go, true);
                ArenaHelpItem item = new ArenaHelpItem();
                item.OnAwake(equipItem);
                // Rows are placed 60 units apart going down, so the third row sits at y = -120.
                equipItem.transform.localPosition = new Vector3(0f, 0f - offsetY * i, 0f);
                i++;
                item.SetData(cfg);
                Items.Add(item);
            }
        }
        view.Grid_go.GetComponent<UIGrid>().repositionNow = true;
        // Literal backslash-n sequences in the config text are turned into line breaks.
        view.Info_Conent_txt.text = CfgMgr.Instance.GetTextDescriptionCfg(1).value.Replace("\\n", "\n");
    }

    public override int needPanelNum
    {
        get { return 3; }
    }
}
