/*
 * Shows one reward tier from a ranking reward config: the rank span in yellow and the two reward
 * amounts in green. OnAwake must find the labels before SetData fills them.
 */
using UnityEngine;
using UI;

public class ArenaHelpItem : ItemBase
{
    [SerializeField]
    private UILabel rank;
    [SerializeField]
    private UILabel CoinNum;
    [SerializeField]
    private UILabel GoldNum;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        rank = mTransform.Find("Rank_txt").GetComponent<UILabel>();
        CoinNum = mTransform.Find("PrizeCoins_sp/PrizeCoinsNum_txt").GetComponent<UILabel>();
        GoldNum = mTransform.Find("PrizeGold_sp/PrizeGoldNum_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        rank = null;
        CoinNum = null;
        GoldNum = null;
    }

    public void SetData(JSCJJCRewardCfg cfg)
    {
        if (cfg == null)
        {
            return;
        }
        // Different bounds use format 89 with both values, e.g. 4 and 10. Equal bounds, e.g. 3 and
        // 3, use format 93 with the single value.
        rank.text = JSUtil.GetYellowTxt(cfg.ranking_star != cfg.ranking_end ? JSUtil.FormatUIString(89, cfg.ranking_star, cfg.ranking_end) : JSUtil.FormatUIString(93, cfg.ranking_end));
        CoinNum.text = JSUtil.GetGreenTxt(cfg.reward1.ToString());
        GoldNum.text = JSUtil.GetGreenTxt(cfg.reward2.ToString());
    }
}
