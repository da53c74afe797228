/*
 * One hero slot inside an embattle group, which can be pressed to drag it or clicked to remove its
 * hero. OnAwake caches the icon, its original depth and its scaled half-size. UpdateItem fills or
 * empties the slot and sets isCanUp when the slot is empty. Press and release share drag state
 * through crossCityWarData.curEmbattleHeroItem. Outside the player's own city, a click removes the
 * hero from the fighting set and dispatches EV_CROSSCITYWAR_UPDATEEMBATTLE.
 */
using CEvent;
using UI;
using UnityEngine;

public class EmbattleHeroHaveGoItem : UI.ItemBase
{
	public int index;

	public int location;

	public bool isCanUp;

	public AISHeroInfo heroInfo;

	public ChangeHeroLocation heroPosInfo;

	public Transform HeroIconTr;

	private GameObject HeroIconGo;

	private InstanceIconItem InsIcon;

	private UIWidget herosp;

	private float width;

	private float height;

	private int depth;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		HeroIconTr = mTransform.Find("HeroIcon");
		HeroIconGo = HeroIconTr.gameObject;
		InsIcon = new InstanceIconItem(HeroIconGo, IconType.Icon_hero);
		herosp = HeroIconGo.GetComponent<UIWidget>();
		depth = herosp.depth;
		width = herosp.width * herosp.transform.localScale.x * mTransform.transform.localScale.x * 0.5f;
		height = herosp.height * herosp.transform.localScale.y * mTransform.transform.localScale.y * 0.5f;
		UIEventListener.Get(HeroIconGo).onClick = OnIconClick;
		UIEventListener.Get(HeroIconGo).onPress = OnIconPress;
		heroPosInfo = new ChangeHeroLocation();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		heroInfo = null;
		HeroIconGo = null;
		InsIcon = null;
		HeroIconTr = null;
		herosp = null;
	}

	public void SetIndex(int _index)
	{
		index = _index;
		// There are four slots per team, both 1-based: index 0 gives team 1, location 1, and index
		// 7 gives team 2, location 4.
		heroPosInfo.heroTeam = index / 4 + 1;
		heroPosInfo.heroLocation = index % 4 + 1;
	}

	private void OnIconPress(GameObject go, bool state)
	{
		ALDAREX.GameDataMgr.crossCityWarData.beforeHeroItemIndex = -1;
		if (state)
		{
			// A press starts a drag only when no item is current. A release resets the current
			// item even if it is another one.
			if (ALDAREX.GameDataMgr.crossCityWarData.curEmbattleHeroItem == null)
			{
				ALDAREX.GameDataMgr.crossCityWarData.isIconDraging = true;
				ALDAREX.GameDataMgr.crossCityWarData.curEmbattleHeroItem = this;
				SetDepth(100);
			}
		}
		else if (ALDAREX.GameDataMgr.crossCityWarData.curEmbattleHeroItem != null)
		{
			ALDAREX.GameDataMgr.crossCityWarData.curEmbattleHeroItem.ResetPosition();
			ALDAREX.GameDataMgr.crossCityWarData.curEmbattleHeroItem = null;
			ALDAREX.GameDataMgr.crossCityWarData.isIconDraging = false;
		}
	}

	private void OnIconClick(GameObject go)
	{
		// Clicks do nothing in the player's own city. Otherwise the update event is dispatched
		// even when the slot holds no hero.
		if (ALDAREX.GameDataMgr.crossCityWarData.curCityUnit.isSelfCity)
		{
			return;
		}
		if (heroInfo != null)
		{
			ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData.RemoveHeroToFighting(heroInfo.heroUnit);
		}
		ZEventCenter.DispatchEvent(new ZEvent("EV_CROSSCITYWAR_UPDATEEMBATTLE"));
	}

	public void UpdateItem(AISHeroInfo heroInfo)
	{
		this.heroInfo = heroInfo;
		if (heroInfo == null)
		{
			HeroIconGo.SetActive(false);
			heroPosInfo.heroID = 0;
		}
		else
		{
			heroPosInfo.heroID = heroInfo.heroId;
			if (heroInfo.heroId > 0)
			{
				HeroIconGo.SetActive(true);
				InsIcon.SetIconType(delegate
				{
					InsIcon.HeroIcon.InitializeLocal((uint)heroInfo.heroId);
					InsIcon.HeroIcon.SetQuatily(heroInfo.fighting.evolveLevel);
					InsIcon.HeroIcon.SetActiveStars(heroInfo.fighting.star, heroInfo.fighting.heroAwakenLv);
				});
			}
			else
			{
				HeroIconGo.SetActive(false);
			}
		}
		// isCanUp is true exactly when the slot is empty, meaning heroInfo is null or heroId is 0.
		isCanUp = heroInfo == null || heroInfo.heroId == 0;
	}

	public void ResetPosition()
	{
		HeroIconGo.transform.localPosition = Vector3.zero;
		SetDepth();
	}

	public void SetDepth(int _depth = 0)
	{
		// The current depth is compared with the offset alone, but the value written is the
		// original plus the offset. For example, with an original of 10, SetDepth(100) writes 110,
		// and a later SetDepth(0) sees 110 ≠ 0 and writes 10.
		if (herosp.depth != _depth)
		{
			herosp.depth = depth + _depth;
			InsIcon.SetDepth();
		}
	}

	public bool WithinTheItem(Vector3 mousePos)
	{
		// An empty slot never counts as a hit. Otherwise the point is tested in local space
		// against the cached half-extents, as a centred box.
		if (heroInfo == null || heroInfo.heroId == 0)
		{
			return false;
		}
		mousePos = mTransform.InverseTransformPoint(mousePos);
		if (Mathf.Abs(mousePos.x) < width && Mathf.Abs(mousePos.y) < height)
		{
			return true;
		}
		return false;
	}
}
