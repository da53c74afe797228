/*
 * Runs a scrolling ranking panel. OnInit loads a row prefab asynchronously, creates four reusable
 * rows under the wrap container and registers RefreshEquip to fill them. When the panel opens,
 * OnOpen picks one of four header layouts from the shared rankType. The chosen layout stores a
 * type code in the shared field, which each row receives when it is filled. Every layout resets
 * the wrap range and scroll position from the current list, so a reopened panel starts at the top
 * with the current data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UI;
using UnityEngine;
using Ixlarel.Asset;

public class HongBaoPaiHangFaceMdt : MediatorBase<HongBaoPaiHangFaceView>
{
    /// <summary>
    /// Layout code from 0 to 3 set by the four set methods and passed to every row in RefreshEquip.
    /// </summary>
    private int type;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.HongBaoPaiHangFace); }
    }
    public override int needPanelNum { get { return 2; } }

    /// <summary>
    /// Maps each pooled row GameObject to its item wrapper, and RefreshEquip looks rows up here. A
    /// GameObject that is not a key makes the indexer throw.
    /// </summary>
    Dictionary<GameObject, HongBaoPaiHangItem> itemDic = new Dictionary<GameObject, HongBaoPaiHangItem>();

    public override void OnInit()
    {
        UIEventListener.Get(view.Btn_guanBi_sp.gameObject).onClick = guanBi;
        AssetMgr.LoadAssetAsync("UI/ShiLiHongBaoUI/HongBaoPaiHangItem.prefab", (ao) =>
        {
            // Drops any earlier rows so the dictionary holds only the four rows created below.
            ItemBase.ClearItemBase<HongBaoPaiHangItem>(itemDic);
            GameObject prefab = (GameObject)ao.GetAsset();
            for (int i = 0; i < 4; i++)
            {
                GameObject go = NGUITools.AddChild(view.Equipwrap.gameObject, prefab.gameObject);
                HongBaoPaiHangItem item = new HongBaoPaiHangItem();
                item.OnAwake(go);
                itemDic.Add(go, item);
            }
            view.Equipwrap.onInitializeItem = RefreshEquip;
            // Wrap indices run from 0 down to minIndex, so a list of 10 gives minIndex -9.
            // CeilToInt of an integer count is the count itself. An empty list gives 1.
            view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoPaiHangList.Count) - 1);
            view.Equipwrap.LieShu = 1;
            view.Equipwrap.maxIndex = 0;
            view.Equipwrap.enabled = true;
            view.Equipwrap.cullContent = false;
        });
    }

    /// <summary>
    /// Receives non-positive realIndex values from the wrap. Math.Abs turns them into list
    /// positions, so -3 shows list[3].
    /// </summary>
    private void RefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        List<ShiLiHongBaoData.HongBaoPaiHang> list = ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoPaiHangList;
        HongBaoPaiHangItem mb = itemDic[go];
        int j = Mathf.Abs(realIndex);
        // Indices past the end of the list, including every index when the list is empty, hide the
        // row instead of filling it.
        if (j >= list.Count)
        {
            go.SetActive(false);
        }
        else {
            // Reactivates a row hidden by an earlier pass before it is filled again.
            if (!go.activeSelf) go.SetActive(true);
            mb.Init(list[j], type);
        }
        
    }

    public override void OnDestroy()
    {
        ItemBase.ClearItemBase<HongBaoPaiHangItem>(itemDic);
    }

    public override void OnClose()
    {

    }

    public override void OnOpen()
    {
        UIPanel tempUIPanel = view.mTransform.GetComponent<UIPanel>();
        // Places the list panel one depth above this mediator's own panel so the rows draw above
        // it.
        view.Panel_equip_pn.depth = tempUIPanel.depth + 1;
        switch (ALDAREX.GameDataMgr.shiLiHongBaoData.rankType)
        {
            case ShiLiHongBaoData.RankType.gonghui:
                setGongHui();
                break;
            case ShiLiHongBaoData.RankType.fa:
                setFa();
                break;
            case ShiLiHongBaoData.RankType.qiang:
                setQiang();
                break;
            case ShiLiHongBaoData.RankType.dange:
                setDanGe();
                break;
        }
    }

  

    void setGongHui()
    {
        // Same layout as setDanGe: one value column with label text 60099 showing myValue1, and
        // the value column hidden.
        type = 0;
        view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoPaiHangList.Count) - 1);
        view.Equipwrap.ResetAllItemAndResetPositions();
        view.HongBaoPaiHang_sv.ResetPosition();
        view.fengJieXian_sp.gameObject.SetActive(false);
        view.BT_jiaZhi_txt.gameObject.SetActive(false);
        view.jiaZhi_txt.gameObject.SetActive(false);
        view.BT_CiShu_txt.text = JSUtil.FormatUIString(60099);
        view.ciShu_txt.text = ALDAREX.GameDataMgr.shiLiHongBaoData.myValue1 + "";
        view.BT_daBiaoTi_txt.text = ALDAREX.GameDataMgr.shiLiHongBaoData.paiHangBiaoTi;

    }

    public void setFa()
    {
        // Shows the value column, which holds myValue1, while the count column holds myValue2.
        // Only the label text and the divider sprite differ from setQiang.
        type = 1;
        view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoPaiHangList.Count) - 1);
        view.Equipwrap.ResetAllItemAndResetPositions();
        view.HongBaoPaiHang_sv.ResetPosition();
        view.jiaZhi_txt.gameObject.SetActive(true);
        view.fengJieXian_sp.gameObject.SetActive(false);
        view.BT_jiaZhi_txt.gameObject.SetActive(true);
        view.BT_CiShu_txt.text = JSUtil.FormatUIString(60100);
        view.jiaZhi_txt.text = ALDAREX.GameDataMgr.shiLiHongBaoData.myValue1 + "";
        view.ciShu_txt.text = ALDAREX.GameDataMgr.shiLiHongBaoData.myValue2 + "";
        view.BT_daBiaoTi_txt.text = ALDAREX.GameDataMgr.shiLiHongBaoData.paiHangBiaoTi;

    }

    public void setQiang()
    {
        type = 2;
        view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoPaiHangList.Count) - 1);
        view.Equipwrap.ResetAllItemAndResetPositions();
        view.HongBaoPaiHang_sv.ResetPosition();
        view.jiaZhi_txt.gameObject.SetActive(true);
        // This is the only layout that shows the divider sprite.
        view.fengJieXian_sp.gameObject.SetActive(true);
        view.BT_jiaZhi_txt.gameObject.SetActive(true);
        view.BT_CiShu_txt.text = JSUtil.FormatUIString(60086);
        view.jiaZhi_txt.text = ALDAREX.GameDataMgr.shiLiHongBaoData.myValue1 + "";
        view.ciShu_txt.text = ALDAREX.GameDataMgr.shiLiHongBaoData.myValue2 + "";
        view.BT_daBiaoTi_txt.text = ALDAREX.GameDataMgr.shiLiHongBaoData.paiHangBiaoTi;
    }

    public void setDanGe()
    {
        type = 3;
        view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiHongBaoData.hongBaoPaiHangList.Count) - 1);
        view.Equipwrap.ResetAllItemAndResetPositions();
        view.HongBaoPaiHang_sv.ResetPosition();
        view.fengJieXian_sp.gameObject.SetActive(false);
        view.BT_jiaZhi_txt.gameObject.SetActive(false);
        view.jiaZhi_txt.gameObject.SetActive(false);
        view.BT_CiShu_txt.text = JSUtil.FormatUIString(60099);
        view.ciShu_txt.text = ALDAREX.GameDataMgr.shiLiHongBaoData.myValue1 + "";
        view.BT_daBiaoTi_txt.text = ALDAREX.GameDataMgr.shiLiHongBaoData.paiHangBiaoTi;
    }

    void guanBi(GameObject go)
    {
        // Closing goes through FaceCenter rather than closing this mediator directly.
        ALDAREX.FaceCenter.CloseHongBaoPaiHang();
    }
}
