/*
 * Shows one opponent's head and name in a fight slot. Hide turns it into an empty slot by swapping
 * the background sprite, hiding the icon and clearing the name.
 */
using System;
using UnityEngine;
using CEvent;

namespace UI
{
	public class CrossArena5V5FightEnemyItem : ItemBase
	{
		public UISprite playerBG;
		public GameObject playerIcon;
		public UILabel playerName;
		public InstanceIconItem icon;

		public override void OnAwake(GameObject viewGO)
		{
			base.OnAwake(viewGO);

			playerBG = mTransform.GetComponent<UISprite>();
			playerIcon = mTransform.Find("PlayerIcon").gameObject;
			playerName = mTransform.Find("PlayerName").GetComponent<UILabel>();
			icon = new InstanceIconItem (playerIcon.gameObject, IconType.Icon_player);
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			playerBG = null;
			playerIcon = null;
			playerName = null;
			// icon is dereferenced here, so OnDestroy assumes OnAwake ran.
			icon.Clear ();
			icon = null;
		}

		public void UpdateItem(CrossArena5V5EnemyUnit unit)
		{
			playerIcon.SetActive (true);
			playerBG.spriteName = "tiaozhanyulange1";

			icon.SetIconType (() => {
				icon.PlayerIcon.InitHeadOrFrame (unit.head, unit.headFrame);
			});

			// The pattern strips bracketed tags made of word characters, so "[ff0000]Name" shows
			// as "Name".
			playerName.text = Util.Replace (unit.roleName, "\\[\\w*\\d*\\]", "");
		}

		public void Hide()
		{
			playerBG.spriteName = "tiaozhanyulange4";
			playerIcon.SetActive (false);
			playerName.text = "";
		}
	}
}
