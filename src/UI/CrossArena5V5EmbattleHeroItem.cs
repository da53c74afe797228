/*
 * Shows one hero in the 5v5 lineup picker and moves it into or out of a team on click. UpdateItem
 * stores the hero and reads its fighting state into isSelect. OnIconClick toggles that flag, then
 * either places the hero through AddHero in the first free slot of team one and then team two, or
 * removes it from the fighting data. While either team's group id is 1, every click is refused.
 */
using UnityEngine;
using CEvent;
using ZMG;

namespace UI
{
	public class CrossArena5V5EmbattleHeroItem : ItemBase
	{
		public GameObject HeroIcon;
		private UILabel HeroName_txt;
		private UISprite Element_sp;
		private GameObject Select_go;
		private InstanceIconItem InsIcon;
		private bool isSelect;
		private HeroUnit heroUnit;

		private CrossArena5V5Data data;

		public override void OnAwake(GameObject viewGO)
		{
			base.OnAwake(viewGO);

			data = ALDAREX.GameDataMgr.crossArena5V5Data;

			HeroName_txt = mTransform.Find("HeroName_txt").GetComponent<UILabel>();
			Element_sp = mTransform.Find("Element_sp").GetComponent<UISprite>();
			Select_go = mTransform.Find("Select_go").gameObject;
			HeroIcon = mTransform.Find ("HeroIcon").gameObject;
			InsIcon = new InstanceIconItem (HeroIcon, IconType.Icon_hero);
			mTransform.localRotation = Quaternion.Euler (new Vector3(0,0,-90));
			mTransform.localScale = new Vector3 (0.7f,0.7f,0);
			UIEventListener.Get (HeroIcon).onClick = OnIconClick;
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			data = null;
			HeroName_txt = null;
			Element_sp = null;
			Select_go = null;
			HeroIcon = null;
			InsIcon = null;
			heroUnit = null;
		}

		/// <summary>
		/// 点击英雄头像后 添加到编队第一个位置
		/// </summary>
		/// <param name="go">Go.</param>
		private void OnIconClick(GameObject go)
		{
			if (data.team1GroupID == 1 || data.team2GroupID == 1)
			{
				ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)1,0,JSUtil.FormatUIString(43113));
				return;
			}

			// isSelect is flipped first and flipped back on each path that refuses the change.
			isSelect = !isSelect;

			if (isSelect)
			{
				// A team is tried only while its group id is 0. If neither team takes the hero,
				// message 50520 is shown.
				if (data.team1GroupID == 0)
				{
					if(AddHero (data.oneHeroGroup, 1))
						return;
					
				}
				if (data.team2GroupID == 0)
				{
					if (AddHero(data.twoHeroGroup, 2))
						return;
				}
				ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)1,0,JSUtil.FormatUIString(50520));
				isSelect = !isSelect;
			}
			else
			{
				// heroUnit must have been set by UpdateItem before any click. A hero for which
				// IsSign is true cannot be removed.
				if (data.IsSign ((int)heroUnit.id))
				{
					ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)1,0,JSUtil.FormatUIString(43113));
					isSelect = !isSelect;
					return;
				}

				ALDAREX.GameDataMgr.crossArena5V5Data.RemoveHeroToFighting((int)heroUnit.id);
			}
		}

		/// <summary>
		/// Writes the hero into the first entry whose heroID is 0 and returns true, or returns
		/// false when the group has no empty entry. location is 1-based, so a hero placed in entry
		/// 2 gets location 3.
		/// </summary>
		public bool AddHero(Fighting[] heroGroup, uint teamID)
		{
			for (int i = 0; i < heroGroup.Length; i++)
			{
				//有空位
				if (heroGroup [i].heroID == 0)
				{
					ALDAREX.GameDataMgr.heroData.GetHeroUnitSer (heroUnit.id);
					heroGroup [i].heroID = (int)heroUnit.id;
					heroGroup [i].heroAwakenLv = (int)heroUnit.heroAwakeLv;
					heroGroup [i].star = (int)heroUnit.starLevel;
					heroGroup [i].evolveLevel = (int)heroUnit.quatily;
					heroGroup [i].location = ((uint)i + 1);
					heroGroup [i].team = teamID;
					heroGroup [i].power = (int)heroUnit.power;
					return true;
				}
			}
			return false;
		}

		public void UpdateItem(HeroUnit heroUnit)
		{
			this.heroUnit = heroUnit;

			InsIcon.SetIconType(() => {
				InsIcon.HeroIcon.Initialize (heroUnit);
				InsIcon.HeroIcon.SetQuatily ((int)heroUnit.quatily);
				InsIcon.HeroIcon.SetActiveStars ((int)heroUnit.starLevel, (int)heroUnit.heroAwakeLv);
				InsIcon.HeroIcon.SetActiveLevel (EString.EFormat ("{0}", heroUnit.lv));
			});

			HeroName_txt .text = heroUnit.name;
			Element_sp.spriteName = HeroData.GetHeroElement (heroUnit.HeroElement);
			// The initial selection state comes from the fighting data rather than from earlier
			// clicks.
			isSelect = ALDAREX.GameDataMgr.crossArena5V5Data.IsFighting ((int)heroUnit.id);
			Select_go.gameObject.SetActive (isSelect);
		}
			
	}
}
