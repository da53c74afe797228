/*
 * Fills and handles one row of the ranking list. OnAwake looks up child widgets by fixed paths and
 * wires three click handlers. UpdateItem stores the entry, and every handler reads it. A row click
 * sets crossRankData.curRank and raises EV_CROSSRANK_UPDATE for the mediator to redraw. The check
 * and compare buttons set crossRankData.checkType, which the mediator's RoleInfoBack reads, and
 * then request the role's info.
 */
using UnityEngine;
using UI;
using ZMG;
using CEvent;

public class CrossRankItem : ItemBase
{
    public const string PATH = "UI/CrossRankUI/CrossRankItem.prefab";

    private UISprite BG_sp;
    private UILabel RankNum_txt;
    private GameObject Icon_go;
    private UILabel PlayerName_txt;
    private UILabel PlayerPower_txt;
    private UILabel WorshipNum_txt;
     private UISprite Check_sp;
    private UISprite vip_sp;
    private UILabel Check_txt;
    private UISprite Compare_sp;
    private UILabel Compare_txt;

    private Response10865.RankInfo rankUnit;

    private InstanceIconItem icon;

    /// <summary>
    /// Child lookups use fixed paths inside the prefab; the vip sprite sits under Icon_go.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        BG_sp = mTransform.Find("BG_sp").GetComponent<UISprite>();
        RankNum_txt = mTransform.Find("RankNum_txt").GetComponent<UILabel>();
        Icon_go = mTransform.Find("Icon_go").gameObject;
        PlayerName_txt = mTransform.Find("PlayerName_txt").GetComponent<UILabel>();
        PlayerPower_txt = mTransform.Find("PlayerPower/PlayerPower_txt").GetComponent<UILabel>();
        WorshipNum_txt = mTransform.Find("WorshipNum/WorshipNum_txt").GetComponent<UILabel>();
        Check_sp = mTransform.Find("Check_sp").GetComponent<UISprite>();
        vip_sp = mTransform.Find("Icon_go/vip_sp").GetComponent<UISprite>();
        Check_txt = mTransform.Find("Check_sp/Check_txt").GetComponent<UILabel>();
        icon = new InstanceIconItem(Icon_go, IconType.Icon_player);
        Compare_sp = mTransform.Find("Compare_sp").GetComponent<UISprite>();
        Compare_txt = mTransform.Find("Compare_sp/Compare_txt").GetComponent<UILabel>();

        UIEventListener.Get(BG_sp.gameObject).onClick = OnItemClick;
        UIEventListener.Get(Check_sp.gameObject).onClick = OnCheckClick;
        UIEventListener.Get(Compare_sp.gameObject).onClick = OnCompareClick;
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        BG_sp = null;
        RankNum_txt = null;
        Icon_go = null;
        PlayerName_txt = null;
        PlayerPower_txt = null;
        WorshipNum_txt = null;
        Check_sp = null;
        vip_sp = null;
        Check_txt = null;
        Compare_sp = null;
        Compare_txt = null;
    }

    /// <summary>
    /// 点击每一行，切换右边信息
    /// </summary>
    /// <param name="go"></param>
    private void OnItemClick(GameObject go)
    {
        // The mediator maps curRank r to rankArr[r - 1], so this row's rank selects its own entry.
        ALDAREX.GameDataMgr.crossRankData.curRank = (int)rankUnit.rank;
        ZEventCenter.DispatchEvent(new ZEvent("EV_CROSSRANK_UPDATE"));
    }

    private void OnCompareClick(GameObject go)
    {
        // Comparing with one's own row only shows a message.
        if(rankUnit.roleID == ALDAREX.GameDataMgr.playerData.ID)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.INFORMATION, 0, JSUtil.FormatUIString(42056));
            return;
        }
        ALDAREX.GameDataMgr.crossRankData.checkType = 2;
        MsgHero.Instance.ReqCrossRankRoleInfo(rankUnit.roleID);
    }

    private void OnCheckClick(GameObject go)
    {
        // The player's own row opens the team face with id 0 and sends no request.
        if (rankUnit.roleID == ALDAREX.GameDataMgr.playerData.ID)
        {
            ALDAREX.FaceCenter.OpenTeamFace(0, false);
            return;
        }
        ALDAREX.GameDataMgr.crossRankData.checkType = 1;
        MsgHero.Instance.ReqCrossRankRoleInfo(rankUnit.roleID);
    }

    public void UpdateItem(Response10865.RankInfo _unit)
    {
        rankUnit = _unit;
        // Rows are recycled, so each call sets the background again; only the row whose rank
        // equals curRank gets the selected sprite.
        if (rankUnit.rank == ALDAREX.GameDataMgr.crossRankData.curRank)
        {
            BG_sp.spriteName = "paimingbg2";
        }
        else
        {
            BG_sp.spriteName = "paimingbg1";
        }

        RankNum_txt.text = JSUtil.FormatUIString(42022, rankUnit.rank);

        icon.SetIconType(() =>
        {
            icon.PlayerIcon.InitHeadOrFrame(rankUnit.head, rankUnit.headFrame);
        });

        // Level 35 and name "A" give "Lv35 A".
        PlayerName_txt.text = EString.EFormat("Lv{0} {1}", rankUnit.lv, rankUnit.name);

        PlayerPower_txt.text = rankUnit.power.ToString();
        WorshipNum_txt.text = rankUnit.worship.ToString();
        vip_sp.spriteName = "vip" + _unit.vipLv;
        // The player's own row gets a different button sprite and label.
        Check_sp.spriteName = rankUnit.roleID == ALDAREX.GameDataMgr.playerData.ID ? "dalvanniu" : "tongyonganniuhuang";
        Check_txt.text = rankUnit.roleID == ALDAREX.GameDataMgr.playerData.ID ? JSUtil.FormatUIString(42053) : JSUtil.FormatUIString(4003);
    }
}
