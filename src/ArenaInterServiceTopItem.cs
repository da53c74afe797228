/*
 * Displays one ranking entry in a recycled list row. OnAwake must run first: it finds and caches
 * the row's child widgets by path. SetData then fills them from a RankInfo record, and OnDestroy
 * releases them. Because a row is reused for different entries, SetData resets the rank medal, the
 * own-entry highlight and the click handler on every call.
 */
using UnityEngine;

using UI;

public class ArenaInterServiceTopItem : TopItem {
    /// <summary>
    /// Highlight that is shown only when the entry's roleID equals the local player's ID.
    /// </summary>
    private UISprite mysp;

    private UISprite m_bg0;
    private UISprite m_rank;
    private UILabel m_rankLable;

    private UISprite vip;
    private UILabel vipLable;
    private UILabel level;
    private UILabel name;
    private UILabel power;
    private UILabel sroce;
    private UISprite group;

    private InstanceIconItem icon;

    /// <summary>
    /// Read by the click handler when the click happens. SetData resets this field and the handler
    /// together, so they always describe the same entry.
    /// </summary>
    private int roleId;
    private TopData.FightingPower.Fighting[]    fightingList;

    /// <summary>
    /// If a path no longer matches the prefab hierarchy, Find returns null and the GetComponent
    /// call throws.
    /// </summary>
    public override void OnAwake(GameObject viewGO) {
        base.OnAwake(viewGO);

        mysp = mTransform.Find("mysp").GetComponent<UISprite>();

        m_bg0 = mTransform.Find("bg").GetComponent<UISprite>();

        m_rank = mTransform.Find("Rank").GetComponent<UISprite>();
        m_rankLable = mTransform.Find("Rank/Rank_lable").GetComponent<UILabel>();

        vip = mTransform.Find("vip").GetComponent<UISprite>();
        vipLable = mTransform.Find("vip/Vip_lable").GetComponent<UILabel>();
        level = mTransform.Find("level").GetComponent<UILabel>();
        name = mTransform.Find("name").GetComponent<UILabel>();
        power = mTransform.Find("power/power_txt").GetComponent<UILabel>();
        icon = new InstanceIconItem(mTransform.Find("Icon"),IconType.Icon_hero);
        sroce = mTransform.Find("sroce").GetComponent<UILabel>();
        group = mTransform.Find("group").GetComponent<UISprite>();
    }

    /// <summary>
    /// The icon wrapper is destroyed before its reference is cleared, since afterwards nothing can
    /// reach it.
    /// </summary>
    public override void OnDestroy() {
        icon.OnDestroy();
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
        icon = null;
        sroce = null;
        group = null;
    }

    /// <summary>
    /// Uses only datas[0], which must be a RankInfo or the cast throws. A null array leaves the row
    /// showing its previous entry.
    /// </summary>
    public override void SetData(params object[] datas) {
        if (datas != null) {
            TopData.FightingPower.RankInfo  dicData = (TopData.FightingPower.RankInfo)datas[0];

            // The fields are converted through ToString and int.Parse, so a value that does not
            // print as an integer throws FormatException.
            roleId = int.Parse(dicData.roleID.ToString());
            int rank = int.Parse(dicData.rank.ToString());

            // Ranks 1 to 3 show a medal sprite and clear the number; any other rank hides the
            // sprite and prints the number, so rank 7 shows "7". Both branches set both widgets so
            // a recycled row loses its previous medal.
            switch (rank) {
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

            int VipLevel = int.Parse(dicData.vipLv.ToString());
            vip.gameObject.SetActive(false);

            // Clicking your own entry does nothing. Any other entry stores the target id and name
            // in shared data and then opens the player-info panel.
            if (roleId == ALDAREX.GameDataMgr.playerData.ID) {
                mysp.gameObject.SetActive(true);
                UIEventListener.Get(mTransform.gameObject).onClick = null;
            }
            else {
                mysp.gameObject.SetActive(false);
                UIEventListener.Get(mTransform.gameObject).onClick = delegate(GameObject go) {
                    ALDAREX.GameDataMgr.wanJiaXinXiData.sendID = roleId;
                    ALDAREX.GameDataMgr.wanJiaXinXiData.sendName = dicData.name.ToString();
                    ALDAREX.FaceCenter.OpenWanJiaXinXi(roleId, dicData.name.ToString());
                };
            }

            level.text = JSUtil.FormatUIString(7, dicData.lv.ToString());
            name.text = dicData.name.ToString();
            power.text = JSUtil.FormatUIString(123, dicData.power.ToString());
            int  beatCount = 0;
            sroce.text = JSUtil.GetBrownTxt(JSUtil.FormatUIString(157)) + beatCount;
            group.spriteName = "linshihuizhang";
            icon.SetIconType(() => { });
        }
    }
}
