/*
 * Fills the rows of several leaderboard lists from TopData.FightingPower.RankInfo records, with
 * one TopItem subclass per list. Every row is driven in the same order: OnAwake finds its child
 * widgets by path under mTransform, SetData receives the record as datas[0] and writes the rank,
 * name, level and score text, and OnDestroy releases the widgets. Four of the classes also show up
 * to four hero portraits from the record's fightingList. For other players' rows, those four set a
 * click that stores the target's id and name in ALDAREX.GameDataMgr and then opens the player
 * panel. The union row opens a union panel instead.
 */
using UnityEngine;

/// <summary>
/// Row of the fighting-power list. Its score label is built from dicData.power, and clicking
/// another player's row writes 4 to PlayerInformation.
/// </summary>
public class PowerTopItem : TopItem
{
    [SerializeField]
    UISprite mysp;
    [SerializeField]
    UISprite m_bg0;
    [SerializeField]
    UISprite m_rank;
    [SerializeField]
    UILabel m_rankLable;
    [SerializeField]
    UISprite vip;
    [SerializeField]
    UILabel vipLable;
    [SerializeField]
    UILabel level;
    [SerializeField]
    UILabel name;
    [SerializeField]
    UILabel power;
    [SerializeField]
    InstanceIconItem[] icons;
    /// <summary>
    /// The click lambda reads this field when the click happens, not when the lambda is created, so
    /// it always uses the id from the most recent SetData.
    /// </summary>
    int roleId;
    /// <summary>
    /// Kept as a field because the SetIconType callbacks index into it through this field. They
    /// therefore read whatever array the most recent SetData stored.
    /// </summary>
    TopData.FightingPower.Fighting[] fightingList;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // The paths must match the child names in the row prefab. If a child is missing, Find
        // returns null and GetComponent throws, so renaming a child in the prefab needs the same
        // change here.
        mysp = mTransform.Find("mysp").GetComponent<UISprite>();
        m_bg0 = mTransform.Find("bg").GetComponent<UISprite>();
        m_rank = mTransform.Find("Rank").GetComponent<UISprite>();
        m_rankLable = mTransform.Find("Rank/Rank_lable").GetComponent<UILabel>();
        vip = mTransform.Find("vip").GetComponent<UISprite>();
        vipLable = mTransform.Find("vip/Vip_lable").GetComponent<UILabel>();
        level = mTransform.Find("level").GetComponent<UILabel>();
        name = mTransform.Find("name").GetComponent<UILabel>();
        power = mTransform.Find("powerLable").GetComponent<UILabel>();

