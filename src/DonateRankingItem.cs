/*
 * Fills one donation ranking row with the rank, name and donate amount from a RankInfo. All three
 * labels get a green tint when the row's role ID matches the local player's, and a light tone
 * otherwise. OnAwake caches the three labels that UpdateFace and SetColor write to.
 */
using CEvent;
using UnityEngine;

public class DonateRankingItem : UI.ItemBase
{
    public const string NAME = "UI/NewHolidayPackUI/DonateRankingItem.prefab";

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

    public void UpdateFace(RankInfo rankInfo)
    {
        RankInfoRank_txt.text = rankInfo.rank.ToString();
        RankInfoName_txt.text = rankInfo.name;
        RankInfoNum_txt.text = rankInfo.donate.ToString();
        // Only the row whose role ID equals the player's own ID gets the highlight; every other
        // row gets the default tint.
        if (rankInfo.roleID == ALDAREX.GameDataMgr.playerData.ID)
        {
            SetColor(new Color(46 / 255f, 243 / 255f, 27 / 255f, 1));
        }
        else
        {
            SetColor(new Color(254 / 255f, 243 / 255f, 226 / 255f, 1));
        }
    }

    public void SetColor(Color color)
    {
        RankInfoRank_txt.color = color;
        RankInfoName_txt.color = color;
        RankInfoNum_txt.color = color;
    }
}
