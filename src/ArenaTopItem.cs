/*
 * Fills one row of an arena ranking list from a ranking record passed to SetData. OnAwake must run
 * first: it finds the row's child widgets by fixed paths and builds two sets of four icon wrappers
 * over the same four icon slots, one for heroes and one for NPCs. SetData picks a set by the
 * record's type, shows the rank as a medal or a number, highlights the local player's own row, and
 * sets a click handler. The handler either floats a message or stores the clicked player's id and
 * name in shared game data before opening the player info view.
 */
using UnityEngine;
using ZMG;

public class ArenaTopItem : TopItem
{

    /// <summary>
    /// Turned on only when the row's roleID equals the local player's ID, and turned off for every
    /// other row.
    /// </summary>
    [SerializeField] private UISprite mysp;
    //排行0级的背景
    [SerializeField] private UISprite m_bg0;
    //排行的图标
    [SerializeField] private UISprite m_rank;
    /// <summary>
    /// Holds the numeric rank for ranks outside 1 to 3, and is emptied when a medal sprite is shown
    /// instead.
    /// </summary>
    [SerializeField] private UILabel m_rankLable;
    //VIP
    [SerializeField] private UISprite vip;
    //VIP等级
    [SerializeField] private UILabel vipLable;
    //等级
    [SerializeField] private UILabel level;
    //名字
    [SerializeField] private UILabel name;
    //战力
    [SerializeField] private UILabel power;
    //图标
    [SerializeField] private InstanceIconItem[] icons;
    //NPC 头像
    private InstanceIconItem[] iconNpcs;
    /// <summary>
    /// The click handler reads this field when the click happens, so it always sends the id from
    /// the latest SetData call.
    /// </summary>
    private int roleId;

    /// <summary>
    /// Transform.Find returns null for a missing path, so each later GetComponent call throws if
    /// the row prefab lacks that child.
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
        // Hero wrappers for slots Icon1 to Icon4, used for rows whose type is not 1.
        icons = new InstanceIconItem[]
            {
                new InstanceIconItem(mTransform.Find("Icons/Icon1"),IconType.Icon_hero),
                new InstanceIconItem(mTransform.Find("Icons/Icon2"),IconType.Icon_hero),
                new InstanceIconItem(mTransform.Find("Icons/Icon3"),IconType.Icon_hero),
                new InstanceIconItem(mTransform.Find("Icons/Icon4"),IconType.Icon_hero)
            };

