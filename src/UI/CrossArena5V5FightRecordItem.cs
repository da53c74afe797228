/*
 * Shows one opponent's record row: head, cleaned-up name and a strip of ten result markers.
 * UpdateItem picks the enemy list of the current team. UpdateState maps each of the ten positions
 * to a code, and its two-argument overload turns that code into a lower background sprite and an
 * optional upper result sprite.
 */
using System;
using UnityEngine;
using CEvent;

namespace UI
{
	public class CrossArena5V5FightRecordItem : ItemBase
	{
		/// <summary>
		/// 0~9减去数量
		/// </summary>
		public int index;

		private UISprite playerBG;
		private GameObject playerIcon;
		private UILabel playerName;
		private InstanceIconItem icon;
		private GameObject DownStateGo;
		private GameObject UpStateGo;
		private UISprite[] downStateArr;
		private UISprite[] UpStateArr;

		private CrossArena5V5EnemyUnit unit;

		public override void OnAwake(GameObject viewGO)
		{
			base.OnAwake(viewGO);

			playerBG = mTransform.Find("PlayerIconBG").GetComponent<UISprite>();
			playerIcon = mTransform.Find("PlayerIcon").gameObject;
			playerName = mTransform.Find("PlayerName").GetComponent<UILabel>();
			DownStateGo = mTransform.Find("DownStateGo").gameObject;
			UpStateGo = mTransform.Find("UpStateGo").gameObject;
			// GetComponentsInChildren returns sprites in hierarchy order and includes any on the
			// container itself. UpdateState indexes these arrays directly, so each needs at least
			// ten entries in marker order.
			downStateArr = mTransform.Find("DownStateGo").GetComponentsInChildren<UISprite>();
			UpStateArr = mTransform.Find("UpStateGo").GetComponentsInChildren<UISprite>();
			icon = new InstanceIconItem (playerIcon.gameObject, IconType.Icon_player);
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			playerBG = null;
			playerIcon = null;
			playerName = null;
			icon.Clear ();
			icon = null;
			for (int i = 0; i < downStateArr.Length; i++)
			{
				downStateArr [i] = null;
			}
			downStateArr = null;

			for (int i = 0; i < UpStateArr.Length; i++)
			{
				UpStateArr [i] = null;
			}
			UpStateArr = null;
		}

		public void UpdateItem(CrossArena5V5EnemyUnit unit)
		{
			this.unit = unit;
			mTransform.gameObject.SetActive (true);
			icon.SetIconType (() => {
				icon.PlayerIcon.InitHeadOrFrame (unit.head, unit.headFrame);
			});
			playerName.text = Util.Replace (unit.roleName, "\\[\\w*\\d*\\]", "");

			// Team 1 reads enemyOneList; any other team id reads enemyTwoList.
			if (ALDAREX.GameDataMgr.crossArena5V5Data.curTeamID == 1)
			{
				UpdateState(ALDAREX.GameDataMgr.crossArena5V5Data.enemyOneList);
			}
			else
			{
				UpdateState(ALDAREX.GameDataMgr.crossArena5V5Data.enemyTwoList);
			}
		}

		/// <summary>
		/// 更新10个战斗状态
		/// </summary>
		/// <param name="enemyList">Enemy list.</param>
		void UpdateState(System.Collections.Generic.List<CrossArena5V5EnemyUnit> enemyList)
		{
			// The position equal to index gets -1, positions inside the list get the result
			// against that enemy, and the rest get -2. With index 3 and six enemies, slot 3 is -1,
			// slots 0 to 2, 4 and 5 are looked up, and slots 6 to 9 are -2.
			for (int i = 0; i < 10; i ++)
			{
				//自己的位置
				if (i == index)
				{
					UpdateState(i, -1);
				}
				else
				{
					if (i < enemyList.Count)
					{
						int state = unit.GetWinOrLose (enemyList [i].cch, enemyList [i].roleID, enemyList [i].teamID);
						UpdateState (i, state);
					}
					else
					{
						UpdateState (i, -2);
					}
				}
			}
		}

		/// <summary>
		/// 更新单个状态
		/// </summary>
		/// <param name="index">Index.</param>
		void UpdateState(int index, int state)
		{
			// Here index is the parameter, which shadows the field. Codes 1 and 2 show an upper
			// sprite; every other code hides it.
			playerBG.spriteName = "tiaozhanyulange1";
			// 自己
			if (state == -1)
			{
				downStateArr[index].spriteName = "tiaozhanyulange2";
			}
			else if (state == -2)
			{
				downStateArr[index].spriteName = "tiaozhanyulange4";
			}
			else
			{
				downStateArr[index].spriteName = "tiaozhanyulange1";
			}

			if (state == 1)
			{
				UpStateArr [index].gameObject.SetActive (true);
				UpStateArr [index].spriteName = "tiaozhan1";
			}
			else if (state == 2)
			{
				UpStateArr [index].gameObject.SetActive (true);
				UpStateArr [index].spriteName = "tiaozhan2";
			}
			else
				UpStateArr [index].gameObject.SetActive (false);
		}

		public void Hide()
		{
			mTransform.gameObject.SetActive (false);
		}
	}
}
