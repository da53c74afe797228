/*
 * Holds the widgets for one embattle hero group: power, skill and content labels plus seven hero
 * slots under item/item1 to item/item7. Each HeroItem renders one slot in one of three states
 * (locked, empty or occupied) from the location's open state and the hero assigned to it.
 */
using UnityEngine;

public class BattleHeroGroupView
{
	public class HeroItem
	{
		public GameObject itemObj;

		public UILabel lable;

		public UISprite lock_sp;

		public InstanceIconItem heroIcon;

		public bool isLock;

		public HeroUnit heroUnit;

		/// <summary>
		/// Set to true in the occupied state and to false when the slot is locked or empty. It
		/// starts as true before the first SetData.
		/// </summary>
		public bool isNull = true;

		public HeroItem(Transform mTransform)
		{
			itemObj = mTransform.gameObject;
			lable = mTransform.Find("Label").GetComponent<UILabel>();
			lock_sp = mTransform.Find("lock").GetComponent<UISprite>();
			heroIcon = new InstanceIconItem(mTransform.Find("HeroIcon"), IconType.Icon_hero);
		}

		public void SetData(HeroUnit heroUnit, int location = 0)
		{
			this.heroUnit = heroUnit;
			// The lock state comes only from whether the location is open, so a locked slot
			// ignores any heroUnit passed in. The unit is still stored in the field.
			isLock = !ALDAREX.GameDataMgr.arenaInterServiceData.IsOpenLocation(location);
			if (isLock)
			{
				lable.text = ALDAREX.GameDataMgr.arenaInterServiceData.GetNoOpenContent(location);
				heroIcon.mTransform.gameObject.SetActive(false);
				lock_sp.spriteName = "weikaifangkuangjia";
				isNull = false;
				return;
			}
			// Clears any text left from an earlier locked state before the empty or occupied case
			// is drawn.
			lable.text = "";
			if (heroUnit == null)
			{
				isNull = false;
				heroIcon.mTransform.gameObject.SetActive(false);
				lock_sp.gameObject.SetActive(true);
				lock_sp.spriteName = "weixuanzhongkuangjia";
			}
			else
			{
				isNull = true;
				lable.text = "";
				heroIcon.mTransform.gameObject.SetActive(true);
				// The icon is filled in a callback given to SetIconType, using the captured
				// heroUnit.
				heroIcon.SetIconType(delegate
				{
					heroIcon.HeroIcon.Initialize(heroUnit);
					heroIcon.HeroIcon.SetActiveStars((int)heroUnit.starLevel, (int)heroUnit.heroAwakeLv);
					heroIcon.HeroIcon.SetActiveLevel(EString.EFormat("{0}", heroUnit.lv));
					heroIcon.HeroIcon.SetJinhuaLv(heroUnit.quatily);
				});
			}
		}
	}

	public HeroItem[] heroItems;

	public UILabel power_txt;

	public UILabel skill_txt;

	public UILabel content_txt;

	public BattleHeroGroupView(GameObject go)
	{
		power_txt = go.transform.Find("Obj_fight/power").GetComponent<UILabel>();
		skill_txt = go.transform.Find("skill").GetComponent<UILabel>();
		content_txt = go.transform.Find("content").GetComponent<UILabel>();
		// Seven slots, found by fixed child paths; a missing child makes the constructor throw.
		heroItems = new HeroItem[7];
		heroItems[0] = new HeroItem(go.transform.Find("item/item1"));
		heroItems[1] = new HeroItem(go.transform.Find("item/item2"));
		heroItems[2] = new HeroItem(go.transform.Find("item/item3"));
		heroItems[3] = new HeroItem(go.transform.Find("item/item4"));
		heroItems[4] = new HeroItem(go.transform.Find("item/item5"));
		heroItems[5] = new HeroItem(go.transform.Find("item/item6"));
		heroItems[6] = new HeroItem(go.transform.Find("item/item7"));
	}
}
