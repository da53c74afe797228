/*
 * Binds the main arena screen's child nodes to public fields, all found beneath one arena_go root.
 * The player info block under MyInfoBG_sp groups ranking, prize, fighting, energy and a button
 * grid. Beside that block sit the battle info, help, loading and VipGift nodes, and a scroll view
 * whose OpponentGrid_go child is a container node. OnAwake resolves these after the base setup,
 * and OnDestroy nulls the same set after the base teardown.
 */
using UnityEngine;
using UI;

public class ArenaUIPanel : PanelBase {

	/// <summary>
	/// Public for other code, hidden from the Inspector; every value is assigned by a path lookup
	/// in OnAwake.
	/// </summary>
	[HideInInspector] public UnityEngine.GameObject arena_go;
	[HideInInspector] public UISprite MyInfoBG_sp;
	[HideInInspector] public UILabel RankLable_txt;
	[HideInInspector] public UISprite Infor_sp;
	[HideInInspector] public UILabel Ranking_txt;
	[HideInInspector] public UISprite PrizeCoins_sp;
	[HideInInspector] public UILabel PrizeCoinsNum_txt;
	[HideInInspector] public UISprite PrizeGold_sp;
	[HideInInspector] public UILabel PrizeGoldNum_txt;
	[HideInInspector] public UILabel Prize_txt;
	[HideInInspector] public UILabel FightingNum_txt;
	[HideInInspector] public UILabel EnergyNum_txt;
	[HideInInspector] public UILabel EnergyInfor_txt;
	[HideInInspector] public UISprite EnergyInfor_sp;
	[HideInInspector] public UILabel RankingUp_txt;
	[HideInInspector] public UISprite BattleInfo_sp;
	[HideInInspector] public UILabel BattleInfo_txt;
	[HideInInspector] public UISprite BattleRank_sp;
	[HideInInspector] public UILabel BattleRank_txt;
	[HideInInspector] public UISprite JiFenReward_sp;
	[HideInInspector] public UILabel JiFenReward_txt;
	[HideInInspector] public UISprite ReputationShop_sp;
	[HideInInspector] public UILabel ReputationShop_txt;
	[HideInInspector] public UnityEngine.GameObject BattleInfo_go;
	[HideInInspector] public UnityEngine.GameObject HelpInfo_go;
	[HideInInspector] public UIPanel loading_pn;
	[HideInInspector] public UIPanel OppGridScrollView_pn;
	[HideInInspector] public UnityEngine.GameObject OpponentGrid_go;
	[HideInInspector] public UISprite VipGift_sp;
	[HideInInspector] public UILabel VipGift_txt;
    /// <summary>
    /// Every path starts with arena_go, so renaming that root breaks every lookup. A failed Find
    /// throws on the .gameObject or GetComponent call and stops all later assignments.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        // mTransform is read by every lookup, so the base setup has to run before them.
        base.OnAwake(viewGO);
		this.arena_go = this.mTransform.Find("arena_go").gameObject;
		this.MyInfoBG_sp = this.mTransform.Find("arena_go/MyInfoBG_sp").GetComponent<UISprite>();
		// Ranking, Prize, FightingInfor, EnergyInfor and BtnGrid are grouping nodes used only
		// inside paths; none of them is stored.
		this.RankLable_txt = this.mTransform.Find("arena_go/MyInfoBG_sp/Ranking/RankLable_txt").GetComponent<UILabel>();
		this.Infor_sp = this.mTransform.Find("arena_go/MyInfoBG_sp/Ranking/Infor_sp").GetComponent<UISprite>();
		this.Ranking_txt = this.mTransform.Find("arena_go/MyInfoBG_sp/Ranking/Ranking_txt").GetComponent<UILabel>();
		this.PrizeCoins_sp = this.mTransform.Find("arena_go/MyInfoBG_sp/Prize/PrizeCoins_sp").GetComponent<UISprite>();
		// Each prize number label is a child of its own icon sprite rather than of the Prize
		// group.
		this.PrizeCoinsNum_txt = this.mTransform.Find("arena_go/MyInfoBG_sp/Prize/PrizeCoins_sp/PrizeCoinsNum_txt").GetComponent<UILabel>();
		this.PrizeGold_sp = this.mTransform.Find("arena_go/MyInfoBG_sp/Prize/PrizeGold_sp").GetComponent<UISprite>();
		this.PrizeGoldNum_txt = this.mTransform.Find("arena_go/MyInfoBG_sp/Prize/PrizeGold_sp/PrizeGoldNum_txt").GetComponent<UILabel>();
		this.Prize_txt = this.mTransform.Find("arena_go/MyInfoBG_sp/Prize/Prize_txt").GetComponent<UILabel>();
		this.FightingNum_txt = this.mTransform.Find("arena_go/MyInfoBG_sp/FightingInfor/FightingNum_txt").GetComponent<UILabel>();
		this.EnergyNum_txt = this.mTransform.Find("arena_go/MyInfoBG_sp/EnergyInfor/EnergyNum_txt").GetComponent<UILabel>();
		this.EnergyInfor_txt = this.mTransform.Find("arena_go/MyInfoBG_sp/EnergyInfor/EnergyInfor_txt").GetComponent<UILabel>();
		this.EnergyInfor_sp = this.mTransform.Find("arena_go/MyInfoBG_sp/EnergyInfor/EnergyInfor_sp").GetComponent<UISprite>();
		this.RankingUp_txt = this.mTransform.Find("arena_go/MyInfoBG_sp/RankingUp_txt").GetComponent<UILabel>();
		// The four buttons under BtnGrid each pair a sprite with a label nested inside it, so
		// moving a sprite also moves its label's path.
		this.BattleInfo_sp = this.mTransform.Find("arena_go/MyInfoBG_sp/BtnGrid/BattleInfo_sp").GetComponent<UISprite>();
		this.BattleInfo_txt = this.mTransform.Find("arena_go/MyInfoBG_sp/BtnGrid/BattleInfo_sp/BattleInfo_txt").GetComponent<UILabel>();
		this.BattleRank_sp = this.mTransform.Find("arena_go/MyInfoBG_sp/BtnGrid/BattleRank_sp").GetComponent<UISprite>();
		this.BattleRank_txt = this.mTransform.Find("arena_go/MyInfoBG_sp/BtnGrid/BattleRank_sp/BattleRank_txt").GetComponent<UILabel>();
		this.JiFenReward_sp = this.mTransform.Find("arena_go/MyInfoBG_sp/BtnGrid/JiFenReward_sp").GetComponent<UISprite>();
		this.JiFenReward_txt = this.mTransform.Find("arena_go/MyInfoBG_sp/BtnGrid/JiFenReward_sp/JiFenReward_txt").GetComponent<UILabel>();
		this.ReputationShop_sp = this.mTransform.Find("arena_go/MyInfoBG_sp/BtnGrid/ReputationShop_sp").GetComponent<UISprite>();
		this.ReputationShop_txt = this.mTransform.Find("arena_go/MyInfoBG_sp/BtnGrid/ReputationShop_sp/ReputationShop_txt").GetComponent<UILabel>();
		this.BattleInfo_go = this.mTransform.Find("arena_go/BattleInfo_go").gameObject;
		this.HelpInfo_go = this.mTransform.Find("arena_go/HelpInfo_go").gameObject;
		// loading_pn is a direct child of arena_go and is fetched as a UIPanel.
		this.loading_pn = this.mTransform.Find("arena_go/loading_pn").GetComponent<UIPanel>();
		// The scroll node is not stored; only the clipping UIPanel below it and its
		// OpponentGrid_go child get fields.
		this.OppGridScrollView_pn = this.mTransform.Find("arena_go/scroll/OppGridScrollView_pn").GetComponent<UIPanel>();
		this.OpponentGrid_go = this.mTransform.Find("arena_go/scroll/OppGridScrollView_pn/OpponentGrid_go").gameObject;
		// VipGift_sp sits outside MyInfoBG_sp, directly under arena_go, and its label is nested
		// inside it.
		this.VipGift_sp = this.mTransform.Find("arena_go/VipGift_sp").GetComponent<UISprite>();
		this.VipGift_txt = this.mTransform.Find("arena_go/VipGift_sp/VipGift_txt").GetComponent<UILabel>();
    }

    /// <summary>
    /// Drops every reference that OnAwake set, after the base teardown, so the fields read as null
    /// from then on. The scene objects themselves are not destroyed here.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
		this.arena_go = null;
		this.MyInfoBG_sp = null;
		this.RankLable_txt = null;
		this.Infor_sp = null;
		this.Ranking_txt = null;
		this.PrizeCoins_sp = null;
		this.PrizeCoinsNum_txt = null;
		this.PrizeGold_sp = null;
		this.PrizeGoldNum_txt = null;
		this.Prize_txt = null;
		this.FightingNum_txt = null;
		this.EnergyNum_txt = null;
		this.EnergyInfor_txt = null;
		this.EnergyInfor_sp = null;
		this.RankingUp_txt = null;
		this.BattleInfo_sp = null;
		this.BattleInfo_txt = null;
		this.BattleRank_sp = null;
		this.BattleRank_txt = null;
		this.JiFenReward_sp = null;
		this.JiFenReward_txt = null;
		this.ReputationShop_sp = null;
		this.ReputationShop_txt = null;
		this.BattleInfo_go = null;
		this.HelpInfo_go = null;
		this.loading_pn = null;
		this.OppGridScrollView_pn = null;
		this.OpponentGrid_go = null;
		this.VipGift_sp = null;
		this.VipGift_txt = null;
    }
}
