/*
 * One row of the union's daily ranking. OnAwake finds the row's labels and background objects and
 * keeps the union data. SetView fills in the rank, name and four daily figures, and highlights the
 * column the list is sorted by.
 */
using UnityEngine;

public class UnionTodayInfoItem : UI.ItemBase
{
    [HideInInspector]
    public GameObject mybg_go;
    [HideInInspector]
    public GameObject otherbg_go;
    [HideInInspector]
    public UILabel rankNum_txt;
    [HideInInspector]
    public UILabel roleName_txt;
    [HideInInspector]
    public UILabel Contribution_txt;
    [HideInInspector]
    public UILabel IncentivePre_txt;
    [HideInInspector]
    public UILabel Coal_txt;
    [HideInInspector]
    public UILabel AttEnemy_txt;
    /// <summary>
    /// Highlight colour for the sorted column, a gold yellow (red 1, green about 0.855, blue 0).
    /// </summary>
    private Color clickColor = new Color(1.0f, 0.85490197f, 0.0f);
    private ShiLiData _data;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        mybg_go = mTransform.Find("mybg_go").gameObject;
        otherbg_go = mTransform.Find("otherbg_go").gameObject;
        rankNum_txt = mTransform.Find("rankNum_txt").GetComponent<UILabel>();
        roleName_txt = mTransform.Find("roleName_txt").GetComponent<UILabel>();
        Contribution_txt = mTransform.Find("Contribution_txt").GetComponent<UILabel>();
        IncentivePre_txt = mTransform.Find("IncentivePre_txt").GetComponent<UILabel>();
        Coal_txt = mTransform.Find("Coal_txt").GetComponent<UILabel>();
        AttEnemy_txt = mTransform.Find("AttEnemy_txt").GetComponent<UILabel>();
        _data = ALDAREX.GameDataMgr.shiLiData;
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public void SetView(UnionTodayData info) {
        // The row for the local player uses a separate background.
        mybg_go.SetActive(info.isMe);
        otherbg_go.SetActive(!info.isMe);
        rankNum_txt.text = info.Rank.ToString();
        roleName_txt.text = info.roleName;
        SetTxtColor();
        Contribution_txt.text = info.contribution_Today.ToString();
        // The incentive value is formatted through UI string 200201 rather than shown as a plain
        // number.
        IncentivePre_txt.text = JSUtil.FormatUIString(200201, info.incentivePre_Today);
        Coal_txt.text = info.coalNum_Today.ToString();
        AttEnemy_txt.text = info.AttEnemyCount_Today.ToString();
    }
    
    private void SetTxtColor() {
        // SortType is read on each call, so refreshing the rows after a sort change moves the
        // highlight; only the column that matches the sort is coloured, and the rest are white.
        Contribution_txt.color = _data.SortType == UnionSortType.Contribution ? clickColor : Color.white;
        IncentivePre_txt.color = _data.SortType == UnionSortType.Incentive ? clickColor : Color.white;
        Coal_txt.color = _data.SortType == UnionSortType.Coal ? clickColor : Color.white;
        AttEnemy_txt.color = _data.SortType == UnionSortType.AttEnemy ? clickColor : Color.white;
    }
}
