/*
 * Fills one row of the personal cross-boss ranking. OnAwake finds each child widget by hierarchy
 * path. SetData reads a TopData.FightingPower.RankInfo from its first argument and writes the rank
 * badge, level, name, inspire bonus, guild, score, own-row highlight and buff marker. AddBuffPre
 * turns the inspire count into a summed config bonus for display.
 */
using UnityEngine;
using UI;

public class CrossBossPersionRankItem : ItemBase
{

	[HideInInspector] public UISprite Icon_sp;
	//公会logo
	[HideInInspector] public UISprite Rank_sp;
	//排名图片
	[HideInInspector] public UILabel RankLable_txt;       //排名文本
	[HideInInspector] public UISprite myBg_sp;             //如果是自己高亮

	[HideInInspector] public UISprite vip_sp;              //vip背景
	[HideInInspector] public UILabel vip_txt;             //vip等级

	[HideInInspector] public GameObject belongSp_go;       //阵营buff

	[HideInInspector] public UILabel roleLv_txt;           //等级
	[HideInInspector] public UILabel roleName_txt;             //名称

	[HideInInspector] public UILabel InspireDes_txt;        //鼓舞描述
	[HideInInspector] public UILabel InspireNum_txt;       //鼓舞数

	[HideInInspector] public UILabel sorceDes_txt;        //积分描述
	[HideInInspector] public UILabel sorceNum_txt;       //积分值

	[HideInInspector] public UILabel UinonDes_txt;       //公会描述
	[HideInInspector] public UILabel UnionName_txt;      //公会名称
	private InstanceIconItem iconItem;

	public override void OnAwake (GameObject go)
	{
		base.OnAwake (go);
		Icon_sp = mTransform.Find("Icons/Icon_sp").GetComponent<UISprite>();
		Rank_sp = mTransform.Find("Rank_sp").GetComponent<UISprite>();
		RankLable_txt = mTransform.Find("Rank_sp/RankLable_txt").GetComponent<UILabel>();
		myBg_sp = mTransform.Find("myBg_sp").GetComponent<UISprite>();
		vip_sp = mTransform.Find("vip_sp").GetComponent<UISprite>();
		vip_txt = mTransform.Find("vip_sp/vip_txt").GetComponent<UILabel>();
		belongSp_go = mTransform.Find("belongSp_go").gameObject;
		roleLv_txt = mTransform.Find("roleLv_txt").GetComponent<UILabel>();
		roleName_txt = mTransform.Find("roleLv_txt/roleName_txt").GetComponent<UILabel>();
		InspireDes_txt = mTransform.Find("InspireDes_txt").GetComponent<UILabel>();
		InspireNum_txt = mTransform.Find("InspireDes_txt/InspireNum_txt").GetComponent<UILabel>();
		sorceDes_txt = mTransform.Find("sorceDes_txt").GetComponent<UILabel>();
		sorceNum_txt = mTransform.Find("sorceDes_txt/sorceNum_txt").GetComponent<UILabel>();
		UinonDes_txt = mTransform.Find("UinonDes_txt").GetComponent<UILabel>();
		UnionName_txt = mTransform.Find("UinonDes_txt/UnionName_txt").GetComponent<UILabel>();
	}
	public override void OnDestroy ()
	{
		Icon_sp = null;
		Rank_sp = null;
		RankLable_txt = null;
		myBg_sp = null;
		vip_sp = null;
		vip_txt = null;
		belongSp_go = null;
		roleLv_txt = null;
		roleName_txt = null;
		InspireDes_txt = null;
		InspireNum_txt = null;
		sorceDes_txt = null;
		sorceNum_txt = null;
		UinonDes_txt = null;
		UnionName_txt = null;
		base.OnDestroy ();
	}

	public override void SetData (params object[] datas)
	{
		// Expects a RankInfo in datas[0]. A null array leaves the row as it was.
		if(datas != null){
			TopData.FightingPower.RankInfo info = (TopData.FightingPower.RankInfo)datas [0];
			//设置排名
			int rankNum = int.Parse(info.rank.ToString());
			switch(rankNum){
			case 1:
				SetUI(true,"no1icon","");
				break;
			case 2:
				SetUI(true,"no2icon","");
				break;
			case 3:
				SetUI(true,"no3icon","");
				break;
			default:
				SetUI(false,"",rankNum.ToString());
				break;
			}
			roleLv_txt.text = JSUtil.FormatUIString(7,info.lv.ToString());
			roleName_txt.text = info.name + "";
			InspireDes_txt.text = JSUtil.FormatUIString(3806);
			// Formats UI string 200215 with the power and the inspire bonus computed by
			// AddBuffPre.
			InspireNum_txt.text = JSUtil.FormatUIString(200215,info.power,AddBuffPre((int)info.inspireCount));
			UinonDes_txt.text = JSUtil.FormatUIString(40202);
			UnionName_txt.text = info.unionName;
			sorceDes_txt.text = JSUtil.FormatUIString(157);
			sorceNum_txt.text = info.score.ToString();
			// The highlight shows only on the row whose roleID equals the local player's ID.
			myBg_sp.gameObject.SetActive(info.roleID == ALDAREX.GameDataMgr.playerData.ID);
			belongSp_go.SetActive(info.isBelongBuff);

		}
	}

	/// <summary>
	/// Sums guwu_up over inspire config levels 1 through inspireCount, divides by 100 and
	/// truncates. For example, levels worth 150 and 250 give 400 / 100 = 4. A count of 0 skips the
	/// loop and returns 0.
	/// </summary>
	private int AddBuffPre( int inspireCount ) {
		int useDou = 0;
		for (int i = 1; i <= inspireCount; i++) {
			JSCCrossBossGuwuCfg cfg = CfgMgr.Instance.GetCrossBossGuwuCfg(i);
			useDou += cfg.guwu_up;
		}
		return (int)(useDou/100f);
	}

	/// <summary>
	/// Disabling the sprite rather than its GameObject keeps the child rank label visible for
	/// numbered ranks.
	/// </summary>
	public void SetUI(bool rankSpState , string rankSpName , string rankNum ) {
		Rank_sp.enabled = rankSpState;
		Rank_sp.spriteName = rankSpName;
		RankLable_txt.text = rankNum;
	}
}
