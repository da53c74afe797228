/*
 * Shows an escort run result: a success or failure title, then hurt rows for our fighting heroes
 * and for enemy heroes. SetData must run before OnOpen, since the stored flag picks the title, the
 * halo and the rewards flag. OnOpen asks for the finish check, then builds one HeroHurtItem per
 * shown slot and fills each with a hero's damage and its side's total. OnClose and OnDestroy clear
 * the item lists.
 */
using System.Collections.Generic;
using UnityEngine;
using DRARIRO;
namespace UI
{
	public class BiaocheFinishFaceMdt : MediatorBase<BiaocheFinishUIPanel>
	{
		private List<HeroHurtItem> heroHurtItemList = new List<HeroHurtItem>();
		private List<HeroHurtItem> enemyHurtItemList = new List<HeroHurtItem>();
		public override PanelVO uiData
		{
			get
			{
				return PanelData.GetPanelVO(PanelID.BiaocheFinishFace);
			}
		}

		/// <summary>
		/// Only 1 counts as success; any other value shows the failure title and hides the halo.
		/// </summary>
		private int openPanelType_win_or_lose;
		public void SetData(int optype)
		{
			this.openPanelType_win_or_lose = optype;
		}
		public override void OnInit()
		{
			JSUtil.SetAnchor(view.mTransform.Find("TextureBG").GetComponent<UITexture>(), 265, -557, -2, 2, this.go, 2);
			UIEventListener.Get(view.Button_close_go).onClick = this.OnClickCloseBtn;
		}
		public override void OnOpen()
		{
			GameMgr.instance.ReqCheckFinish();

			ALDAREX.GameDataMgr.biaocheData.IsShowRewardPanel = (this.openPanelType_win_or_lose == 1);

			if (this.openPanelType_win_or_lose == 1)
			{
				view.Sprite_tile_sp.spriteName = "yabiaochenggong";
				view.Texture_guangquan_tex.gameObject.SetActive(true);
			}
			else
			{
				view.Sprite_tile_sp.spriteName = "yabiaoshibai";
				view.Texture_guangquan_tex.gameObject.SetActive(false);
			}

			UpdateHeroHurtItem();
			UpdateEnemyHurtItem();
		}

		private void UpdateHeroHurtItem()
		{
			List<HeroUnit> fightingHeroList = ALDAREX.GameDataMgr.playerData.GetHeroUnitList_fighting4();

			// Makes an item for each slot that has a hero and hides the other slots. Items are
			// appended on every open, which is why OnClose clears the list.
			for (int i = 0; i < view.Grid_hero_list.Count; i++)
			{
				if (i < fightingHeroList.Count)
				{
					var item = new HeroHurtItem();
					item.OnAwake(view.Grid_hero_list[i]);
					this.heroHurtItemList.Add(item);
				}

				view.Grid_hero_list[i].SetActive(i < fightingHeroList.Count);
			}

			// Each side's total is summed as a double and passed to every row next to that hero's
			// own damage.
			double totalhurt = 0;
			for (int i = 0; i < fightingHeroList.Count; i++)
			{
				HeroUnit hero = fightingHeroList[i];
				totalhurt += hero.hurt;
			}

			for (int i = 0; i < fightingHeroList.Count; i++)
			{
				HeroUnit hero = fightingHeroList[i];
				heroHurtItemList[i].UpdateView(hero.id, hero.lv, hero.hurt, totalhurt);
			}
		}

		private void UpdateEnemyHurtItem()
		{
			List<HeroUnit> fightingHeroList = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.GetHeroList();
			List<HeroUnit> usedHeroList = new List<HeroUnit>();

			for (int i = 0; i < fightingHeroList.Count; i++)
			{
				// Only enemy heroes whose location is 4 or lower are shown and counted in the
				// total.
				if (fightingHeroList[i].location <= 4)
				{
					usedHeroList.Add(fightingHeroList[i]);
				}
			}

			for (int i = 0; i < view.Grid_enemy_list.Count; i++)
			{
				if (i < usedHeroList.Count)
				{
					var item = new HeroHurtItem();
					item.OnAwake(view.Grid_enemy_list[i]);
					this.enemyHurtItemList.Add(item);
				}

				view.Grid_enemy_list[i].SetActive(i < usedHeroList.Count);
			}

			double totalhurt = 0;
			for (int i = 0; i < usedHeroList.Count; i++)
			{
				HeroUnit hero = usedHeroList[i];
				totalhurt += hero.hurt;
			}

			// The loop is bounded by the smaller of the item count and the hero count, so heroes
			// beyond the slot count get no row.
			for (int i = 0; i < Mathf.Min(this.enemyHurtItemList.Count, usedHeroList.Count); i++)
			{
				HeroUnit hero = usedHeroList[i];
				enemyHurtItemList[i].UpdateView(hero.id, hero.lv, hero.hurt, totalhurt);
			}
		}
		/// <summary>
		/// Clears both lists so the next OnOpen starts from fresh items.
		/// </summary>
		public override void OnClose()
		{
			UI.ItemBase.ClearItemBase(this.heroHurtItemList);
			UI.ItemBase.ClearItemBase(this.enemyHurtItemList);
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			UI.ItemBase.ClearItemBase(this.heroHurtItemList);
			UI.ItemBase.ClearItemBase(this.enemyHurtItemList);
		}
		private void OnClickCloseBtn(GameObject go)
		{
			ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
		}
	}
}
