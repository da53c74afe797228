/*
 * Fills one row of the points ranking with the rank, role name and points from a
 * Response16151.RankInfo entry.
 */
using UnityEngine;
using UI;


//IntegralRankingItem
public class IntegralRankingItem : ItemBase
{

    public const string NAME = "UI/GodWillTreasureUI/IntegralRankingItem.prefab";

    public UILabel RankInfoRank_txt;
    public UILabel RankInfoName_txt;
    public UILabel RankInfoNum_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        RankInfoRank_txt = mTransform.Find("RankInfoRank_txt").GetComponent<UILabel>();
        RankInfoName_txt = mTransform.Find("RankInfoName_txt").GetComponent<UILabel>();
        RankInfoNum_txt = mTransform.Find("RankInfoNum_txt").GetComponent<UILabel>();

    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        RankInfoRank_txt = null;
        RankInfoName_txt = null;
        RankInfoNum_txt = null;
    }


    /// <summary>
    /// Numbers are written with plain ToString, without separators or padding. OnAwake must have
    /// run first, or the labels are null.
    /// </summary>
    public void UpdateFace(Response16151.RankInfo rankInfo)
    {
        RankInfoRank_txt.text = rankInfo.rank.ToString();
        RankInfoName_txt.text = rankInfo.roleName;
        RankInfoNum_txt.text = rankInfo.integral.ToString();
    }
}
