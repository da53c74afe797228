/*
 * Embattle view for the cross-server arena. It wraps two hero groups in BattleHeroGroupView
 * objects and maps a clicked slot GameObject back to its HeroItem.
 */
using UnityEngine;

public class ArenaInterServiceEmbattleFaceView : ArenaInterServiceEmbattleUIPanel
{
	public BattleHeroGroupView[] battleViews;

	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		base.OnAwake(viewGO);
		battleViews = new BattleHeroGroupView[2];
		battleViews[0] = new BattleHeroGroupView(battle_hero1_go);
		battleViews[1] = new BattleHeroGroupView(battle_hero2_go);
	}

	/// <summary>
	/// Searches group 0 and then group 1, slot by slot, and returns the first HeroItem whose
	/// itemObj is go, or null when none match.
	/// </summary>
	public BattleHeroGroupView.HeroItem GetHeroItemByBtn(GameObject go)
	{
		int groupIndex = 0;
		while (groupIndex < battleViews.Length)
		{
			for (int i = 0; i < battleViews[groupIndex].heroItems.Length; i++)
			{
				if (battleViews[groupIndex].heroItems[i].itemObj == go)
				{
					return battleViews[groupIndex].heroItems[i];
				}
			}
			groupIndex++;
		}
		return null;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		battleViews = null;
	}
}