        // NPC wrappers over the same four transforms as icons; SetData uses them only when the
        // record's type is 1.
        iconNpcs = new InstanceIconItem[]
            {
                new InstanceIconItem(mTransform.Find("Icons/Icon1"),IconType.Icon_npc),
                new InstanceIconItem(mTransform.Find("Icons/Icon2"),IconType.Icon_npc),
                new InstanceIconItem(mTransform.Find("Icons/Icon3"),IconType.Icon_npc),
                new InstanceIconItem(mTransform.Find("Icons/Icon4"),IconType.Icon_npc)
            };
    }
    /// <summary>
    /// Both wrapper arrays are released and OnDestroy is called on every wrapper in each, so
    /// OnAwake must have run first or the loops throw on null arrays.
    /// </summary>
    public override void OnDestroy()
    {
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

        for (int i = 0; i < icons.Length; i++)
        {
            icons[i].OnDestroy();
        }
        icons = null;

        for (int i = 0; i < iconNpcs.Length; i++)
        {
            iconNpcs[i].OnDestroy();
        }
        iconNpcs = null;
    }

    /// <summary>
    /// datas[0] must be a RankInfo. An empty array throws, and a null array leaves the row showing
    /// whatever the last call set.
    /// </summary>
    public override void SetData(params object[] datas)
    {
        if (datas != null)
        {
            TopData.FightingPower.RankInfo dicData = (TopData.FightingPower.RankInfo)datas[0];

            // int.Parse throws FormatException if the field's text is not an integer.
            roleId = int.Parse(dicData.roleID.ToString());
            int rank = int.Parse(dicData.rank.ToString());
            SetBg(rank);
            // This local hides the icons field, so the rest of the method, including the icon
            // callbacks, works on whichever set was picked here.
            InstanceIconItem[] icons = null;
            if (dicData.type == 1)
            {
                icons = iconNpcs;
            }
            else
            {
                icons = this.icons;
            }
            if (roleId == ALDAREX.GameDataMgr.playerData.ID)
            {
                mysp.gameObject.SetActive(true);
                // Assigning onClick replaces any earlier handler, so a reused row does not keep a
                // handler from a record it showed before.
                UIEventListener.Get(mTransform.gameObject).onClick = null;
            }
            else
            {
                mysp.gameObject.SetActive(false);
                // The handler captures dicData, so the name it sends comes from this call. roleId
                // is read from the field when the click happens.
                UIEventListener.Get(mTransform.gameObject).onClick = (go) =>
                {
                    if (dicData.type == 1)
                    {
                        // Type 1 rows are NPCs, so clicking them shows a floating message instead
                        // of opening player info.
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.FLOAT_DO, 0, new object[] {JSUtil.FormatUIString(50123)});
                    }
                    else
                    {
                        // The id, the name and the PlayerInformation source are written to shared
                        // data before OpenWanJiaXinXi is called, so the opened view can read them.
                        ALDAREX.GameDataMgr.wanJiaXinXiData.sendID = roleId;
                        ALDAREX.GameDataMgr.wanJiaXinXiData.sendName = dicData.name.ToString();
                        ALDAREX.GameDataMgr.playerData.PlayerInformation = (int) PLAYER_INFO_ENUM.ARENA;
                        ALDAREX.FaceCenter.OpenWanJiaXinXi(new object[] {roleId, dicData.name.ToString()});
                    }
                };
            }
            // The VIP level is parsed, but the VIP sprite is hidden for every row.
            int dicDataVipLv = int.Parse(dicData.vipLv.ToString());
            vip.gameObject.SetActive(false);
            level.text = JSUtil.FormatUIString(7, dicData.lv.ToString());
            name.text = dicData.name.ToString();
            power.text = JSUtil.FormatUIString(123, dicData.power.ToString());
            TopData.FightingPower.Fighting[] fightingList = dicData.fightingList;
            // A slot is shown only when the list has an entry at that index with heroID above 0,
            // and it is hidden in every other case. For example, a two-entry list shows slots 1
            // and 2 and hides slots 3 and 4.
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

                        //资源类型
                        if (dicData.type == 1)
                        {
                            // The NPC and hero wrappers for slot i share one transform. This turns
                            // on the NPC view and turns off the hero view, skipping any view that
                            // is null. The else branch does the reverse.
                            if (iconNpcs[i].NpcIcon != null) {iconNpcs[i].NpcIcon.mTransform.gameObject.SetActive(true);}
                            if (this.icons[i].HeroIcon != null) {this.icons[i].HeroIcon.mTransform.gameObject.SetActive(false);}
                            // The callback gets the slot index as ii and uses it to index both the
                            // local icon set and fightingList.
                            icons[i].SetIconType(i, ii =>
                            {
                                icons[ii].NpcIcon.Initialize((uint) fightingList[ii].heroID);
                                icons[ii].NpcIcon.SetQuatily(fightingList[ii].evolveLevel);
                                icons[ii].NpcIcon.SetActiveStars(fightingList[ii].star);
                            });
                        }
                        else
                        {
                            if (iconNpcs[i].NpcIcon != null) {iconNpcs[i].NpcIcon.mTransform.gameObject.SetActive(false);}
                            if (this.icons[i].HeroIcon != null) {this.icons[i].HeroIcon.mTransform.gameObject.SetActive(true);}
                            icons[i].SetIconType(i, ii =>
                            {
                                icons[ii].HeroIcon.InitializeLocal((uint) fightingList[ii].heroID);
                                icons[ii].HeroIcon.SetQuatily(fightingList[ii].evolveLevel);
                                // Stars are passed as a pair: the star count, then the awaken
                                // level.
                                icons[ii].HeroIcon.SetActiveStars(new[]
                                {
                                    fightingList[ii].star, fightingList[ii].heroAwakenLv
                                });
                            });
                        }
                    }
                }
                else
                {
                    icons[i].mTransform.gameObject.SetActive(false);
                }
            }
        }

    }

    /// <summary>
    /// Ranks 1 to 3 get the no1icon to no3icon sprites and an empty label. Any other value,
    /// including 0 or a negative number, hides the sprite and prints the number. For example, rank
    /// 7 gives a hidden sprite and the label "7".
    /// </summary>
    private void SetBg(int rank)
    {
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
    }
}
