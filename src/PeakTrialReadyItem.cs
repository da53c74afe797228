/*
 * Drives one hero cell of a 16-cell formation grid (four teams of four positions) on the peak
 * trial ready screen. Pressing the hero icon starts a drag by storing this item as
 * peakTrialData.curHeroItem and raising its depth. Releasing resets the dragged item and clears
 * the shared drag state. WithinTheItem is the hit test for a drop, and clicking HeroState opens
 * the embattle face for the cell's team. Both click handlers refuse with a warning when
 * IsFinishCheckIndex holds for the cell.
 */
using UI;
using UnityEngine;
using ZMG;

public class PeakTrialReadyItem : ItemBase
{
	public bool isHero;

	public int index;

	public GameObject HeroIconGo;

	public Transform HeroIconTr;

	public PeakTrialHeroReadyInfo heroInfo;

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
		// Half extents of the icon sprite, used by WithinTheItem; a 100-wide sprite at scale 1
		// inside an item at scale 0.8 gives 40.
		width = herosp.width * herosp.transform.localScale.x * base.mTransform.transform.localScale.x / 2f;
		height = herosp.height * herosp.transform.localScale.y * base.mTransform.transform.localScale.y / 2f;
		depth = herosp.depth;
		UIEventListener.Get(HeroIconGo).onPress = OnIconClick;
		UIEventListener.Get(HeroState.gameObject).onClick = OnEmbattleClick;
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
		// Maps the zero-based grid index to one-based team and location: index 6 gives team 2,
		// location 3.
		heroPosInfo.heroTeam = index / 4 + 1;
		heroPosInfo.heroLocation = index % 4 + 1;
	}

	public void SetType(bool isHero)
	{
		this.isHero = isHero;
		HeroIconGo.GetComponent<BoxCollider>().enabled = isHero;
	}

	public void HideIcon(bool isFog = false)
	{
		// Fog mode shows a locked placeholder icon; otherwise the icon is hidden. Either way the
		// slot is emptied by clearing heroInfo and heroID.
		ResetPosition();
		if (isFog)
		{
			HeroIconGo.SetActive(value: true);
			InsIcon.SetIconType(delegate
			{
				InsIcon.HeroIcon.Init("tubiao_weizhi", HeroData.GetIconQuatily(HERO_EVOLVE_LEVEL.HERO_EVOLVE_THIRD_STAR), HeroData.GetIconBasemap(HERO_EVOLVE_LEVEL.HERO_EVOLVE_THIRD_STAR));
				InsIcon.HeroIcon.LockIcon(active: true);
				InsIcon.HeroIcon.SetGardeShow(false);
			});
		}
		else
		{
			HeroIconGo.SetActive(value: false);
		}
		heroInfo = null;
		heroPosInfo.heroID = 0;
	}

	public void UpdateItem(PeakTrialHeroReadyInfo heroInfo)
	{
		this.heroInfo = heroInfo;
		// heroID is copied even when it is 0, so an empty unit also empties the position record.
		heroPosInfo.heroID = (int)heroInfo.heroUnit.id;
		if (heroInfo.heroUnit.id > 0)
		{
			HeroIconGo.SetActive(value: true);
			InsIcon.SetIconType(delegate
			{
				InsIcon.HeroIcon.Initialize(heroInfo.heroUnit.id);
				InsIcon.HeroIcon.SetQuatily((int)heroInfo.heroUnit.quatily);
				InsIcon.HeroIcon.SetActiveStars((int)heroInfo.heroUnit.starLevel, (int)heroInfo.heroUnit.heroAwakeLv);
			});
		}
		else
		{
			HeroIconGo.SetActive(value: false);
		}
	}

	public void ResetPosition()
	{
		HeroIconGo.transform.localPosition = Vector3.zero;
		SetDepth(depth);
	}

	public void SetDepth(int depth)
	{
		// The depth is written and the icon updated only when the value changes, so repeated calls
		// with the same depth do nothing.
		if (herosp.depth != depth)
		{
			herosp.depth = depth;
			InsIcon.SetDepth();
		}
	}

	public void OnEmbattleClick(GameObject go)
	{
		if (ALDAREX.GameDataMgr.peakTrialData.IsFinishCheckIndex(index))
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.FLOAT_TEXT_WARN, 0, JSUtil.FormatUIString(600112));
		}
		else if (index < 4)
		{
			ALDAREX.FaceCenter.OpenPeakTrialEmbattleFace(1);
		}
		else if (index >= 4 && index < 8)
		{
			ALDAREX.FaceCenter.OpenPeakTrialEmbattleFace(2);
		}
		else if (index >= 8 && index < 12)
		{
			ALDAREX.FaceCenter.OpenPeakTrialEmbattleFace(3);
		}
		else if (index >= 12 && index < 16)
		{
			ALDAREX.FaceCenter.OpenPeakTrialEmbattleFace(4);
		}
	}

	public void OnIconClick(GameObject go, bool state)
	{
		if (ALDAREX.GameDataMgr.peakTrialData.IsFinishCheckIndex(index))
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.FLOAT_TEXT_WARN, 0, JSUtil.FormatUIString(600112));
		}
		else
		{
			ALDAREX.GameDataMgr.peakTrialData.beforeHeroItemIndex = -1;
			if (state)
			{
				// Only one drag runs at a time: a press is ignored while another item is stored as
				// curHeroItem. Depth 100 lifts the dragged icon above the other cells.
				if (ALDAREX.GameDataMgr.peakTrialData.curHeroItem == null)
				{
					ALDAREX.GameDataMgr.peakTrialData.isIconDraging = true;
					ALDAREX.GameDataMgr.peakTrialData.curHeroItem = this;
					SetDepth(100);
				}
			}
			else if (ALDAREX.GameDataMgr.peakTrialData.curHeroItem != null)
			{
				ALDAREX.GameDataMgr.peakTrialData.curHeroItem.ResetPosition();
				ALDAREX.GameDataMgr.peakTrialData.curHeroItem = null;
				ALDAREX.GameDataMgr.peakTrialData.isIconDraging = false;
			}
		}
	}

	public bool WithinTheItem(Vector3 mousePos)
	{
		// Empty cells never count as a hit. The point is converted into this item's local space,
		// so it must be given in world space.
		if (heroInfo == null || heroInfo.heroUnit.id == 0)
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
