/*
 * Fills one row of the fight score ranking: a rank badge or numbered background, a player icon,
 * level, name, office, fight count and score. OnAwake caches the child widgets and wraps the
 * Insicon node as a player icon. UpdateView fills them from one player and a zero-based rank.
 * OnDestroy clears the icon before dropping references.
 */
using Ixlarel.Asset;
using UI;
using UnityEngine;

public class CFFightScoreRankingItem : ItemBase
{
    public const string PAHT = "UI/CampFightUI/Rankings/CFFightScoreRankingItem.prefab";

    private UISprite spriteRanking;
    private UILabel labelRanking;
    private InstanceIconItem insicon;
    private UILabel labelLv;
    private UILabel labelName;
    private UILabel labelOffice;
    private UILabel labelFightCount;
    private UILabel labelFightScore;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        spriteRanking = mTransform.Find("Sprite_ranking").GetComponent<UISprite>();
        labelRanking = mTransform.Find("Sprite_ranking/Label_ranking").GetComponent<UILabel>();
        insicon  = new InstanceIconItem(mTransform.Find("Insicon"), IconType.Icon_player);
        labelLv = mTransform.Find("Label_lv").GetComponent<UILabel>();
        labelName = mTransform.Find("Label_name").GetComponent<UILabel>();
        labelOffice = mTransform.Find("Label_office").GetComponent<UILabel>();
        labelFightCount = mTransform.Find("Label_fightCountTile/Label_fightCount").GetComponent<UILabel>();
        labelFightScore = mTransform.Find("Label_fightScoreTile/Label_fightScore").GetComponent<UILabel>();
    }

    public void UpdateView(CFPlayerUnit playerData,int ranking)
    {
        // The top three ranks use their own sprite and blank the number label; for example,
        // ranking 0 gives no1icon. From ranking 3 on, the common background shows ranking + 1, so
        // 3 shows 4.
        if (ranking < 3)
        {
            spriteRanking.spriteName = EString.EFormat("no{0}icon", ranking + 1);
            labelRanking.text = "";
        }
        else
        {
            spriteRanking.spriteName = "mingcibg";
            labelRanking.text = EString.EFormat("{0}", ranking + 1);
        }
        // The callback fills the player icon with head, quality and office from the captured
        // playerData.
        insicon.SetIconType(() => {
            insicon.PlayerIcon.Init(playerData.headIcon, playerData.quatity);
            insicon.PlayerIcon.ShowPlayerOffice(playerData.country, playerData.office);
        });
        labelLv.text = JSUtil.FormatUIString(4105, playerData.level);
        labelName.text = playerData.name;
        labelOffice.text = FightForData.GetOfficeName(playerData.country, playerData.office);
        labelFightCount.text = EString.EFormat("{0}", playerData.fightCount);
        labelFightScore.text = EString.EFormat("{0}", playerData.score);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        spriteRanking = null;
        labelRanking = null;
        // The icon wrapper is cleared before its reference is released.
        insicon.Clear();
        insicon = null;
        labelLv = null;
        labelName = null;
        labelOffice = null;
        labelFightCount = null;
        labelFightScore = null;
    }
}
