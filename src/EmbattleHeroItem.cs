/*
 * One selectable hero card in the embattle list, rotated -90° about z when it wakes. UpdateItem
 * stores the HeroUnit, fills the icon, name and element sprite, and marks the card selected if the
 * hero is fighting or the current city is the player's own. A click toggles selection: selecting
 * adds the hero at crossCityWarData.nullLocation, deselecting removes it, and both dispatch
 * EV_CROSSCITYWAR_UPDATEEMBATTLE. UpdateItem must run before any click, since the handler uses
 * heroUnit.
 */
using CEvent;
using UI;
using UnityEngine;
using ZMG;

public class EmbattleHeroItem : UI.ItemBase
{
	public const string PATH = "UI/CrossCityWarUI/EmbattleHeroItem.prefab";

	public GameObject HeroIcon;

	private UILabel HeroName_txt;

	private UISprite Element_sp;

	private GameObject Select_go;

	private InstanceIconItem InsIcon;

	private bool isSelect;

	private HeroUnit heroUnit;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		HeroName_txt = mTransform.Find("HeroName_txt").GetComponent<UILabel>();
		Element_sp = mTransform.Find("Element_sp").GetComponent<UISprite>();
		Select_go = mTransform.Find("Select_go").gameObject;
		HeroIcon = mTransform.Find("HeroIcon").gameObject;
		InsIcon = new InstanceIconItem(HeroIcon, IconType.Icon_hero);
		mTransform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, -90f));
		UIEventListener.Get(HeroIcon).onClick = OnIconClick;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		HeroName_txt = null;
		Element_sp = null;
		Select_go = null;
		HeroIcon = null;
		InsIcon = null;
		heroUnit = null;
	}

	private void OnIconClick(GameObject go)
	{
		isSelect = !isSelect;
		if (isSelect)
		{
			Vector2 vector = ALDAREX.GameDataMgr.crossCityWarData.nullLocation;
			// A zero nullLocation means there is no free position. In that case the toggle is
			// undone, UI string 50520 floats as an error, and nothing is dispatched. Otherwise x
			// and y are passed as the two position arguments.
			if (vector != Vector2.zero)
			{
				// GetHeroUnitSer is requested by id first, but only if this hero's details have
				// not been requested yet.
				if (!heroUnit.IsRequestInfoed)
				{
					ALDAREX.GameDataMgr.heroData.GetHeroUnitSer(heroUnit.id);
				}
				ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData.AddHeroToFighting(heroUnit, (uint)vector.x, (uint)vector.y);
			}
			else
			{
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTT_Error, 0, JSUtil.FormatUIString(50520));
				isSelect = !isSelect;
				return;
			}
		}
		else
		{
			ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData.RemoveHeroToFighting(heroUnit);
		}
		ZEventCenter.DispatchEvent(new ZEvent("EV_CROSSCITYWAR_UPDATEEMBATTLE"));
	}

	public void UpdateItem(HeroUnit heroUnit)
	{
		this.heroUnit = heroUnit;
		InsIcon.SetIconType(delegate
		{
			InsIcon.HeroIcon.Initialize(heroUnit);
			InsIcon.HeroIcon.SetActiveStars((int)heroUnit.starLevel, (int)heroUnit.heroAwakeLv);
			InsIcon.HeroIcon.SetActiveLevel(EString.EFormat("{0}", heroUnit.lv));
			InsIcon.HeroIcon.SetJinhuaLv(heroUnit.quatily);
		});
		HeroName_txt.text = heroUnit.name;
		Element_sp.spriteName = HeroData.GetHeroElement(heroUnit.HeroElement);
		if (ALDAREX.GameDataMgr.crossCityWarData.curCityUnit.isSelfCity)
		{
			isSelect = true;
		}
		else
		{
			isSelect = ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData.IsFighting(heroUnit);
		}
		// The click handler never touches Select_go, so the marker changes only when UpdateItem
		// runs again.
		Select_go.gameObject.SetActive(isSelect);
	}
}
