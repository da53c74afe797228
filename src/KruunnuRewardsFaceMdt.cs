/*
 * Shows the sweep reward summary. OnOpen reads the reward list from the shared sweep data, groups
 * it into rows of six, and hands the rows to the wrap content. The wrap content calls RefreshItem
 * for each pooled row object with a realIndex of 0 or below. RefreshItem maps that object through
 * the view's itemDic to six icon slots and fills them from the row. The three crit texts come from
 * the same sweep data, and the callback given to SetData runs on close.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;
using System;

/// <summary>
/// 关卡扫荡奖励汇总面板  KruunnuRewardsFaceMdt.cs
/// </summary>
public class KruunnuRewardsFaceMdt : MediatorBase<KruunuRewardsFaceView>
{
    /// <summary>
    /// Stored by SetData and invoked on each OnClose; a null callback is skipped.
    /// </summary>
    private System.Action call;

    /// <summary>
    /// One inner list per displayed row, each holding at most six rewards.
    /// </summary>
    private List<List<KruunuSweepData.Reward>> rewardDatas = new List<List<KruunuSweepData.Reward>>();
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
            return PanelData.GetPanelVO(PanelID.KruunnuRewards);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void OnClose()
    {
        if(call!=null)
        {
            call();
        }
    }

    public override void OnInit()
    {
        view.itemWrap.onInitializeItem = RefreshItem;
        view.itemWrap.LieShu = 1f;
        // With maxIndex 0 and minIndex set negative in OnOpen, indexes run from 0 downward, one
        // per row.
        view.itemWrap.maxIndex = 0;
        view.itemWrap.enabled = true;
        view.itemWrap.cullContent = false;
    }

    void RefreshItem(GameObject go, int wrapIndex, int realIndex)
    {
        var item = view.itemDic[go];
        // realIndex is 0 or negative, so Abs gives the row: realIndex -2 shows row 2.
        int index = Mathf.Abs(realIndex);
        // Pooled row objects past the last row are hidden.
        if (index >= rewardDatas.Count)
        {
            go.SetActive(false);
            return;
        }
        else if(go.activeSelf == false)
        {
            go.SetActive(true);
        }
        for (int i = 0; i < item.Length; i++)
        {
            if (i < rewardDatas[index].Count)
            {
                item[i].mTransform.gameObject.SetActive(true);
                // Slot i is filled through the SetIconType callback, which receives the slot index
                // and reads that entry of the row.
                item[i].SetIconType(i, (ii) =>
                {
                    item[ii].GoodsIcon.Initialize(rewardDatas[index][ii].itemId);
                    item[ii].GoodsIcon.SetGoodNum(rewardDatas[index][ii].itemNum);
                });
            }
            else
            {
                item[i].mTransform.gameObject.SetActive(false);
            }
        }
    }

    public override void OnOpen()
    {
        Vector3[] sides = NGUITools.GetSides(ZMG.GlobalGOMgr.uiCamera, 0f, view.mTransform);
        // GetSides returns the left, top, right and bottom edges, so adding the absolute x of the
        // left and right edges stretches the background across the screen.
        view.BG_go.GetComponent<UITexture>().width = (int)(Mathf.Abs(sides[0].x) + Mathf.Abs(sides[2].x));
        view.Panel_pn.depth = view.depth + 1;

        UIEventListener.Get(view.Ensure_go).onClick = (go) =>
        {
            ALDAREX.FaceCenter.CloseKruunnuRewardsFaceMdt();
        };

        rewardDatas.Clear();
        var linshi = ALDAREX.GameDataMgr.kruunuData.kruunuSweepData;
        int zongshuliang = linshi.rewardList.Length;
        // Rows are rounded up: 13 rewards give 13/6 = 2 with 1 left over, so 3 rows of 6, 6 and 1.
        int hangshu = zongshuliang%6==0 ? zongshuliang/6 : zongshuliang/6+1;
        for (int i = 0; i < hangshu; i++)
        {
            var oneRow = new List<KruunuSweepData.Reward>();
            for (int j = 0; j < 6; j++)
            {
                int idx = i * 6 + j;
                if(zongshuliang > idx)
                {
                    oneRow.Add(linshi.rewardList[idx]);
                }
            }
            if(oneRow.Count > 0)
            {
                rewardDatas.Add(oneRow);
            }
        }

        // Example: 3 rows give minIndex -2, so realIndex covers 0, -1 and -2.
        view.itemWrap.minIndex = -(hangshu-1);
        view.itemWrap.ResetAllItem(false);

        view.baoji1_txt.text = JSUtil.FormatUIString(50332, ALDAREX.GameDataMgr.kruunuData.kruunuSweepData.small);
        view.baoji2_txt.text = JSUtil.FormatUIString(50333, ALDAREX.GameDataMgr.kruunuData.kruunuSweepData.large);
        view.baoji3_txt.text = JSUtil.FormatUIString(50334, ALDAREX.GameDataMgr.kruunuData.kruunuSweepData.super);

    }

    public override void SetData(params object[] datas)
    {
        if (datas != null && datas.Length > 0)
        {
            call = (System.Action)datas[0];
        }
    }
}
