/*
 * Shows one union row of a ranking list built from the AreaRankItem prefab. OnAwake caches the
 * widgets by path. SetItem passes the row to the base SetData, keeps it, then fills rank, score,
 * level, name, percentage and banner from it.
 */
using UnityEngine;
using DRARIRO;

public class GrabInterServiceAreaRankItem : UI.ItemBase
{

    public const string NAME = "UI/GrabInterServiceUI/AreaRankItem.prefab";
    public UILabel unionName;
    public UILabel unionPer;
    public UILabel unionLv;
    public UILabel unionScore;
    public UILabel Rank_lable;
    public UISprite Rank;
    public UISprite banner;


    private Response15119.Union roleRank;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Rank = mTransform.Find("Rank").GetComponent<UISprite>();
        banner = mTransform.Find("banner").GetComponent<UISprite>();
        unionPer = mTransform.Find("unionPer").GetComponent<UILabel>();
        unionName = mTransform.Find("unionName").GetComponent<UILabel>();
        unionLv = mTransform.Find("unionLv").GetComponent<UILabel>();
        unionScore = mTransform.Find("unionScore").GetComponent<UILabel>();
        Rank_lable = mTransform.Find("Rank/Rank_lable").GetComponent<UILabel>();
    }

    public void SetItem(Response15119.Union datas)
    {
        SetData(datas);
        roleRank = datas;
        // Ranks 1 to 3 switch the Rank sprite to its own image and blank the number label. Any
        // other rank disables only the UISprite component, so the child Rank_lable object stays
        // active and shows the number, for example "7".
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
        unionScore.text = roleRank.unionScore.ToString(); ;
        // Level 5 shows as "[Lv5]" and unionPer 25 as "25%"; banner is used as a sprite name
        // exactly as given.
        unionLv.text = "[Lv" + roleRank.unionLv + "]";
        unionName.text = roleRank.unionName.ToString();
        unionPer.text = roleRank.unionPer + "%";
        banner.spriteName = roleRank.banner;

    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        unionName = null;
        unionPer =null;
        unionLv =null;
        unionScore =null;
        Rank_lable =null;
        Rank =null;
        banner =null;
    }


}
