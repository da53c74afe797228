/*
 * Shows one ranking row: rank, name and points from a Response16371.RankInfo, with all three
 * labels in one color. The player's own row gets its own color whatever its rank; other rows use
 * distinct colors for ranks 1 to 3 and one shared color below that. OnAwake must run before
 * UpdateFace, since it looks up the labels.
 */
using UnityEngine;
using UI;

public class ConsumptionRankItem : ItemBase
{
    /// <summary>
    /// Same path the mediator loads as a literal when building the ranking pool.
    /// </summary>
    public const string NAME = "UI/ConsumptionRankUI/ConsumptionRankItem.prefab";
    #region 控件绑定变量声明

    public UILabel RankInfoRank_txt;
    public UILabel RankInfoName_txt;
    public UILabel RankInfoNum_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        this.RankInfoRank_txt = this.mTransform.Find("RankInfoRank_txt").GetComponent<UILabel>();
        this.RankInfoName_txt = this.mTransform.Find("RankInfoName_txt").GetComponent<UILabel>();
        this.RankInfoNum_txt = this.mTransform.Find("RankInfoNum_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        RankInfoRank_txt = null;
        RankInfoName_txt = null;
        RankInfoNum_txt = null;
    }
    #endregion

    public void UpdateFace(Response16371.RankInfo rankInfo)
    {
        RankInfoRank_txt.text = rankInfo.rank.ToString();
        RankInfoName_txt.text = rankInfo.roleName;
        RankInfoNum_txt.text = rankInfo.integral.ToString();
        // Checked before rank, so the player's own row keeps its highlight even at rank 1.
        if (rankInfo.roleID == ALDAREX.GameDataMgr.playerData.ID)
        {
            SetColor(new Color(0.18039216f, 0.9529412f, 0.105882354f, 1));
        }
        else
        {
            switch (rankInfo.rank)
            {
                case 1:
                    SetColor(new Color(0.95686275f, 0.2901961f, 0.05882353f, 1));
                    break;
                case 2:
                    SetColor(new Color(0.99607843f, 0.6117647f, 0f, 1));
                    break;
                case 3:
                    SetColor(new Color(0.972549f, 0.7921569f, 0.5254902f, 1));
                    break;
                default:
                    SetColor(new Color(0.99607843f, 0.9529412f, 0.8862745f, 1));
                    break;
            }
        }
    }

    /// <summary>
    /// Public, so callers can recolor a whole row at once.
    /// </summary>
    public void SetColor(Color color)
    {
        RankInfoRank_txt.color = color;
        RankInfoName_txt.color = color;
        RankInfoNum_txt.color = color;
    }
}
