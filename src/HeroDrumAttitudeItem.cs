/*
 * Renders one row of a hero's drum attribute list by comparing the config's lv with that hero's
 * drumLevel. It uses the same three-sprite, green-or-gray rule as the panel's attribute rows, and
 * the current level's row records its sprite position in drumSystemData.lightPos.
 */
using UnityEngine;
using UI;

public class HeroDrumAttitudeItem : ItemBase
{
    private UISprite headSprite;
    private UILabel attitudeInfo;

    private string UnActiveStarSpName = "B_dian3";
    private string ActiveBefoeTenStarSpName = "B_dian2";
    private string ActiveLastTenStarSpName = "B_dian1";
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        headSprite = mTransform.Find("headSprite").GetComponent<UISprite>();
        attitudeInfo = mTransform.Find("attitudeInfo").GetComponent<UILabel>();
    }

    public void UpdateView(JSCHeroZhanguCfg cfg, uint heroID)
    {
        // Example: drumLevel 2 makes lv 1 and 2 green, gives lv 3 the next sprite, and makes lv 4
        // and up inactive.
        int level = (int)ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID).drumLevel;
        if (cfg.lv <= level)
        {
            headSprite.spriteName = ActiveBefoeTenStarSpName;
            attitudeInfo.color = Color.green;
        }
        else
        {
            if (cfg.lv == level + 1)
            {
                headSprite.spriteName = ActiveLastTenStarSpName;
            }
            else
            {
                headSprite.spriteName = UnActiveStarSpName;
            }
            attitudeInfo.color = Color.gray;
        }
        // Only the row matching the hero's current level writes lightPos, so the shared position
        // follows the matching row that was refreshed last.
        if(cfg.lv == level)
        {
            ALDAREX.GameDataMgr.drumSystemData.lightPos = headSprite.transform.position;
        }
        attitudeInfo.text = cfg.description;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        headSprite = null;
        attitudeInfo = null;
    }
}
