/*
 * Drives the confirm panel where the player picks how long the chosen pet adventures in the
 * currently opened scene. OnOpen fetches the adventure data, listens for EV_SELECT_ADVTIME and
 * builds one time item per type configured for that scene. OnSelectTime takes the chosen type,
 * closes the panel, sends the add-pet request for selectPu and broadcasts EV_SELECT_ADVTIMEOK.
 * selectPu must be set before a time is chosen.
 */
using System;
using System.Collections.Generic;
using CEvent;
using UI;
using UnityEngine;

/// <summary>
/// 出击冒险确认时间
/// </summary>
public class PetAdvSureFaceMdt : MediatorBase<PetAdvSureFaceView>
{
    /// <summary>
    /// Keyed 0..n-1 by creation order. Items are kept across openings and only added or hidden,
    /// never removed, until OnDestroy.
    /// </summary>
    Dictionary<int, AdvSelectTimeItem> ToggleItemDic = new Dictionary<int, AdvSelectTimeItem>();
    public PetUnit selectPu;

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.PetAdventureSureFace); }
    }

    public override int needPanelNum
    {
        get { return 2; }
    }

    public override void OnInit()
    {
    }

    public override void OnOpen()
    {
        data = ALDAREX.GameDataMgr.petAdventureData;
        JSUtil.SetAnchor(view.mTransform.Find("BG/MapBg").GetComponent<UIWidget>(), 540, -540, -2, -2, go);
        JSUtil.ResetPanel(view.PanelInfo_pn, view.depth + 1);
        ZEventCenter.AddEventListener("EV_SELECT_ADVTIME", OnSelectTime);
        UpdateTimeItemShow();
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_SELECT_ADVTIME", OnSelectTime);
    }

    public override void OnDestroy()
    {
        // Clears every time item ever created through the dictionary.
        ItemBase.ClearIntItemBase(ToggleItemDic);
    }

    /// <summary>
    /// 刷新是时间段集合
    /// </summary>
    public void UpdateTimeItemShow()
    {
        JSCExploreSceneCfg config = CfgMgr.Instance.GetExploreSceneCfg(data.OpeningSceneID);

        int type_num = config.time_type;
        //有多
        if (type_num > ToggleItemDic.Count)
        {
            // Creates only the missing items. Example: with 2 items and a time_type of 3, only key
            // 2 is added; if a later scene has time_type 1, keys 1 and 2 are hidden.
            for (int i = ToggleItemDic.Count; i < type_num; i++)
            {
                GameObject item = NGUITools.AddChild(view.Grid_Info_grd.gameObject, view.AdvSelectTimeItem_go);
                AdvSelectTimeItem advItem = new AdvSelectTimeItem();
                advItem.OnAwake(item);
                ToggleItemDic.Add(i, advItem);
            }
        } //有少，根据如何进行隐藏

        for (int i = 0; i < ToggleItemDic.Count; i++)
        {
            ToggleItemDic[i].mTransform.gameObject.SetActive(i < type_num);
            if (i < type_num)
            {
                // Key i maps to time type i + 1, so key 0 shows type 1.
                ToggleItemDic[i].UpdateTimeItemView(i + 1);
            }
        }

        // The grid is re-laid out so that hidden items leave no gaps.
        view.Grid_Info_grd.repositionNow = true;
    }

    /// <summary>
    /// 监听选中时间段
    /// </summary>
    /// <param name="ev"></param>
    public void OnSelectTime(ZEvent ev)
    {
        // Type 3 is used whenever the event argument cannot be unboxed to an int.
        selectTimeType = 3;
        try
        {
            selectTimeType = (int) ev.arg;
        }
        catch (Exception e)
        {
            EDebug.LogError(e);
            selectTimeType = 3;
        }

        OnClick_CloseBtn(null);
        MsgPetAdventure.Instance.ReqAddAdvPet((uint) data.OpeningSceneID, selectPu.UiId, (uint) selectTimeType);
        ZEventCenter.DispatchEvent(new ZEvent("EV_SELECT_ADVTIMEOK"));
    }

    int selectTimeType;
    PetAdventureData data;

    public void OnClick_CloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.ClosePetAdvSureFace();
    }
}
