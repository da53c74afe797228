/*
 * Fills one row of the city fight ranking with a player's country, name, power, score and rank;
 * OnDestroy drops the cached labels.
 */
using UI;
using UnityEngine;

public class CFFightCityRankingItem : ItemBase
{
    private UILabel labelCountry;
    private UILabel labelCommanderName;
    private UILabel labelPower;
    private UILabel labelScore;
    private UILabel labelRanking;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        labelCountry = mTransform.Find("Label_country").GetComponent<UILabel>();
        labelCommanderName = mTransform.Find("Label_name").GetComponent<UILabel>();
        labelPower = mTransform.Find("Label_power_tile/Label_power").GetComponent<UILabel>();
        labelScore = mTransform.Find("Label_score_tile/Label_score").GetComponent<UILabel>();
        labelRanking = mTransform.Find("Label_ranking").GetComponent<UILabel>();
    }

    public void UpdateView(CFPlayerUnit data ,int ranking)
    {
      labelCountry.text = EString.EFormat("[{0}]",FightForData.GetCountryName(data.country));
      labelCommanderName.text = data.name;
      labelPower.text = EString.EFormat("{0}",data.power);
      labelScore.text = EString.EFormat("{0}", data.score);
      // ranking is zero-based, so 0 shows as 1. Any player with a score of 0 is shown at rank 4,
      // whatever its position in the list.
      labelRanking.text = JSUtil.FormatUIString(4065, data.score == 0 ? 4 : ranking + 1);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        labelCountry = null;
        labelCommanderName = null;
        labelPower = null;
        labelScore = null;
        labelRanking = null;
    }
}
