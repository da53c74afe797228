/*
 * Shows a camp fight result: our win count, the enemy's score, reward icons and the lead hero's
 * model playing its win animation. OnInit makes one goods icon item per grid child and wires the
 * back button to leave the level. OnOpen binds the avatar display, listens for "FightWinData" and
 * sends the finish check once when SetData asked for it. ResFinish fills the labels and icons;
 * LoadIcon then sets each icon's count from the finish data.
 */
using System.Collections.Generic;
using UnityEngine;
namespace UI
{
	public class CampFightFinishFaceMdt : MediatorBase<CampFightFinishUIPanel>
	{
		private bool IsReqCheckFinish;
		private List<InstanceIconItem> iconList = new List<InstanceIconItem>();

		public override PanelVO uiData
		{
			get
			{
				return PanelData.GetPanelVO(PanelID.CampFightFinishFace);
			}
		}

		/// <summary>
		/// datas[0] is unboxed as a bool; a null or empty array leaves the earlier value.
		/// </summary>
		public override void SetData(params object[] datas)
		{
			if (datas != null && datas.Length > 0)
			{
				this.IsReqCheckFinish = (bool)datas[0];
			}
		}

		public override void OnInit()
		{
			JSUtil.SetAnchor(view.mTransform.Find("Texture_BJ").GetComponent<UITexture>(), 256, -552, -2, 2, this.go, 2);
			JSUtil.SetAnchor(view.mTransform.Find("background").GetComponent<UITexture>(), 540, -540, -2, 2, this.go, 2);
			for (int i = 0; i < view.Grid_grd.transform.childCount; i++)
			{
				var item = new InstanceIconItem(view.Grid_grd.transform.GetChild(i), IconType.Icon_goods);
				this.iconList.Add(item);
			}
			UIEventListener.Get(view.Button_back_go).onClick = (GameObject go) =>
			{
				ALDAREX.GameDataMgr.levelData.ExitCheckPoint();
			};
		}
		public override void OnOpen()
		{
			view.Fbx_hero_fbx.Bind(UIModelDisplayType.Avatar);
			// This listener is added on each open and removed in OnClose, so only one is active
			// while the panel is open.
			CEvent.ZEventCenter.AddEventListener("FightWinData", this.ResFinish);
			if (this.IsReqCheckFinish)
			{
				this.IsReqCheckFinish = false;
				GameMgr.instance.ReqCheckFinish();
			}
		}
		public override void OnClose()
		{
			view.Fbx_hero_fbx.UnBind();
			CEvent.ZEventCenter.RemoveEventListener("FightWinData", this.ResFinish);
		}
		/// <summary>
		/// Clears each icon item before emptying the list that OnInit filled.
		/// </summary>
		public override void OnDestroy()
		{
			base.OnDestroy();
			for (int i = 0; i < this.iconList.Count; i++)
			{
				this.iconList[i].Clear();
			}
			this.iconList.Clear();
		}
		private void ResFinish(CEvent.ZEvent ev)
		{
			CFPlayerUnit player = ALDAREX.GameDataMgr.campFightData.GetPlayerUnit(false);
			view.Label_winTip_txt.text = JSUtil.FormatUIString(4001, player.winCount);

			ResChapterFinishData data = ALDAREX.LevelMgr.resFinishData;
			// Without finish data the enemy score and icons keep their earlier state, but the win
			// count and the model still update.
			if (data != null)
			{
				CFPlayerUnit enemyplayer = ALDAREX.GameDataMgr.campFightData.GetPlayerUnit(ALDAREX.GameDataMgr.campFightData.CurEnemyPlayerID, false);
				view.Label_integral_txt.text = JSUtil.FormatUIString(4002, enemyplayer.winScore);
				for (int i = 0; i < this.iconList.Count; i++)
				{
					// Icons beyond the reward count are cleared so no leftovers from an earlier
					// result remain.
					if (i < data.itemList.Count)
					{
						this.iconList[i].SetIconType(data.itemList[i].id, this.LoadIcon);
					}
					else
					{
						this.iconList[i].Clear();
					}
				}
			}
			UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.Avatar, ALDAREX.GameDataMgr.playerData.Fighting[0].heroID, LoadModelFinish);
		}
		/// <summary>
		/// Scans every reward entry; with duplicate ids the last entry's count wins rather than a
		/// sum, and no match shows 0. The cast works because OnInit built every item as Icon_goods.
		/// </summary>
		private void LoadIcon(UI_Icon icon)
		{
			uint amount = 0;
			for (int i = 0; i < ALDAREX.LevelMgr.resFinishData.itemList.Count; i++)
			{
				if (ALDAREX.LevelMgr.resFinishData.itemList[i].id == icon.UID)
				{
					amount = ALDAREX.LevelMgr.resFinishData.itemList[i].num;
				}
			}
			((UI_Icon_goods)icon).SetGoodNum(amount);
			ZMG.SoundMgr.PlaySound(248);
		}

		private void LoadModelFinish()
		{
			HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)(ALDAREX.GameDataMgr.playerData.Fighting[0].heroID));
			UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.Avatar, (int)hero.id);
			UIModelDisplayMgr.Instance.SetTransform(hero.OffsetPos, hero.OffsetRot, UIModelDisplayType.Avatar, (int)hero.id, 1);
			UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Avatar, (int)hero.id, AnimationRunner.AniType.WIN);
		}

	}
}
