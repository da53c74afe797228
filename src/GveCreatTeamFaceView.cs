/*
 * On wake, fills FBTypeList_grd with one GveFbTypeItem per type, keyed by type number, and
 * Tog_warp with one GveTogItem per difficulty; both counts come from the shared GveData. It also
 * records the type grid's start position, plus an end position shifted left by one cell width per
 * type item, and caches the grid's TweenPosition. On destroy, both pools go to the ItemBase clear
 * helpers and the cached positions are zeroed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GveCreatTeamFaceView : GveCreatTeamUIPanel
{
    public Dictionary<GameObject, GveTogItem> _togDic = new Dictionary<GameObject, GveTogItem>();
    public Dictionary<int, GveFbTypeItem> _fBTypeTogDic = new Dictionary<int, GveFbTypeItem>();
    GveData _data;

    public Vector3 startMovePos;
    public Vector3 endMovePos;

    public TweenPosition FBTypeList_grdTwPos = null;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        _data = ALDAREX.GameDataMgr.gveData;

        for (int i = 0; i < _data.MaxTypeNum; i++)
        {
            GameObject go = NGUITools.AddChild(FBTypeList_grd.gameObject, FBTypeItem_go);
            go.SetActive(true);
            GveFbTypeItem item = new GveFbTypeItem();
            item.OnAwake(go);
            // Types are numbered from 1. Loop index 0 becomes key 1, so the keys run 1..MaxTypeNum
            // and cannot collide.
            item.fbType = i+1;
            item.ResetFbTypeView();
            _fBTypeTogDic.Add(item.fbType, item);
        }

        FBTypeList_grdTwPos = FBTypeList_grd.GetComponent<TweenPosition>();
        // Flags NGUI's UIGrid to lay out the newly added children on its next update.
        FBTypeList_grd.repositionNow = true;
        startMovePos = FBTypeList_grd.transform.localPosition;
        // Example: cellWidth 120 and 4 type items give an endMovePos of startMovePos minus (480,
        // 0, 0).
        endMovePos = startMovePos - new Vector3(FBTypeList_grd.cellWidth * _fBTypeTogDic.Count,0,0);

        FBTypeList_grd.transform.localPosition = startMovePos;


        for (int i = 0; i < _data.MaxTogNum; i++)
        {
            GameObject go = NGUITools.AddChild(Tog_warp.gameObject, TogItem_go);
            go.SetActive(true);
            GveTogItem item = new GveTogItem();
            item.OnAwake(go);
            // Difficulty toggles are also numbered from 1.
            item.difficuteType = i + 1;
            _togDic.Add(go, item);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        FBTypeList_grdTwPos = null;
        UI.ItemBase.ClearItemBase(_togDic);
        UI.ItemBase.ClearIntItemBase(_fBTypeTogDic);
        endMovePos = startMovePos = Vector3.zero;
    }
}
