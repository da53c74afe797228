/*
 * Shows one reward ranking row with a rank badge or number and four goods icons. OnAwake finds the
 * children and wraps each of the four icon objects in a goods-type InstanceIconItem. UpdateItem
 * sets the rank and gives each wrapper a setup callback built from the unit's reward fields.
 * OnDestroy clears the wrappers before dropping every reference, so it needs OnAwake to have run
 * first.
 */
using UI;
using UnityEngine;

public class CityRewardRankItem : UI.ItemBase
{
	public const string PATH = "UI/CrossCityWarUI/CityRewardRankItem.prefab";

	private UISprite BG_sp;

	private UISprite Rank_sp;

	private UILabel Rank_txt;

	private GameObject Icon01_go;

	private GameObject Icon02_go;

	private GameObject Icon03_go;

	private GameObject Icon04_go;

	private InstanceIconItem InsIcon01;

	private InstanceIconItem InsIcon02;

	private InstanceIconItem InsIcon03;

	private InstanceIconItem InsIcon04;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		BG_sp = mTransform.Find("BG_sp").GetComponent<UISprite>();
		Rank_sp = mTransform.Find("Rank_sp").GetComponent<UISprite>();
		Rank_txt = mTransform.Find("Rank_txt").GetComponent<UILabel>();
		Icon01_go = mTransform.Find("Icon01_go").gameObject;
		Icon02_go = mTransform.Find("Icon02_go").gameObject;
		Icon03_go = mTransform.Find("Icon03_go").gameObject;
		Icon04_go = mTransform.Find("Icon04_go").gameObject;
		// The four slots map one-to-one onto rewardProp01 to rewardProp04; each slot gets its own
		// wrapper bound to goods icons.
		InsIcon01 = new InstanceIconItem(Icon01_go, IconType.Icon_goods);
		InsIcon02 = new InstanceIconItem(Icon02_go, IconType.Icon_goods);
		InsIcon03 = new InstanceIconItem(Icon03_go, IconType.Icon_goods);
		InsIcon04 = new InstanceIconItem(Icon04_go, IconType.Icon_goods);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		// The wrappers are cleared before their references are nulled, so this relies on OnAwake
		// having created all four.
		InsIcon01.Clear();
		InsIcon02.Clear();
		InsIcon03.Clear();
		InsIcon04.Clear();
		InsIcon01 = null;
		InsIcon02 = null;
		InsIcon03 = null;
		InsIcon04 = null;
		BG_sp = null;
		Rank_sp = null;
		Rank_txt = null;
		Icon01_go = null;
		Icon02_go = null;
		Icon03_go = null;
		Icon04_go = null;
	}

	public void UpdateItem(CityRewardRankUnit unit)
	{
		// The rank rule matches the guild row: ranks under 4 use sprite "no{rank}icon", for
		// example "no1icon", and all other ranks show the number as text.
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
		// Setup is handed to SetIconType as a delegate that captures unit, so the reward ID and
		// count are read whenever the wrapper invokes it. Both values are cast to uint before use.
		InsIcon01.SetIconType(delegate
		{
			InsIcon01.GoodsIcon.Initialize((uint)unit.rewardProp01ID);
			InsIcon01.GoodsIcon.SetGoodNum((uint)unit.rewardProp01Num);
			InsIcon01.GoodsIcon.SetTipsFace(true);
		});
		InsIcon02.SetIconType(delegate
		{
			InsIcon02.GoodsIcon.Initialize((uint)unit.rewardProp02ID);
			InsIcon02.GoodsIcon.SetGoodNum((uint)unit.rewardProp02Num);
			InsIcon02.GoodsIcon.SetTipsFace(true);
		});
		InsIcon03.SetIconType(delegate
		{
			InsIcon03.GoodsIcon.Initialize((uint)unit.rewardProp03ID);
			InsIcon03.GoodsIcon.SetGoodNum((uint)unit.rewardProp03Num);
			InsIcon03.GoodsIcon.SetTipsFace(true);
		});
		InsIcon04.SetIconType(delegate
		{
			InsIcon04.GoodsIcon.Initialize((uint)unit.rewardProp04ID);
			InsIcon04.GoodsIcon.SetGoodNum((uint)unit.rewardProp04Num);
			InsIcon04.GoodsIcon.SetTipsFace(true);
		});
	}
}
