/*
 * Fills one row of the damage ranking list from a HurtChartsUnit, showing the rank, the role name
 * and the damage text.
 */
using UI;
using UnityEngine;

public class ChartsItem : PanelBase
{
	[HideInInspector]
	public UISprite ranking_sp;

	[HideInInspector]
	public UILabel ranking_txt;

	[HideInInspector]
	public UILabel Name_txt;

	[HideInInspector]
	public UILabel Hurt_txt;

	public const string NAME = "UI/ShiLiUI/ShiliFuben/ChartsItem.prefab";

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		this.ranking_sp = this.mTransform.Find("ranking_sp").GetComponent<UISprite>();
		this.ranking_txt = this.mTransform.Find("ranking_txt").GetComponent<UILabel>();
		this.Name_txt = this.mTransform.Find("Name_txt").GetComponent<UILabel>();
		this.Hurt_txt = this.mTransform.Find("Hurt/Hurt_txt").GetComponent<UILabel>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		this.ranking_sp = null;
		this.ranking_txt = null;
		this.Name_txt = null;
		this.Hurt_txt = null;
	}

	public void Init(HurtChartsUnit unit)
	{
		// Both rank widgets are hidden first, so a reused row shows only one of them.
		this.ranking_sp.gameObject.SetActive(false);
		this.ranking_txt.gameObject.SetActive(false);
		if (unit.ranking < 4u)
		{
			this.ranking_sp.gameObject.SetActive(true);
			string spritePrefix = "pm_";
			// Ranks below 4 use a sprite named from the prefix, e.g. rank 2 gives "pm_2"; higher
			// ranks fall to the text label.
			this.ranking_sp.spriteName = spritePrefix + unit.ranking;
		}
		else
		{
			this.ranking_txt.gameObject.SetActive(true);
			this.ranking_txt.text = EString.EFormat("{0}", new object[]
			{
				unit.ranking
			});
		}
		this.Name_txt.text = unit.roleName;
		// An empty string stands in when HurtToString returns null.
		this.Hurt_txt.text = (ALDAREX.GameDataMgr.haremData.HurtToString(unit.hurtValue) ?? "");
	}
}
