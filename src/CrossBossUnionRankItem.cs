/*
 * Fills one row of the guild cross-boss ranking. OnAwake finds the child widgets by path. SetData
 * reads a TopData.FightingPower.RankInfo from its first argument and writes the rank badge, guild
 * icon, level, name, score, own-guild highlight and buff marker.
 */
using UnityEngine;
using UI;

public class CrossBossUnionRankItem : ItemBase
{
	[HideInInspector] public UISprite Icon_sp;            
	[HideInInspector] public UILabel powerDes_txt;       
	[HideInInspector] public UILabel powerNum_txt;         
	[HideInInspector] public UILabel roleLv_txt;           
	[HideInInspector] public UILabel roleName_txt;       
	[HideInInspector] public UISprite Rank_sp;            
	[HideInInspector] public UILabel RankLable_txt;      
	[HideInInspector] public UISprite myBg_sp;             
	[HideInInspector] public GameObject belongSp_go;      

	public override void OnAwake(GameObject go)
	{
		base.OnAwake (go);
		Icon_sp = mTransform.Find("Icons/Icon_sp").GetComponent<UISprite>();
		powerDes_txt = mTransform.Find("powerDes_txt").GetComponent<UILabel>();
		powerNum_txt = mTransform.Find("powerDes_txt/powerNum_txt").GetComponent<UILabel>();
		roleLv_txt = mTransform.Find("roleLv_txt").GetComponent<UILabel>();
		roleName_txt = mTransform.Find("roleLv_txt/roleName_txt").GetComponent<UILabel>();
		Rank_sp = mTransform.Find("Rank_sp").GetComponent<UISprite>();
		RankLable_txt = mTransform.Find("Rank_sp/RankLable_txt").GetComponent<UILabel>();
		myBg_sp = mTransform.Find("myBg_sp").GetComponent<UISprite>();
		belongSp_go = mTransform.Find("belongSp_go").gameObject;
	}
	public override void OnDestroy()
	{
		Icon_sp = null;
		powerDes_txt = null;
		powerNum_txt = null;
		roleLv_txt = null;
		roleName_txt = null;
		Rank_sp = null;
		RankLable_txt = null;
		myBg_sp = null;
		belongSp_go = null;
		base.OnDestroy ();
	}

	public override void SetData (params object[] datas)
	{
		if(datas != null){
			// Expects a RankInfo in datas[0]. A null array leaves the row unchanged.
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
			// The guild logo is set directly from info.icon as a sprite name.
			Icon_sp.spriteName = info.icon;
			// The highlight shows only when the row's unionID equals the local player's UnionID.
			myBg_sp.gameObject.SetActive(info.unionID == ALDAREX.GameDataMgr.playerData.UnionID);
			roleLv_txt.text =  JSUtil.FormatUIString(7,info.unionLv.ToString());
			roleName_txt.text = info.unionName +"";
			powerDes_txt.text = JSUtil.FormatUIString(200196);
			// The guild's score appears beside UI string 200196.
			powerNum_txt.text = info.score.ToString();
			belongSp_go.SetActive(info.isBelongBuff);
		}
	}	

	/// <summary>
	/// Ranks 1 to 3 enable the badge sprite with an empty label. Other ranks disable the sprite,
	/// leaving the child label to show the number.
	/// </summary>
	public void SetUI(bool rankSpState , string rankSpName , string rankNum) {
		Rank_sp.enabled = rankSpState;
		Rank_sp.spriteName = rankSpName;
		RankLable_txt.text = rankNum;
	}
}
