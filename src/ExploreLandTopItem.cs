/*
 * Fills one row of an explore ranking from a ranking record. OnAwake must run first: it finds the
 * row's widgets by fixed paths and builds four hero icon slots. SetData shows the rank as a medal
 * or a number, highlights the local player's own row, and writes the level, name and power. It
 * also fills up to four hero icons from the record's fighting list. Clicking another player's row
 * stores that player's id and name in shared game data, with the explore source, and opens the
 * player info view.
 */
using UnityEngine;

public class ExploreLandTopItem : TopItem
{
    [SerializeField]
    private UISprite mysp;
    //排行0级的背景
    [SerializeField]
    private UISprite m_bg0;
    //排行的图标
    [SerializeField]
    private UISprite m_rank;
    [SerializeField]
    private UILabel m_rankLable;
    //VIP
    [SerializeField]
    private UISprite vip;
    //VIP等级
    [SerializeField]
    private UILabel vipLable;
    //等级
    [SerializeField]
    private UILabel level;
    //名字
    [SerializeField]
    private UILabel name;
    //战力
    [SerializeField]
    private UILabel power;
    //图标
    [SerializeField]
    private InstanceIconItem[] icons;
    /// <summary>
    /// The click handler reads this field when the click happens, so it uses the id from the latest
    /// SetData call.
    /// </summary>
    private int roleId;

    /// <summary>
    /// Kept as a field, so the icon callbacks read it when they run and see the list from the
    /// latest SetData call.
    /// </summary>
    private TopData.FightingPower.Fighting[] fightingList;

	/// <summary>
	/// Transform.Find returns null for a missing path, so a row prefab without one of these
	/// children makes GetComponent throw here.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
        base.OnAwake(viewGO);
        mysp = mTransform.Find("mysp").GetComponent<UISprite>();
        m_bg0 = mTransform.Find("bg").GetComponent<UISprite>();
        m_rank = mTransform.Find("Rank").GetComponent<UISprite>();
        m_rankLable = mTransform.Find("Rank/Rank_lable").GetComponent<UILabel>();
        vip = mTransform.Find("vip").GetComponent<UISprite>();
        vipLable = mTransform.Find("vip/Vip_lable").GetComponent<UILabel>();
        level = mTransform.Find("level").GetComponent<UILabel>();
        name = mTransform.Find("name").GetComponent<UILabel>();
        power = mTransform.Find("powerLable").GetComponent<UILabel>();
        icons = new InstanceIconItem[] {
            new InstanceIconItem(mTransform.Find("Icons/Icon1"),IconType.Icon_hero),
            new InstanceIconItem(mTransform.Find("Icons/Icon2"), IconType.Icon_hero),
            new InstanceIconItem(mTransform.Find("Icons/Icon3"), IconType.Icon_hero),
            new InstanceIconItem(mTransform.Find("Icons/Icon4"), IconType.Icon_hero) };
    }
    /// <summary>
    /// Each icon wrapper is destroyed before base.OnDestroy and before the references are cleared.
    /// This throws if OnAwake never built the array.
    /// </summary>
    public override void OnDestroy()
    {
        for (int i = 0; i < icons.Length; i++)
        {
            icons[i].OnDestroy();
        }
        base.OnDestroy();
        mysp = null;
        m_bg0 = null;
        m_rank = null;
        m_rankLable = null;
        vip = null;
        vipLable = null;
        level = null;
        name = null;
        power = null;

        icons = null;
    }

    /// <summary>
    /// datas[0] must be a RankInfo. A null datas array skips the update, and an empty one throws.
    /// </summary>
    public override void SetData(params object[] datas)
    {
        if (datas != null)
        {
            TopData.FightingPower.RankInfo dicData = (TopData.FightingPower.RankInfo)datas[0];
            // int.Parse throws FormatException on text that is not an integer.
            roleId = int.Parse(dicData.roleID.ToString());
            int rank = int.Parse(dicData.rank.ToString());
            // Ranks 1 to 3 show a medal sprite with an empty label. Other ranks hide the sprite
            // and show the number; for example, rank 4 shows "4".
            switch (rank)
            {
                case 1:
                    m_rank.enabled = true;
                    m_rank.spriteName = "no1icon";
                    m_rankLable.text = string.Empty;
                    break;
                case 2:
                    m_rank.enabled = true;
                    m_rank.spriteName = "no2icon";
                    m_rankLable.text = string.Empty;
                    break;
                case 3:
                    m_rank.enabled = true;
                    m_rank.spriteName = "no3icon";
                    m_rankLable.text = string.Empty;
                    break;
                default:
                    m_rank.enabled = false;
                    m_rankLable.text = rank.ToString();
                    break;
            }
            // The VIP level is parsed, but the VIP sprite is hidden for every row.
            int dicDataVipLv = int.Parse(dicData.vipLv.ToString());
            vip.gameObject.SetActive(false);
            if (roleId == ALDAREX.GameDataMgr.playerData.ID)
            {
                mysp.gameObject.SetActive(true);
                // Assigning onClick replaces any earlier handler, so the player's own row ends up
                // with none.
                UIEventListener.Get(mTransform.gameObject).onClick = null;
            }else
            {
                mysp.gameObject.SetActive(false);
                // The id, the name and the EXPLORE source are written to shared data before the
                // info view opens.
                UIEventListener.Get(mTransform.gameObject).onClick = (go) =>
                {
                    ALDAREX.GameDataMgr.wanJiaXinXiData.sendID = roleId;
                    ALDAREX.GameDataMgr.wanJiaXinXiData.sendName = dicData.name.ToString();
                    ALDAREX.GameDataMgr.playerData.PlayerInformation = (int)PLAYER_INFO_ENUM.EXPLORE;
                    ALDAREX.FaceCenter.OpenWanJiaXinXi(new object[] { roleId, dicData.name.ToString() });

                };
            }
            
            level.text = JSUtil.FormatUIString(7, dicData.lv.ToString());
            name.text = dicData.name.ToString();
            // The power value is formatted with UI string 50177.
            power.text = JSUtil.FormatUIString(50177, dicData.power.ToString());
            fightingList = dicData.fightingList;
            // A slot is shown only when the list has an entry at that index with heroID above 0,
            // and it is hidden otherwise. For example, a list of three leaves slot 4 hidden.
            for (int i = 0; i < icons.Length; i++)
            {
                if (fightingList != null && i < fightingList.Length && fightingList[i].heroID > 0)
                {
                    icons[i].mTransform.gameObject.SetActive(true);
                    if (fightingList[i].heroID == 0)
                    {
                        icons[i].mTransform.gameObject.SetActive(false);
                    }
                    else
                    {
                        icons[i].mTransform.gameObject.SetActive(true);
                        // The callback gets the slot index as ii. It sets the hero id, the
                        // evolve-level quality, and a [star, awaken level] pair for the stars.
                        icons[i].SetIconType(i, ii =>
                        {
                            icons[ii].HeroIcon.InitializeLocal((uint)fightingList[ii].heroID);
                            icons[ii].HeroIcon.SetQuatily(fightingList[ii].evolveLevel);
                            icons[ii].HeroIcon.SetActiveStars(new [] { fightingList[ii].star, fightingList[ii].heroAwakenLv });
                        });
                    }
                }
                else {
                    icons[i].mTransform.gameObject.SetActive(false);
                }
            }
        }
    }

}
