/*
 * Shows today's union activity ranking in a wrapped list of 10 reusable rows. OnInit builds the
 * rows and hooks up the sort tabs. OnOpen renders the cached data under the stored SortType, then
 * requests fresh data, and the EV_UNIONTODAYACTIVITYINFO event renders again. Clicking the active
 * tab flips its sort direction, and clicking another tab changes SortType on ShiLiData, so the
 * choice persists across opens. SetView fetches the sorted list, fills the header from the
 * player's own entry and sets how many rows exist.
 */
using CEvent;
using System;
using System.Collections.Generic;
using UI;
using UnityEngine;
using ZMG;

public class UnionTodayInfoFaceMdt : MediatorBase<UnionTodayInfoFaceView>
{
    private const int maxItemNum = 10;
    /// <summary>
    /// The alpha is 1/255, so unselected tab backgrounds are nearly invisible.
    /// </summary>
    private Color HideColor = new Color(1f, 1f, 1f, 0.003921569f);
    private ShiLiData _data;
    private List<UnionTodayData> todayInfoList = new List<UnionTodayData>();
    /// <summary>
    /// Maps each row GameObject to its item, so ResetItem can find the item for the row it
    /// receives. OnDestroy clears these items.
    /// </summary>
    private Dictionary<GameObject, UnionTodayInfoItem> ItemDic = new Dictionary<GameObject, UnionTodayInfoItem>();

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_UNIONTODAYACTIVITYINFO", new EventFunc<ZEvent>(this.ResetView));
    }

    public override void OnDestroy()
    {
        ItemBase.ClearItemBase<UnionTodayInfoItem>(this.ItemDic);
    }

    public override void OnInit()
    {
        // The row prefab is the first entry of the view's AssetGOList.
        GameObject itemPrefab = base.view.mTransform.GetComponent<AssetGOList>().goList[0];
        for (int i = 0; i < 10; i++)
        {
            GameObject go = NGUITools.AddChild(base.view.Info_warp.gameObject, itemPrefab);
            UnionTodayInfoItem item = new UnionTodayInfoItem();
            item.OnAwake(go);
            this.ItemDic.Add(go, item);
        }
        // One column with maxIndex 0. SetView sets minIndex to the negative row count, so real
        // indexes run from 0 downward.
        base.view.Info_warp.LieShu = 1;
        base.view.Info_warp.maxIndex = 0;
        base.view.Info_warp.cullContent = false;
        base.view.Info_warp.onInitializeItem = new MUIWrapContent.OnInitializeItem(this.ResetItem);
        base.view.Info_warp.OnStart();
        foreach (KeyValuePair<GameObject, UnionSortType> pair in base.view.TogTypeDic)
        {
            UIEventListener.Get(pair.Key).onClick = new Action<GameObject>(this.OnChangeTog);
        }
        UIEventListener.Get(base.view.HelpInfo_go).onClick = new Action<GameObject>(this.OpenHelpFace);
        UIEventListener.Get(base.view.Close_go).onClick = new Action<GameObject>(this.OnClickClose);
    }

    public override void OnOpen()
    {
        ZEventCenter.AddEventListener("EV_UNIONTODAYACTIVITYINFO", new EventFunc<ZEvent>(this.ResetView));
        this._data = ALDAREX.GameDataMgr.shiLiData;
        this.SetView(this._data.SortType, false);
        MsgShiLi.Instance.ReqUnionTodayInfo();
    }

    /// <summary>
    /// Clicks from objects not in TogTypeDic are ignored. Re-clicking the current tab inverts its
    /// isPositiveSorting before SetView re-sorts.
    /// </summary>
    public void OnChangeTog(GameObject go)
    {
        if (base.view.TogTypeDic.ContainsKey(go))
        {
            if (this._data.SortType == base.view.TogTypeDic[go])
            {
                base.view.TogDataDic[this._data.SortType].isPositiveSorting = !base.view.TogDataDic[this._data.SortType].isPositiveSorting;
                this.SetView(this._data.SortType, true);
            }
            else
            {
                this._data.SortType = base.view.TogTypeDic[go];
                this.SetView(this._data.SortType, true);
            }
        }
    }

    public void OnClickClose(GameObject go)
    {
        ALDAREX.FaceCenter.CloseUnionTodayInfoFace();
    }

    public void OpenHelpFace(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(200358, new object[0]), JSUtil.FormatUIString(200359, new object[0]));
    }

    /// <summary>
    /// Uses the absolute real index as the list position. With 7 entries, minIndex is -7: realIndex
    /// -3 shows todayInfoList[3], while realIndex -7 gives 7, which is at least 7, so that row is
    /// hidden.
    /// </summary>
    public void ResetItem(GameObject go, int wrapIndex, int realIndex)
    {
        int index = Mathf.Abs(realIndex);
        if (index >= -base.view.Info_warp.minIndex)
        {
            go.SetActive(false);
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            this.ItemDic[go].SetView(this.todayInfoList[index]);
        }
    }

    public void ResetView(ZEvent ev)
    {
        this.SetView(this._data.SortType, true);
    }

    /// <summary>
    /// The header falls back to "-" when the player has no entry. Each sort type picks its own
    /// title and value, and incentive is formatted through string 200201. A type outside the four
    /// cases leaves the title empty.
    /// </summary>
    private void SetTitlebyType(UnionSortType _type, UnionTodayData info)
    {
        base.view.titleContri_txt.text = "-：";
        base.view.titleContriNum_txt.text = "-";
        base.view.RankNum_txt.text = "-";
        if (info != null)
        {
            string titleText = "";
            string valueText = "";
            switch (_type)
            {
                case UnionSortType.Contribution:
                    titleText = JSUtil.FormatUIString(200361, new object[0]);
                    valueText = info.contribution_Today.ToString();
                    break;

                case UnionSortType.Incentive:
                    titleText = JSUtil.FormatUIString(200363, new object[0]);
                    valueText = JSUtil.FormatUIString(200201, new object[] { info.incentivePre_Today });
                    break;

                case UnionSortType.Coal:
                    titleText = JSUtil.FormatUIString(200362, new object[0]);
                    valueText = info.coalNum_Today.ToString();
                    break;

                case UnionSortType.AttEnemy:
                    titleText = JSUtil.FormatUIString(200364, new object[0]);
                    valueText = info.AttEnemyCount_Today.ToString();
                    break;
            }
            base.view.titleContri_txt.text = titleText + "：";
            base.view.titleContriNum_txt.text = valueText;
            base.view.RankNum_txt.text = info.Rank.ToString();
        }
    }

    /// <summary>
    /// Colours the selected tab white and the others HideColor, and reads the selected tab's sort
    /// direction. When isOnlyData is false, which happens only in OnOpen, the list panel depth is
    /// reset to the view depth plus 1 before the rows refresh.
    /// </summary>
    private void SetView(UnionSortType _type, bool isOnlyData = true)
    {
        bool isPositiveSorting = true;
        foreach (KeyValuePair<UnionSortType, UnionClickTogData> pair in base.view.TogDataDic)
        {
            pair.Value.bg.color = (pair.Key == _type) ? Color.white : this.HideColor;
            if (pair.Key == _type)
            {
                isPositiveSorting = base.view.TogDataDic[_type].isPositiveSorting;
            }
        }
        this.todayInfoList = this._data.GetTodayInfoSortList(_type, isPositiveSorting);
        // Find returns null when no entry has isMe set, and SetTitlebyType then shows the dash
        // placeholders.
        this.SetTitlebyType(_type, this.todayInfoList.Find(p => p.isMe));
        if (!isOnlyData)
        {
            JSUtil.ResetPanel(base.view.PanelInfo_pn, base.view.depth + 1);
        }
        // The negative count fixes the range ResetItem accepts, so rows beyond the data are
        // hidden.
        base.view.Info_warp.minIndex = -this.todayInfoList.Count;
        base.view.Info_warp.ResetAllItem(isOnlyData);
    }

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.TodayUnionInfoFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }
}
