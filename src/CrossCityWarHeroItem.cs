/*
 * Represents one draggable hero slot in the fighting layout. OnAwake caches the icon, its scaled
 * half-size and its original depth. SetIndex maps the slot index to a team and position, and
 * UpdateItem or HideIcon fill or clear the icon, including a locked placeholder look under fog.
 * Pressing the icon makes this item the shared crossCityWarData.curHeroItem and raises its depth;
 * releasing resets whichever item is current and clears the shared drag flags. WithinTheItem lets
 * the owner hit-test a point against the slot.
 */
using UI;
using UnityEngine;

public class CrossCityWarHeroItem : UI.ItemBase
{
	public bool isHero;

	public int index;

	public GameObject HeroIconGo;

	public Transform HeroIconTr;

	public AISHeroInfo heroInfo;

	public ChangeHeroLocation heroPosInfo;

	private UISprite HeroState;

	private InstanceIconItem InsIcon;

	private UISprite herosp;

	private float width;

	private float height;

	private int depth;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		HeroState = mTransform.Find("HeroState").GetComponent<UISprite>();
		HeroIconTr = mTransform.Find("HeroIcon");
		HeroIconGo = HeroIconTr.gameObject;
		herosp = HeroIconGo.GetComponent<UISprite>();
		InsIcon = new InstanceIconItem(HeroIconGo, IconType.Icon_hero);
		// These are half of the icon's scaled size and serve as half-extents in WithinTheItem. For
		// example, a sprite 100 wide with scales of 1 and 0.8 gives a width of 40.
		width = herosp.width * herosp.transform.localScale.x * mTransform.transform.localScale.x * 0.5f;
		height = herosp.height * herosp.transform.localScale.y * mTransform.transform.localScale.y * 0.5f;
		// The original depth is kept so ResetPosition can restore it after a press has raised the
		// depth to 100.
		depth = herosp.depth;
		UIEventListener.Get(HeroIconGo).onPress = OnIconClick;
		heroPosInfo = new ChangeHeroLocation();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		HeroState = null;
		HeroIconGo = null;
		HeroIconTr = null;
		herosp = null;
		heroInfo = null;
		InsIcon = null;
		heroPosInfo = null;
	}

	public void SetIndex(int _index)
	{
		index = _index;
		// There are four slots per team, and both numbers are 1-based: index 5 gives team 2,
		// location 2.
		heroPosInfo.heroTeam = index / 4 + 1;
		heroPosInfo.heroLocation = index % 4 + 1;
	}

	public void SetType(bool isHero)
	{
		this.isHero = isHero;
		// Only hero slots get an enabled collider, so a slot without a hero receives no press
		// events.
		HeroIconGo.GetComponent<BoxCollider>().enabled = isHero;
	}

	public void HideIcon(bool isFog = false)
	{
		// The icon is first returned to its origin and original depth. Whichever branch runs, the
		// slot ends up with no hero, so WithinTheItem returns false for it afterwards.
		ResetPosition();
		if (isFog)
		{
			HeroIconGo.SetActive(true);
			InsIcon.SetIconType(delegate
			{
				InsIcon.HeroIcon.Init("tubiao_weizhi", HeroData.GetIconQuatily(HERO_EVOLVE_LEVEL.White), HeroData.GetIconBasemap(HERO_EVOLVE_LEVEL.White));
				InsIcon.HeroIcon.LockIcon(true);
				InsIcon.HeroIcon.SetGardeShow(false);
				InsIcon.HeroIcon.SetActiveStars(0, 0);
			});
		}
		else
		{
			HeroIconGo.SetActive(false);
		}
		heroInfo = null;
		heroPosInfo.heroID = 0;
	}

	public void UpdateItem(AISHeroInfo heroInfo, bool isFog = false)
	{
		this.heroInfo = heroInfo;
		heroPosInfo.heroID = heroInfo.heroId;
		// Fog takes precedence: the placeholder is shown even when heroId is positive, though
		// heroInfo and heroID are still recorded. heroInfo must not be null, because heroId is
		// read before the fog check.
		if (isFog)
		{
			HeroIconGo.SetActive(true);
			InsIcon.SetIconType(delegate
			{
				InsIcon.HeroIcon.Init("tubiao_weizhi", HeroData.GetIconQuatily(HERO_EVOLVE_LEVEL.White), HeroData.GetIconBasemap(HERO_EVOLVE_LEVEL.White));
				InsIcon.HeroIcon.LockIcon(true);
				InsIcon.HeroIcon.SetGardeShow(false);
				InsIcon.HeroIcon.SetActiveStars(0, 0);
			});
		}
		else if (heroInfo.heroId > 0)
		{
			HeroIconGo.SetActive(true);
			InsIcon.SetIconType(delegate
			{
				InsIcon.HeroIcon.Initialize((uint)heroInfo.heroId);
				InsIcon.HeroIcon.SetQuatily(heroInfo.fighting.evolveLevel);
				InsIcon.HeroIcon.SetActiveStars(heroInfo.fighting.star, heroInfo.fighting.heroAwakenLv);
			});
		}
		else
		{
			HeroIconGo.SetActive(false);
		}
	}

	public void ResetPosition()
	{
		HeroIconGo.transform.localPosition = Vector3.zero;
		SetDepth(depth);
	}

	public void SetDepth(int depth)
	{
		// The depth is written, and the wrapper refreshed, only when it actually changes.
		if (herosp.depth != depth)
		{
			herosp.depth = depth;
			InsIcon.SetDepth();
		}
	}

	public void OnIconClick(GameObject go, bool state)
	{
		// beforeHeroItemIndex is reset to -1 on every press and every release.
		ALDAREX.GameDataMgr.crossCityWarData.beforeHeroItemIndex = -1;
		if (state)
		{
			// Only one icon can be dragged at a time, so a press is ignored while another item is
			// current. A release resets the current item, which may be a different one, and clears
			// the shared drag state.
			if (ALDAREX.GameDataMgr.crossCityWarData.curHeroItem == null)
			{
				ALDAREX.GameDataMgr.crossCityWarData.isIconDraging = true;
				ALDAREX.GameDataMgr.crossCityWarData.curHeroItem = this;
				SetDepth(100);
			}
		}
		else if (ALDAREX.GameDataMgr.crossCityWarData.curHeroItem != null)
		{
			ALDAREX.GameDataMgr.crossCityWarData.curHeroItem.ResetPosition();
			ALDAREX.GameDataMgr.crossCityWarData.curHeroItem = null;
			ALDAREX.GameDataMgr.crossCityWarData.isIconDraging = false;
		}
	}

	public bool WithinTheItem(Vector3 mousePos)
	{
		// An empty slot never counts as a hit.
		if (heroInfo == null || heroInfo.heroId == 0)
		{
			return false;
		}
		// The point is converted into this item's local space and compared with the half-extents,
		// which makes a box centred on the item.
		mousePos = mTransform.InverseTransformPoint(mousePos);
		if (Mathf.Abs(mousePos.x) < width && Mathf.Abs(mousePos.y) < height)
		{
			return true;
		}
		return false;
	}
}
