/*
 * Fills one row of the player ranking list with rank, name and score, and gives all three labels
 * one shared color. The mediator's recycle callback calls UpdateFace each time a pooled row shows
 * a new entry. The player's own row is colored first and skips the rank colors.
 */
using DRARIRO;
using UI;
using UnityEngine;

public class RechargeRankingItem : ItemBase {
    public const string NAME = "UI/RechargeRankUI/RechargeRankingItem.prefab";
    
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

    public void UpdateFace(Response16371.RankInfo rankInfo)
    {
        RankInfoRank_txt.text = rankInfo.rank.ToString();
        RankInfoName_txt.text = rankInfo.roleName;
        RankInfoNum_txt.text = rankInfo.integral.ToString();


		// A match on the local player's ID wins over rank colors, so a player ranked 1 still gets
		// the own-row color.
		if(rankInfo.roleID == ALDAREX.GameDataMgr.playerData.ID){
            SetColor(new Color(46f / 255f,243f / 255f,27f / 255f ));
			return;
		}


        // Ranks 1 to 3 each get their own color; any other rank, including 0 or negative, takes
        // the default.
        switch (rankInfo.rank)
        {
            case 1:
                SetColor(new Color(244f / 255f,74f / 255f,15f / 255f));
                break;
            case 2:
                SetColor(new Color(254f / 255f,156f / 255f,0 / 255f));
                break;
            case 3:
                SetColor(new Color(248f / 255f,202f / 255f,134f / 255f));
                break;
            default:
                SetColor(new Color(254f / 255f,243f / 255f,226f / 255f));
                break;

        }
        
        
    }

    /// <summary>
    /// Sets all three labels at once so a reused row never mixes colors from an earlier entry.
    /// </summary>
    public void SetColor(Color color)
    {
        RankInfoRank_txt.color = color;
        RankInfoName_txt.color = color;
        RankInfoNum_txt.color = color;
    }
}
