/*
 * Fills one row of a chapter-progress ranking from a ranking record. OnAwake must run first: it
 * finds the row's widgets by fixed paths and sets up four hero icon slots. SetData shows the rank
 * as a medal or a number, highlights the local player's own row, and puts the record's star count
 * in the power label. It also fills up to four hero icons from the record's fighting list.
 * Clicking another player's row stores that player's id and name in shared game data, with the
 * chapter source, and opens the player info view.
 */
using UnityEngine;

public class CheckPointTopItem : TopItem
{
    [SerializeField] private UISprite mysp;
    //排行0级的背景
    [SerializeField] private UISprite m_bg0;
    //排行的图标
    [SerializeField] private UISprite m_rank;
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
    private int roleId;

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
        // The four wrappers are built only when the array is still null, so an array that is
        // already set is kept as is.
        if (icons == null)
        {
            icons = new InstanceIconItem[]
            {
                new InstanceIconItem(mTransform.Find("Icons/Icon1"),IconType.Icon_hero),
                new InstanceIconItem(mTransform.Find("Icons/Icon2"),IconType.Icon_hero),
                new InstanceIconItem(mTransform.Find("Icons/Icon3"),IconType.Icon_hero),
                new InstanceIconItem(mTransform.Find("Icons/Icon4"),IconType.Icon_hero)
            };
        }
    }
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

        // Throws if icons is null, so this relies on OnAwake having run.
        for (int i = 0; i < icons.Length; i++)
        {
            icons[i].OnDestroy();
        }
        icons = null;
    }
    /// <summary>
    /// datas[0] must be a RankInfo. A null datas array skips every update, so the row keeps its old
    /// contents.
    /// </summary>
    public override void SetData(params object[] datas)
    {
        if (datas != null)
        {
            TopData.FightingPower.RankInfo dicData = (TopData.FightingPower.RankInfo)datas[0];
            // int.Parse throws FormatException if roleID or rank does not print as an integer.
            roleId = int.Parse(dicData.roleID.ToString());
            int rank = int.Parse(dicData.rank.ToString());
            // Ranks 1 to 3 show a medal sprite with an empty label. Any other rank hides the
            // sprite and prints the number; for example, 12 shows "12".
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
            // The VIP level is parsed, but the VIP sprite is always hidden.
            int dicDataVipLv = int.Parse(dicData.vipLv.ToString());
            vip.gameObject.SetActive(false);
            if (roleId == ALDAREX.GameDataMgr.playerData.ID)
            {
                mysp.gameObject.SetActive(true);
                // Assigning onClick replaces any earlier handler. The player's own row gets none,
                // so clicking it does nothing.
                UIEventListener.Get(mTransform.gameObject).onClick = null;
            }
            else
            {
                mysp.gameObject.SetActive(false);
                // roleId is read from the field at click time, and the name comes from the dicData
                // captured by this call.
                UIEventListener.Get(mTransform.gameObject).onClick = (go) =>
                {
                    ALDAREX.GameDataMgr.wanJiaXinXiData.sendID = roleId;
                    ALDAREX.GameDataMgr.wanJiaXinXiData.sendName = dicData.name.ToString();
                    // The CHAPTER value tells the opened info view that the request came from this
                    // ranking. It is set before OpenWanJiaXinXi is called.
                    ALDAREX.GameDataMgr.playerData.PlayerInformation = (int)PLAYER_INFO_ENUM.CHAPTER;
                    ALDAREX.FaceCenter.OpenWanJiaXinXi(new object[]{roleId, dicData.name.ToString()});
                };
            }

            level.text = JSUtil.FormatUIString(7, dicData.lv.ToString());
            name.text = dicData.name.ToString();
            // This label shows the record's star field through UI string 133, not its power value.
            power.text = JSUtil.FormatUIString(133, dicData.star.ToString());
            TopData.FightingPower.Fighting[] fightingList = dicData.fightingList;
            // A slot is shown only when the list has an entry at that index with heroID above 0. A
            // null list or a shorter list hides the remaining slots.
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
                            icons[ii].HeroIcon.SetActiveStars(new[]
                            {
                                fightingList[ii].star, fightingList[ii].heroAwakenLv
                            });
                        });
                    }
                }
                else
                {
                    icons[i].mTransform.gameObject.SetActive(false);
                }
            }
        }
    }
}
