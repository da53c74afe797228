/*
 * Shows one player row of a ranking list built from the RankItem prefab. OnAwake caches the labels
 * by path. SetItem hands the row to the base SetData, keeps it, and fills rank, name, union,
 * power, score and inspire text.
 */
using UnityEngine;
using DRARIRO;

public class GrabInterServiceRankItem : UI.ItemBase
{

    public const string NAME = "UI/GrabInterServiceUI/RankItem.prefab";
    public UILabel name;
    public UILabel num;
    public UILabel union;
    public UILabel power;
    public UILabel Rank_lable;
    public UILabel Inspire;
    public UISprite Rank;

    private GrabInterServiceData.RoleRank roleRank;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Rank = mTransform.Find("Rank").GetComponent<UISprite>();
        num = mTransform.Find("num").GetComponent<UILabel>();
        name = mTransform.Find("name").GetComponent<UILabel>();
        union = mTransform.Find("union").GetComponent<UILabel>();
        power = mTransform.Find("power").GetComponent<UILabel>();
        Inspire = mTransform.Find("Inspire").GetComponent<UILabel>();
        Rank_lable = mTransform.Find("Rank/Rank_lable").GetComponent<UILabel>();
    }

    public void SetItem(GrabInterServiceData.RoleRank datas)
    {
        SetData(datas);
        roleRank = datas;
        // Ranks 1 to 3 use the matching Rank sprite and an empty number. Other ranks disable only
        // the UISprite component, which leaves the child label visible with the rank number, for
        // example "12".
        switch (roleRank.rank)
        {
            case 1:
                Rank.enabled = true;
                Rank.spriteName = "no1icon";
                Rank_lable.text = string.Empty;
                break;
            case 2:
                Rank.enabled = true;
                Rank.spriteName = "no2icon";
                Rank_lable.text = string.Empty;
                break;
            case 3:
                Rank.enabled = true;
                Rank.spriteName = "no3icon";
                Rank_lable.text = string.Empty;
                break;
            default:
                Rank.enabled = false;
                Rank_lable.text = roleRank.rank.ToString();
                break;
        }
        name.text = roleRank.name.ToString();
        union.text = roleRank.unionName;
        power.text = roleRank.power.ToString();
        num.text = roleRank.score.ToString();
        // buff counts 10% per point, so buff 3 shows "30%".
        Inspire.text = roleRank.buff * 10 + "%";
    }

    /// <summary>
    /// Drops the cached widget references after the base cleanup.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        name =null;
        num =null ;
        union =null;
        power =null;
        Rank_lable =null;
        Rank =null;
        Inspire =null;
    }
}
