/*
 * Draws one row of a union ranking from a TopData.FightingPower.RankInfo. OnAwake finds the child
 * widgets by path. SetData fills them and registers the click. A click opens the union info face
 * with the row's roleID and rank. Ranks 1 to 3 show a medal sprite with an empty label, and other
 * ranks hide the sprite and print the number.
 */
using UnityEngine;
public class UnionTopItem : TopItem
{
    [SerializeField]
    private UISprite mysp;
    [SerializeField]
    private UISprite m_icon;
    [SerializeField]
    private UISprite m_bg0;
    [SerializeField]
    private UISprite m_bg1;
    [SerializeField]
    private UISprite m_rank;
    [SerializeField]
    private UILabel m_rankLable;
    [SerializeField]
    private UILabel level;
    [SerializeField]
    private UILabel name;
    [SerializeField]
    private UILabel power;


    /// <summary>
    /// Kept from SetData so the click handler knows which entry to open.
    /// </summary>
    private TopData.FightingPower.RankInfo info;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // The serialized values are replaced here by lookups from the row's own hierarchy.
        this.mysp = mTransform.Find("mysp").GetComponent<UISprite>();
        this.m_icon = mTransform.Find("Icons/Icon").GetComponent<UISprite>();
        this.m_bg0 = mTransform.Find("bg").GetComponent<UISprite>();
        this.m_rank = mTransform.Find("Rank").GetComponent<UISprite>();
        this.m_rankLable = mTransform.Find("Rank/Rank_lable").GetComponent<UILabel>();
        this.level = mTransform.Find("level").GetComponent<UILabel>();
        this.name = mTransform.Find("name").GetComponent<UILabel>();
        this.power = mTransform.Find("powerLable").GetComponent<UILabel>();

    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        this.mysp = null;
        this.m_bg0 = null;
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
        // The handler is assigned with =, not +=, so calling SetData again on a reused row does
        // not stack handlers.
        UIEventListener.Get(this.mTransform.gameObject).onClick = this.OnBtnClick;
        // Only null datas is skipped, and the first element must be a RankInfo.
        if (datas != null)
        {
            TopData.FightingPower.RankInfo curInfo = (TopData.FightingPower.RankInfo)datas[0];
            info = curInfo;

            // The rank goes through ToString and int.Parse; for example, rank 2 selects "no2icon"
            // and clears the label, while rank 7 disables the sprite and sets the label to "7".
            int ac = int.Parse(curInfo.rank.ToString());
            switch (ac)
            {
                case 1:
                    this.m_rank.enabled = true;
                    this.m_rank.spriteName = "no1icon";
                    m_rankLable.text = string.Empty;
                    break;
                case 2:
                    this.m_rank.enabled = true;
                    this.m_rank.spriteName = "no2icon";
                    m_rankLable.text = string.Empty;
                    break;
                case 3:
                    this.m_rank.enabled = true;
                    this.m_rank.spriteName = "no3icon";
                    m_rankLable.text = string.Empty;
                    break;
                default:
                    this.m_rank.enabled = false;
                    m_rankLable.text = ac.ToString();
                    break;
            }
            // The highlight is shown only on the row whose rank equals the player's own rank.
            this.mysp.gameObject.SetActive(curInfo.rank == curInfo.myRank);


            // The level and master name are formatted through JSUtil.FormatUIString templates
            // chosen by ids 7 and 146.
            this.level.text = JSUtil.FormatUIString(7, new object[] { curInfo.lv.ToString() });
            this.name.text = curInfo.name.ToString();
            this.power.text = JSUtil.FormatUIString(146, new object[] { curInfo.masterName });
            this.m_icon.spriteName = curInfo.icon;
        }
    }
    private void OnBtnClick(GameObject obj)
    {

        // Sends the roleID and rank stored by the last SetData.
        ALDAREX.FaceCenter.OpenUnionInfoFace(new object[] { this.info.roleID, this.info.rank });
    }


}
