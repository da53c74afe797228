/*
 * Binds one guild ranking row of a prefab to a CityGuildRankUnit: OnAwake looks up the child
 * sprites and labels by name, UpdateItem fills them, and OnDestroy drops the references. OnAwake
 * must run before UpdateItem, since every field starts out null.
 */
using UI;
using UnityEngine;

public class CityGuildRankItem : UI.ItemBase
{
	public const string PATH = "UI/CrossCityWarUI/CityGuildRankItem.prefab";

	private UISprite BG_sp;

	private UISprite Rank_sp;

	private UILabel Rank_txt;

	private UILabel GuildName_txt;

	private UILabel GuildBoom_txt;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		BG_sp = mTransform.Find("BG_sp").GetComponent<UISprite>();
		Rank_sp = mTransform.Find("Rank_sp").GetComponent<UISprite>();
		Rank_txt = mTransform.Find("Rank_txt").GetComponent<UILabel>();
		GuildName_txt = mTransform.Find("GuildName_txt").GetComponent<UILabel>();
		GuildBoom_txt = mTransform.Find("GuildBoom_txt").GetComponent<UILabel>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		BG_sp = null;
		Rank_sp = null;
		Rank_txt = null;
		GuildName_txt = null;
		GuildBoom_txt = null;
	}

	public void UpdateItem(CityGuildRankUnit unit)
	{
		// Ranks under 4 show a badge sprite named from the rank, so rank 2 gives "no2icon" and the
		// number label is hidden. Any other rank shows as text, so rank 7 gives "7" and the badge
		// is hidden.
		if (unit.rank < 4u)
		{
			Rank_sp.gameObject.SetActive(true);
			Rank_sp.spriteName = EString.EFormat("no{0}icon", unit.rank);
			Rank_txt.gameObject.SetActive(false);
		}
		else
		{
			Rank_sp.gameObject.SetActive(false);
			Rank_txt.gameObject.SetActive(true);
			Rank_txt.text = unit.rank.ToString();
		}
		GuildName_txt.text = unit.unionName;
		// Prosperity is inserted into UI string 40925 rather than shown as a bare number.
		GuildBoom_txt.text = JSUtil.FormatUIString(40925, unit.prosperity);
	}
}
