/*
 * Shows one row of a reward table keyed by a rank range. OnAwake caches the rank label, the tier
 * sprite and three pairs of reward icon and count. SetData fills them from a bonus config entry,
 * and OnDestroy drops the references. Rank and count texts are tinted by the entry's teamid
 * through GetColorTxt.
 */
using UnityEngine;
using UI;

public class ArenaInterServiceHelpItem : ItemBase
{
	private UILabel rank;
	private UISprite arenaLv_sp;

    private UISprite money1_sp;
    private UISprite money2_sp;
    private UISprite money3_sp;

    private UILabel money1_txt;
    private UILabel money2_txt;
    private UILabel money3_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        rank = mTransform.Find("Rank_txt").GetComponent<UILabel>();

        money1_sp = mTransform.Find("money1_sp").GetComponent<UISprite>();
        money1_txt = mTransform.Find("money1_sp/money1_txt").GetComponent<UILabel>();

        money2_sp = mTransform.Find("money2_sp").GetComponent<UISprite>();
        money2_txt = mTransform.Find("money2_sp/money2_txt").GetComponent<UILabel>();

        money3_sp = mTransform.Find("money3_sp").GetComponent<UISprite>();
        money3_txt = mTransform.Find("money3_sp/money3_txt").GetComponent<UILabel>();
        arenaLv_sp = mTransform.Find("arenaLv_sp").GetComponent<UISprite>();
    }

	/// <summary>
	/// Runs the base teardown first, then clears every cached view reference.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		rank = null;
        money1_sp = null;
        money1_txt = null;
        money2_sp = null;
        money2_txt = null;
        money3_sp = null;
        money3_txt = null;
        arenaLv_sp = null;
    }

    public void SetData(JSCCrosspvpBonusCfg cfg)
    {
        // A null config leaves the row showing whatever it held before.
        if (cfg != null)
        {
            // A range such as 4 to 10 uses format 89 with both bounds. When start equals end, as
            // in 1 to 1, format 93 shows the single rank.
            string rankTxt = cfg.rank_start != cfg.rank_end ? JSUtil.FormatUIString(89, cfg.rank_start, cfg.rank_end) : JSUtil.FormatUIString(93, cfg.rank_end);
            rank.text = GetColorTxt(rankTxt, cfg.teamid);
            // The tier sprite comes from the rank config looked up by teamid. The same teamid also
            // picks the text colour.
            arenaLv_sp.spriteName = ALDAREX.GameDataMgr.arenaInterServiceData.GetCrosspvpRankCfgByType(cfg.teamid).icon;

            // Each of the three reward slots is filled the same way: the icon is the item config's
            // largeIcon, and the count is shown as text in the tier colour.
            money1_sp.spriteName = CfgMgr.Instance.GetItemCfg(cfg.reward1_id).largeIcon;
            money1_txt.text = GetColorTxt(cfg.reward1_nb.ToString(), cfg.teamid);

            money2_sp.spriteName = CfgMgr.Instance.GetItemCfg(cfg.reward2_id).largeIcon;
            money2_txt.text = GetColorTxt(cfg.reward2_nb.ToString(), cfg.teamid);

            money3_sp.spriteName = CfgMgr.Instance.GetItemCfg(cfg.reward3_id).largeIcon;
            money3_txt.text = GetColorTxt(cfg.reward3_nb.ToString(), cfg.teamid);


        }
    }
    
    /// <summary>
    /// Wraps the text in an NGUI colour tag chosen by type 0 to 6 and closes it with [-]. Any other
    /// type, such as 7 or -1, returns the text unchanged.
    /// </summary>
    private string GetColorTxt(string text,int type)
    {
        switch (type)
        {
            case 0:
                text = "[C3C3C3FF]" + text + "[-]";
                break;
            case 1:
                text = "[AEBEBEFF]" + text + "[-]";
                break;
            case 2:
                text = "[FADE55FF]" + text + "[-]";
                break;
            case 3:
                text = "[B8EAEAFF]" + text + "[-]";
                break;
            case 4:
                text = "[82C2F0FF]" + text + "[-]";
                break;
            case 5:
                text = "[FAAF5AFF]" + text + "[-]";
                break;
            case 6:
                text = "[E9830EFF]" + text + "[-]";
                break;
            default:
                break;
        }
        return text;
    }
}