        // There are always exactly four slots, one for each child Icons/Icon1 to Icons/Icon4.
        // SetData never shows more than four heroes, however long fightingList is.
        icons = new InstanceIconItem[4];
        icons[0] = new InstanceIconItem(mTransform.Find("Icons/Icon1"), IconType.Icon_hero);
        icons[1] = new InstanceIconItem(mTransform.Find("Icons/Icon2"), IconType.Icon_hero);
        icons[2] = new InstanceIconItem(mTransform.Find("Icons/Icon3"), IconType.Icon_hero);
        icons[3] = new InstanceIconItem(mTransform.Find("Icons/Icon4"), IconType.Icon_hero);
    }

    public override void OnDestroy()
    {
        // Each icon item gets its own OnDestroy before the base teardown runs and before the array
        // is dropped. This needs icons to be filled, as OnAwake does.
        for (int i = 0; i < icons.Length; i++)
        {
            icons[i].OnDestroy();
        }

        base.OnDestroy();
        // After these references are cleared, SetData would throw until OnAwake runs again.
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
    /// Expects datas[0] to be a RankInfo. A null datas leaves the row unchanged, while an empty
    /// array or an object of another type throws. The ids and rank go through ToString and
    /// int.Parse, so a value that is not an integer string throws FormatException.
    /// </summary>
    public override void SetData(params object[] datas)
    {
        if (datas != null)
        {
            TopData.FightingPower.RankInfo dicData = (TopData.FightingPower.RankInfo)datas[0];
            roleId = int.Parse(dicData.roleID.ToString());
            int rank = int.Parse(dicData.rank.ToString());

            // Ranks 1 to 3 show a medal sprite and clear the number label. Any other rank,
            // including 0 or a negative, hides the sprite and prints the number; for example, rank
            // 7 gives the text "7". Every branch sets both widgets, so a reused row keeps nothing
            // from an earlier record.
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


            int vipLv = int.Parse(dicData.vipLv.ToString());

            // The VIP badge is hidden on every call, whatever vipLv holds.
            vip.gameObject.SetActive(false);

            // The player's own row gets the highlight sprite and no click. Setting onClick to null
            // also removes a handler left over from an earlier record when the row is reused.
            if (roleId == ALDAREX.GameDataMgr.playerData.ID)
            {
                mysp.gameObject.SetActive(true);
                UIEventListener.Get(mTransform.gameObject).onClick = null;
            }
            else
            {
                mysp.gameObject.SetActive(false);
                // Assigning onClick replaces any earlier handler instead of adding another. The
                // target id and name are written to GameDataMgr before OpenWanJiaXinXi is called.
                // The name comes from the captured dicData of this call.
                UIEventListener.Get(mTransform.gameObject).onClick = (GameObject go) =>
                {
                    ALDAREX.GameDataMgr.wanJiaXinXiData.sendID = roleId;
                    ALDAREX.GameDataMgr.wanJiaXinXiData.sendName = dicData.name.ToString();
                    ALDAREX.GameDataMgr.playerData.PlayerInformation = 4;
                    ALDAREX.FaceCenter.OpenWanJiaXinXi(roleId, dicData.name.ToString());
                };
            }

            // Level and score are formatted by JSUtil.FormatUIString with fixed string ids. The
            // level uses id 7 in every class.
            level.text = JSUtil.FormatUIString(7, dicData.lv.ToString());
            name.text = dicData.name.ToString();
            power.text = JSUtil.FormatUIString(123, dicData.power.ToString());

            fightingList = dicData.fightingList;

            // Slot i shows hero i only when fightingList exists, has an entry i, and that entry's
            // heroID is positive; otherwise the slot is hidden. For example, a list of two heroes
            // shows slots 0 and 1 and hides slots 2 and 3.
            for (int i = 0; i < icons.Length; i++)
            {
                if (fightingList != null && i < fightingList.Length && fightingList[i].heroID > 0)
                {
                    icons[i].mTransform.gameObject.SetActive(true);
                    if (fightingList[i].heroID == 0)
                    {
                        icons[i].mTransform.gameObject.SetActive(false);
                        continue;
                    }
                    else
                    {
                        icons[i].mTransform.gameObject.SetActive(true);
                        // SetIconType is given the slot index and a callback that receives it back
                        // as ii. The callback then sets the portrait from heroID cast to uint, the
                        // quality from evolveLevel, and the stars from star and heroAwakenLv.
                        icons[i].SetIconType(i, (int ii) =>
                        {
                            icons[ii].HeroIcon.InitializeLocal((uint)fightingList[ii].heroID);
                            icons[ii].HeroIcon.SetQuatily(fightingList[ii].evolveLevel);
                            icons[ii].HeroIcon.SetActiveStars(fightingList[ii].star, fightingList[ii].heroAwakenLv);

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
/// <summary>
/// Row of the level list. Clicking another player's row writes 5 to PlayerInformation, and its
/// score label is formatted from dicData.lv with string id 134.
/// </summary>
public class LevelTopItem : TopItem
{
    [SerializeField]
    UISprite mysp;
    [SerializeField]
    UISprite m_bg0;
    [SerializeField]
    UISprite m_rank;
    [SerializeField]
    UILabel m_rankLable;
    [SerializeField]
    UISprite vip;
    [SerializeField]
    UILabel vipLable;
    [SerializeField]
    UILabel level;
    [SerializeField]
    UILabel name;
    [SerializeField]
    UILabel power;
    [SerializeField]
    InstanceIconItem[] icons;
    int roleId;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // Uses the same child paths as the other rows, so the same prefab layout is required.
        mysp = mTransform.Find("mysp").GetComponent<UISprite>();
        m_bg0 = mTransform.Find("bg").GetComponent<UISprite>();
        m_rank = mTransform.Find("Rank").GetComponent<UISprite>();
        m_rankLable = mTransform.Find("Rank/Rank_lable").GetComponent<UILabel>();
        vip = mTransform.Find("vip").GetComponent<UISprite>();
        vipLable = mTransform.Find("vip/Vip_lable").GetComponent<UILabel>();
        level = mTransform.Find("level").GetComponent<UILabel>();
        name = mTransform.Find("name").GetComponent<UILabel>();
        power = mTransform.Find("powerLable").GetComponent<UILabel>();
        icons = new InstanceIconItem[4];
        icons[0] = new InstanceIconItem(mTransform.Find("Icons/Icon1"), IconType.Icon_hero);
        icons[1] = new InstanceIconItem(mTransform.Find("Icons/Icon2"), IconType.Icon_hero);
        icons[2] = new InstanceIconItem(mTransform.Find("Icons/Icon3"), IconType.Icon_hero);
        icons[3] = new InstanceIconItem(mTransform.Find("Icons/Icon4"), IconType.Icon_hero);
    }

    /// <summary>
    /// Here base.OnDestroy and the widget clears run first, and the icon items are destroyed
    /// afterwards. The icons array is nulled only after that loop.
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
    }

    /// <summary>
    /// Follows the same contract as PowerTopItem.SetData: datas[0] must be a RankInfo, and a null
    /// datas changes nothing.
    /// </summary>
    public override void SetData(params object[] datas)
    {
        if (datas != null)
        {
            TopData.FightingPower.RankInfo dicData = (TopData.FightingPower.RankInfo)datas[0];
            roleId = int.Parse(dicData.roleID.ToString());
            int rank = int.Parse(dicData.rank.ToString());

            // The same medal rule applies: ranks 1 to 3 get a sprite, and any other rank is shown
            // as a number.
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
            int vipLv = int.Parse(dicData.vipLv.ToString());

            vip.gameObject.SetActive(false);

            // The own-row check compares the record's role id with the logged-in player's ID.
            if (roleId == ALDAREX.GameDataMgr.playerData.ID)
            {
                mysp.gameObject.SetActive(true);
                UIEventListener.Get(mTransform.gameObject).onClick = null;
            }
            else
            {
                mysp.gameObject.SetActive(false);
                // Each SetData replaces the handler, so only the most recent record's data is
                // opened.
                UIEventListener.Get(mTransform.gameObject).onClick = (GameObject go) =>
                {
                    ALDAREX.GameDataMgr.wanJiaXinXiData.sendID = roleId;
                    ALDAREX.GameDataMgr.wanJiaXinXiData.sendName = dicData.name.ToString();
                    ALDAREX.GameDataMgr.playerData.PlayerInformation = 5;
                    ALDAREX.FaceCenter.OpenWanJiaXinXi(roleId, dicData.name.ToString());
                };
            }

            level.text = JSUtil.FormatUIString(7, dicData.lv.ToString());
            name.text = dicData.name.ToString();
            // The score label here is built from the level value, using string id 134.
            power.text = JSUtil.FormatUIString(134, dicData.lv.ToString());

            // Here fightingList is a local variable captured by each callback. A later SetData on
            // this row therefore does not change what an earlier callback reads.
            TopData.FightingPower.Fighting[] fightingList = dicData.fightingList;

            for (int i = 0; i < icons.Length; i++)
            {
                // The same rule decides visibility: a slot is shown only for an existing entry
                // with a positive heroID.
                if (fightingList != null && i < fightingList.Length && fightingList[i].heroID > 0)
                {
                    if (fightingList[i].heroID <= 0)
                    {
                        icons[i].mTransform.gameObject.SetActive(false);
                    }
                    else
                    {
                        icons[i].mTransform.gameObject.SetActive(true);
                        // The callback receives the slot index back as ii and fills the portrait,
                        // quality and stars from fightingList[ii].
                        icons[i].SetIconType(i, (int ii) =>
                        {
                            icons[ii].HeroIcon.InitializeLocal((uint)fightingList[ii].heroID);
                            icons[ii].HeroIcon.SetQuatily(fightingList[ii].evolveLevel);
                            icons[ii].HeroIcon.SetActiveStars(fightingList[ii].star, fightingList[ii].heroAwakenLv);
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
/// <summary>
/// Row of the union list. It shows the union icon, rank, level, name and score, and every click
/// opens the union panel for the record kept in info.
/// </summary>
public class GrabUnionTopItem : TopItem
{
    [SerializeField]
    UISprite mysp;
    [SerializeField]
    UISprite m_icon;
    [SerializeField]
    UISprite m_bg0;
    [SerializeField]
    UISprite m_bg1;
    [SerializeField]
    UISprite m_rank;
    [SerializeField]
    UILabel m_rankLable;
    [SerializeField]
    UILabel level;
    [SerializeField]
    UILabel name;
    [SerializeField]
    UILabel power;
    /// <summary>
    /// Holds the last record passed to SetData. OnBtnClick reads its roleID and rank when the row
    /// is clicked.
    /// </summary>
    TopData.FightingPower.RankInfo info;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        mysp = mTransform.Find("mysp").GetComponent<UISprite>();
        // Unlike the hero rows, this row has a single sprite under Icons, whose sprite name comes
        // from the record.
        m_icon = mTransform.Find("Icons/Icon").GetComponent<UISprite>();
        m_bg0 = mTransform.Find("bg").GetComponent<UISprite>();
        m_rank = mTransform.Find("Rank").GetComponent<UISprite>();
        m_rankLable = mTransform.Find("Rank/Rank_lable").GetComponent<UILabel>();
        level = mTransform.Find("level").GetComponent<UILabel>();
        name = mTransform.Find("name").GetComponent<UILabel>();
        power = mTransform.Find("powerLable").GetComponent<UILabel>();

    }
    /// <summary>
    /// Nothing needs per-item teardown here; this only calls the base teardown and clears
    /// references.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        mysp = null;
        m_bg0 = null;
        m_rank = null;
        m_rankLable = null;
        level = null;
        name = null;
        power = null;
        m_icon = null;
        m_bg1 = null;
    }
    public override void SetData(params object[] datas)
    {

        // The click is set before the null check. With a null datas the row stays clickable, and
        // OnBtnClick uses whatever info already holds.
        UIEventListener.Get(mTransform.gameObject).onClick = OnBtnClick;
        if (datas != null)
        {
            TopData.FightingPower.RankInfo dicData = (TopData.FightingPower.RankInfo)datas[0];
            info = dicData;
            int rank = int.Parse(dicData.rank.ToString());

            // Ranks 1 to 3 show a medal sprite; any other rank prints its number and hides the
            // sprite.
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
            m_icon.spriteName = dicData.icon;
            // The highlight shows when the record's rank equals its own myRank, rather than by
            // comparing role ids as the player rows do. For example, rank 5 with myRank 5 shows
            // it, and rank 5 with myRank 6 hides it.
            mysp.gameObject.SetActive(dicData.rank == dicData.myRank);

            level.text = JSUtil.FormatUIString(7, dicData.lv.ToString());
            name.text = dicData.name.ToString();
            // The score is passed to string id 159 as it is, without a ToString call.
            power.text = JSUtil.FormatUIString(159, dicData.score);
            m_icon.spriteName = dicData.icon;
        }
    }
    /// <summary>
    /// Passes the roleID and rank of the record stored by the last SetData to OpenUnionInfoFace.
    /// </summary>
    private void OnBtnClick(GameObject obj)
    {
        ALDAREX.FaceCenter.OpenUnionInfoFace(info.roleID, info.rank);
    }
}
/// <summary>
/// Row of the proving-grounds list, with the same layout and flow as PowerTopItem. Clicking another
/// player's row writes 8 to PlayerInformation, and the score uses string id 50177 on dicData.power.
/// </summary>
public class ProvingGroundsTopItem : TopItem
{
    [SerializeField]
    UISprite mysp;
    [SerializeField]
    UISprite m_bg0;
    [SerializeField]
    UISprite m_rank;
    [SerializeField]
    UILabel m_rankLable;
    [SerializeField]
    UISprite vip;
    [SerializeField]
    UILabel vipLable;
    [SerializeField]
    UILabel level;
    [SerializeField]
    UILabel name;
    [SerializeField]
    UILabel power;
    [SerializeField]
    InstanceIconItem[] icons;
    int roleId;
    /// <summary>
    /// Stored as a field because the icon callbacks read it through the field, so they see the
    /// array from the latest SetData.
    /// </summary>
    TopData.FightingPower.Fighting[] fightingList;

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

        // The four slots map in order to Icons/Icon1 to Icons/Icon4, which caps the portraits
        // shown at four.
        icons = new InstanceIconItem[4];
        icons[0] = new InstanceIconItem(mTransform.Find("Icons/Icon1"), IconType.Icon_hero);
        icons[1] = new InstanceIconItem(mTransform.Find("Icons/Icon2"), IconType.Icon_hero);
        icons[2] = new InstanceIconItem(mTransform.Find("Icons/Icon3"), IconType.Icon_hero);
        icons[3] = new InstanceIconItem(mTransform.Find("Icons/Icon4"), IconType.Icon_hero);
    }

    /// <summary>
    /// The icon items are destroyed first, then the base teardown runs, then the references are
    /// cleared.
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

    public override void SetData(params object[] datas)
    {
        if (datas != null)
        {
            // A null datas leaves the row as it was. A non-integer roleID or rank makes int.Parse
            // throw before any widget changes.
            TopData.FightingPower.RankInfo dicData = (TopData.FightingPower.RankInfo)datas[0];
            roleId = int.Parse(dicData.roleID.ToString());
            int rank = int.Parse(dicData.rank.ToString());

            // Each branch sets both the sprite and the label, so a reused row shows no medal from
            // a previous record.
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


            int vipLv = int.Parse(dicData.vipLv.ToString());

            vip.gameObject.SetActive(false);

            // The own row is highlighted and its click is removed; for any other player, a click
            // is set.
            if (roleId == ALDAREX.GameDataMgr.playerData.ID)
            {
                mysp.gameObject.SetActive(true);
                UIEventListener.Get(mTransform.gameObject).onClick = null;
            }
            else
            {
                mysp.gameObject.SetActive(false);
                // The handler reads roleId from the field at click time and the name from the
                // captured dicData.
                UIEventListener.Get(mTransform.gameObject).onClick = (GameObject go) =>
                {
                    ALDAREX.GameDataMgr.wanJiaXinXiData.sendID = roleId;
                    ALDAREX.GameDataMgr.wanJiaXinXiData.sendName = dicData.name.ToString();
                    ALDAREX.GameDataMgr.playerData.PlayerInformation = 8;
                    ALDAREX.FaceCenter.OpenWanJiaXinXi(roleId, dicData.name.ToString());
                };
            }

            level.text = JSUtil.FormatUIString(7, dicData.lv.ToString());
            name.text = dicData.name.ToString();
            power.text = JSUtil.FormatUIString(50177, dicData.power.ToString());

            fightingList = dicData.fightingList;

            // A slot is hidden unless entry i exists and has a positive heroID. A null
            // fightingList hides all four slots.
            for (int i = 0; i < icons.Length; i++)
            {
                if (fightingList != null && i < fightingList.Length && fightingList[i].heroID > 0)
                {
                    icons[i].mTransform.gameObject.SetActive(true);
                    if (fightingList[i].heroID == 0)
                    {
                        icons[i].mTransform.gameObject.SetActive(false);
                        continue;
                    }
                    else
                    {
                        icons[i].mTransform.gameObject.SetActive(true);
                        // The callback indexes the fightingList field with ii, the slot index that
                        // SetIconType hands back.
                        icons[i].SetIconType(i, (int ii) =>
                        {
                            icons[ii].HeroIcon.InitializeLocal((uint)fightingList[ii].heroID);
                            icons[ii].HeroIcon.SetQuatily(fightingList[ii].evolveLevel);
                            icons[ii].HeroIcon.SetActiveStars(fightingList[ii].star, fightingList[ii].heroAwakenLv);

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
/// <summary>
/// Row of the peak-trial list. It matches ProvingGroundsTopItem, including score string id 50177,
/// except that clicking another player's row writes 9 to PlayerInformation.
/// </summary>
public class PeakTrialTopItem : TopItem
{
    [SerializeField]
    UISprite mysp;
    [SerializeField]
    UISprite m_bg0;
    [SerializeField]
    UISprite m_rank;
    [SerializeField]
    UILabel m_rankLable;
    [SerializeField]
    UISprite vip;
    [SerializeField]
    UILabel vipLable;
    [SerializeField]
    UILabel level;
    [SerializeField]
    UILabel name;
    [SerializeField]
    UILabel power;
    [SerializeField]
    InstanceIconItem[] icons;
    int roleId;
    /// <summary>
    /// The icon callbacks read this field, so they see the array from the most recent SetData.
    /// </summary>
    TopData.FightingPower.Fighting[] fightingList;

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

        // There is always one slot for each of the four fixed children under Icons.
        icons = new InstanceIconItem[4];
        icons[0] = new InstanceIconItem(mTransform.Find("Icons/Icon1"), IconType.Icon_hero);
        icons[1] = new InstanceIconItem(mTransform.Find("Icons/Icon2"), IconType.Icon_hero);
        icons[2] = new InstanceIconItem(mTransform.Find("Icons/Icon3"), IconType.Icon_hero);
        icons[3] = new InstanceIconItem(mTransform.Find("Icons/Icon4"), IconType.Icon_hero);
    }

    /// <summary>
    /// The icon items are released before the base teardown, so the array must still be filled
    /// here.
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

    public override void SetData(params object[] datas)
    {
        if (datas != null)
        {
            // datas[0] must be a RankInfo. The roleID and rank are parsed from their string forms,
            // so a non-integer value throws.
            TopData.FightingPower.RankInfo dicData = (TopData.FightingPower.RankInfo)datas[0];
            roleId = int.Parse(dicData.roleID.ToString());
            int rank = int.Parse(dicData.rank.ToString());

            // Ranks 1 to 3 get a medal sprite and an empty label; any other rank hides the sprite
            // and shows its number.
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


            int vipLv = int.Parse(dicData.vipLv.ToString());

            vip.gameObject.SetActive(false);

            // Matching the logged-in player's ID shows the highlight and removes the click.
            // Clearing it also drops a handler left from a reused row.
            if (roleId == ALDAREX.GameDataMgr.playerData.ID)
            {
                mysp.gameObject.SetActive(true);
                UIEventListener.Get(mTransform.gameObject).onClick = null;
            }
            else
            {
                mysp.gameObject.SetActive(false);
                // The id and name are stored in wanJiaXinXiData before OpenWanJiaXinXi is called
                // with the same pair.
                UIEventListener.Get(mTransform.gameObject).onClick = (GameObject go) =>
                {
                    ALDAREX.GameDataMgr.wanJiaXinXiData.sendID = roleId;
                    ALDAREX.GameDataMgr.wanJiaXinXiData.sendName = dicData.name.ToString();
                    ALDAREX.GameDataMgr.playerData.PlayerInformation = 9;
                    ALDAREX.FaceCenter.OpenWanJiaXinXi(roleId, dicData.name.ToString());
                };
            }

            level.text = JSUtil.FormatUIString(7, dicData.lv.ToString());
            name.text = dicData.name.ToString();
            power.text = JSUtil.FormatUIString(50177, dicData.power.ToString());

            fightingList = dicData.fightingList;

            // Slots beyond the list's length, or with a heroID of zero or less, are hidden.
            for (int i = 0; i < icons.Length; i++)
            {
                if (fightingList != null && i < fightingList.Length && fightingList[i].heroID > 0)
                {
                    icons[i].mTransform.gameObject.SetActive(true);

                    if (fightingList[i].heroID == 0)
                    {
                        icons[i].mTransform.gameObject.SetActive(false);
                        continue;
                    }
                    else
                    {
                        icons[i].mTransform.gameObject.SetActive(true);
                        // The callback fills the portrait, quality and stars from
                        // fightingList[ii], reading the array through the field.
                        icons[i].SetIconType(i, (int ii) =>
                        {
                            icons[ii].HeroIcon.InitializeLocal((uint)fightingList[ii].heroID);
                            icons[ii].HeroIcon.SetQuatily(fightingList[ii].evolveLevel);

                            icons[ii].HeroIcon.SetActiveStars(fightingList[ii].star, fightingList[ii].heroAwakenLv);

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
