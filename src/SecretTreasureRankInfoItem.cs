/*
 * Fills one row of a ranking list. OnAwake finds the rank, name and score labels by child name.
 * UpdateFace then writes a RankInfo's rank, roleName and integral fields into them, so OnAwake
 * must run before UpdateFace.
 */
using UnityEngine;

public class SecretTreasureRankInfoItem : UI.ItemBase
{
    /// <summary>
    /// Prefab path for loading this row.
    /// </summary>
    public const string NAME = "UI/SecretTreasureUI/SecretTreasureRankInfoItem.prefab";

    UILabel RankInfoRank_txt;
    UILabel RankInfoName_txt;
    UILabel RankInfoNum_txt;

    
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        RankInfoRank_txt = mTransform.Find("RankInfoRank_txt").GetComponent<UILabel>();
        RankInfoName_txt= mTransform.Find("RankInfoName_txt").GetComponent<UILabel>();
        RankInfoNum_txt= mTransform.Find("RankInfoNum_txt").GetComponent<UILabel>();
    }

    /// <summary>
    /// Drops the label references after base teardown; UpdateFace cannot be used after this.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        RankInfoRank_txt = null;
        RankInfoName_txt = null;
        RankInfoNum_txt = null;
    }

     /// <summary>
     /// Numbers are turned into text with default ToString formatting.
     /// </summary>
     public void UpdateFace(Response15951.RankInfo rankInfo)
    {
        RankInfoRank_txt.text = rankInfo.rank.ToString();
        RankInfoName_txt.text = rankInfo.roleName;
        RankInfoNum_txt.text = rankInfo.integral.ToString();
    }
}
