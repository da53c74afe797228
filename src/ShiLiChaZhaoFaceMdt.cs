/*
 * Drives a search panel that sends a name query and lists the matching entries from
 * shiLiData.chaZhaoList in a scrolling wrap. OnInit wires the buttons and loads the item prefab
 * asynchronously, then builds five reusable rows keyed by their GameObject and hands RefreshEquip
 * to the wrap. SiLiaoChange copies the input text into str, and chaZhao sends it. The
 * "EV_SHILI_UPDATA_CHAZHAO" event is subscribed only between OnOpen and OnClose; while subscribed,
 * it resets the rows and resizes the wrap to the current list length.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZMG;
using UI;
using CEvent;
using Ixlarel.Asset;

public class ShiLiChaZhaoFaceMdt : MediatorBase<ShiLiChaZhaoFaceView>
{
    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.ShiLiChaZhaoFace); }
    }

    public override int needPanelNum
    {
        get
        {
            return 1;
        }
    }

    /// <summary>
    /// Maps each spawned row GameObject to its ShiLiItem, so that RefreshEquip can find the row the
    /// wrap hands it.
    /// </summary>
    Dictionary<GameObject, ShiLiItem> itemDic = new Dictionary<GameObject, ShiLiItem>();
    /// <summary>
    /// Last text seen in the input field, kept in step by SiLiaoChange; an empty value blocks the
    /// search.
    /// </summary>
    string str = "";

    /// <summary>
    /// 初始化
    /// </summary>
    public override void OnInit()
    {
        UIEventListener.Get(view.Btn_chaZhao_sp.gameObject).onClick = chaZhao;
        UIEventListener.Get(view.Btn_guanBi_sp.gameObject).onClick = closeClick;
        AssetMgr.LoadAssetAsync("UI/ShiLiUI/ShiLiItem.prefab", delegate (ABLoadOperation.AssetOperation ao)
        {
            ItemBase.ClearItemBase(itemDic);
            GameObject mod = (GameObject)ao.GetAsset();

            // Five rows are recycled however long the list is. Each AddChild yields a new
            // GameObject, so Dictionary.Add never sees a repeated key.
            for (int i = 0; i < 5; i++)
            {
                GameObject go = NGUITools.AddChild(view.Equipwrap.gameObject, mod.gameObject);
                ShiLiItem item = new ShiLiItem();
                item.OnAwake(go);
                itemDic.Add(go, item);
            }

            view.Equipwrap.onInitializeItem = this.RefreshEquip;
            // The wrap counts downward, from 0 at maxIndex to -(Count - 1) at minIndex. For
            // example, 6 results give indices 0 to -5.
            view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiData.chaZhaoList.Count) - 1);
            view.Equipwrap.LieShu = 1;
            view.Equipwrap.maxIndex = 0;
            view.Equipwrap.enabled = true;
            view.Equipwrap.cullContent = false;
        });
    }

    /// <summary>
    /// 刷新
    /// </summary>
    void upDataLieBiao(ZEvent go = null)
    {
        view.Equipwrap.ResetAllItem(false);
        // The range is recomputed after the reset so it follows a list that has grown or shrunk.
        view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.shiLiData.chaZhaoList.Count) - 1);
    }

    /// <summary>
    /// 刷新每一项
    /// </summary>
    void RefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        List<Response12187.UnionInfo> listInfo = ALDAREX.GameDataMgr.shiLiData.chaZhaoList;
        ShiLiItem item = itemDic[go];
        // Turns the wrap's negative index into a list position; realIndex -3 reads listInfo[3].
        int absIndex = Mathf.Abs(realIndex);
        // Rows past the end of the list are hidden rather than filled.
        if (absIndex >= listInfo.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf) { go.SetActive(true); }
        item.setChaZhaoPanel(listInfo[absIndex]);
    }

    /// <summary>
    /// 查找
    /// </summary>
    void chaZhao(GameObject go)
    {
        if (str == "")
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.DownFloat_YuYin, 0, JSUtil.FormatUIString(60013));
            return;
        }
        MsgShiLi.Instance.ReqsouSuoJiaRu(str);
        // Both the cached text and the field are cleared after sending, so the same query cannot
        // be resent until something is typed again.
        str = "";
        view.siLiaoShuRu_ip.value = "";
    }

    /// <summary>
    /// 关闭
    /// </summary>
    void closeClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseShiLiChaZhao();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(itemDic);
    }

    /// <summary>
    /// 关闭
    /// </summary>
    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_SHILI_UPDATA_CHAZHAO", upDataLieBiao);
    }

    /// <summary>
    /// 开启
    /// </summary>
    public override void OnOpen()
    {
        UIPanel panel = view.mTransform.GetComponent<UIPanel>();
        view.Panel_equip_pn.depth = panel.depth + 1;
        EventDelegate.Add(view.siLiaoShuRu_ip.onChange, SiLiaoChange);
        ZEventCenter.AddEventListener("EV_SHILI_UPDATA_CHAZHAO", upDataLieBiao);
    }

    /// <summary>
    /// Registered on the input's onChange in OnOpen.
    /// </summary>
    void SiLiaoChange()
    {
        str = view.siLiaoShuRu_ip.label.text;
    }
}
