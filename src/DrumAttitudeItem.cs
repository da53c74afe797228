/*
 * Renders one row of the drum attribute list. It compares the row's config id with the current
 * drum star level, then sets one of three star sprites and a green or gray label color.
 */
using UnityEngine;
using UI;

public class DrumAttitudeItem : ItemBase
{
    private UISprite headSprite;
    private UILabel infoLable;

    private string UnActiveStarSpName = "B_dian3";
    private string ActiveBefoeTenStarSpName = "B_dian2";
    private string ActiveLastTenStarSpName = "B_dian1";
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        headSprite = mTransform.Find("HeadSprite").GetComponent<UISprite>();
        infoLable = mTransform.Find("InfoLabel").GetComponent<UILabel>();
    }

    /// <summary>
    /// Ids at or below the star level count as reached and get a green label. The id exactly one
    /// above gets the next-step sprite, and higher ids get the inactive sprite; both of these are
    /// gray. Example: at level 3, id 3 is reached, id 4 is next and id 5 is inactive.
    /// </summary>
    public void UpdateView(JSCJuntuanZhanguCfg cfg)
    {
        int level = ALDAREX.GameDataMgr.drumSystemData.DrumStarLevel;
        if (cfg.id <= level)
        {
            headSprite.spriteName = ActiveBefoeTenStarSpName;
            infoLable.color = Color.green;
        }
        else
        {
            if (cfg.id == level + 1)
            {
                headSprite.spriteName = ActiveLastTenStarSpName;
            }
            else
            {
                headSprite.spriteName = UnActiveStarSpName;
            }
            infoLable.color = Color.gray;
        }
        infoLable.text = cfg.description;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        headSprite = null;
        infoLable = null;
    }
}
