/*
 * Fills one row of the star quest ranking with rank, name, score and prize-pool name. The player's
 * own row is tinted green and every other row cream.
 */
using UnityEngine;
using UI;

public class StarRankingItem : ItemBase
{
	public const string NAME = "UI/StarQuestUI/StarRankingItem.prefab";

    public UILabel RankInfoRank_txt;
    public UILabel RankInfoName_txt;
    public UILabel RankInfoNum_txt;
    public UILabel RankInfoStar_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        RankInfoRank_txt = mTransform.Find("RankInfoRank_txt").GetComponent<UILabel>();
        RankInfoName_txt = mTransform.Find("RankInfoName_txt").GetComponent<UILabel>();
        RankInfoNum_txt = mTransform.Find("RankInfoNum_txt").GetComponent<UILabel>();
        RankInfoStar_txt = mTransform.Find("RankInfoStar_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        RankInfoRank_txt = null;
        RankInfoName_txt = null;
        RankInfoNum_txt = null;
        RankInfoStar_txt = null;
    }

    public void UpdateFace(StarQuestRankInfo rankInfo){
        RankInfoRank_txt.text = rankInfo.rank.ToString();
        RankInfoName_txt.text = rankInfo.name;
        RankInfoNum_txt.text = rankInfo.integral.ToString();
        // The prize pool is looked up in the star quest dictionary by integer key; a pool missing
        // from the dictionary throws here.
        RankInfoStar_txt.text = ALDAREX.GameDataMgr.starQuestData.starQuestsDic[(int)rankInfo.prizePool].name;

        // Rows are matched to the player by role id, not by name.
        if (rankInfo.roleID == ALDAREX.GameDataMgr.playerData.ID)
        {
            SetColor(new Color(46f / 255, 243f / 255, 27f / 255, 255f / 255));
        }
        else {
            SetColor(new Color(254f / 255, 243f / 255, 226f / 255, 255f / 255));
        }
    }

    /// <summary>
    /// Applies one colour to all four labels so the row stays uniform.
    /// </summary>
    public void SetColor(Color color){
        RankInfoRank_txt.color = color;
        RankInfoName_txt.color = color;
        RankInfoNum_txt.color = color;
        RankInfoStar_txt.color = color;
    }
}
