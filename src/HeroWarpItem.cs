/*
 * One entry in the embattle hero selection list. Clicking it toggles the hero in or out of the
 * local player's fighting lineup in arenaInterServiceData.ourPlayerData. The free team and
 * location come from the embattle mediator. After a change it dispatches a location refresh event
 * so other views can redraw.
 */
using CEvent;
using UI;
using UnityEngine;
using ZMG;

public class HeroWarpItem : ItemBase
{
	public UISprite sIcon;

	public UILabel name;

	public UISprite select;

	public InstanceIconItem heroIcon;

	/// <summary>
	/// Local copy of the selection. SetData resyncs it from IsFighting, and OnSelect flips it first
	/// and flips it back if no slot is free.
	/// </summary>
	private bool isSelect;

	public HeroUnit heroUnit;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		sIcon = mTransform.Find("icon").GetComponent<UISprite>();
		select = mTransform.Find("select").GetComponent<UISprite>();
		name = mTransform.Find("Label").GetComponent<UILabel>();
		heroIcon = new InstanceIconItem(mTransform.Find("HeroIcon"), IconType.Icon_hero);
		UIEventListener.Get(mTransform.gameObject).onClick = delegate
		{
			OnSelect();
		};
	}

	public void OnSelect()
	{
		isSelect = !isSelect;
		if (isSelect)
		{
			// x holds the team and y the location. Vector2.zero means no free slot, so (0,0) can
			// never be used as a real slot.
			Vector2 nullTeamAndLocation = ALDAREX.FaceCenter.arenaInterServiceEmbattleFaceMdt.GetNullTeamAndLocation();
			if (nullTeamAndLocation != Vector2.zero)
			{
				ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.AddHeroToFighting(heroUnit, (uint)nullTeamAndLocation.x, (uint)nullTeamAndLocation.y);
			}
			else
			{
				// The lineup is full: show the error text, undo the toggle and skip the refresh
				// event.
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_TEXT, 0, JSUtil.FormatUIString(50520));
				isSelect = !isSelect;
				return;
			}
		}
		else
		{
			ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.RemoveHeroToFighting(heroUnit);
		}
		ZEventCenter.DispatchEvent(new ZEvent("PVP_ARENAINTERSERVICE_REFRESH_LOCATION"));
	}

	public void SetData(HeroUnit heroUnit)
	{
		mTransform.gameObject.SetActive(true);
		this.heroUnit = heroUnit;
		name.text = heroUnit.name;
		sIcon.spriteName = HeroData.GetHeroElement(heroUnit.HeroElement);
		// Selection is taken from lineup membership rather than kept per item, so a pooled item
		// shows the right state for the hero it now holds.
		isSelect = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.IsFighting(heroUnit);
		select.gameObject.SetActive(isSelect);
		heroIcon.SetIconType(delegate
		{
			heroIcon.HeroIcon.Initialize(heroUnit);
			heroIcon.HeroIcon.SetActiveStars((int)heroUnit.starLevel, (int)heroUnit.heroAwakeLv);
			heroIcon.HeroIcon.SetActiveLevel(EString.EFormat("{0}", heroUnit.lv));
			heroIcon.HeroIcon.SetJinhuaLv(heroUnit.quatily);
		});
	}

	public void Hide()
	{
		mTransform.gameObject.SetActive(false);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		heroIcon.OnDestroy();
		heroIcon = null;
		sIcon = null;
		select = null;
		name = null;
	}
}
