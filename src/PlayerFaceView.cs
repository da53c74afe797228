/*
 * Adds a player-type icon item, built on the head slot, to the profile panel view.
 */
using UnityEngine;

	public class PlayerFaceView : PlayerUIPanel
	{
		public InstanceIconItem Inicon_head_inicon;

		public override void OnAwake(GameObject viewGO)
		{
			base.OnAwake(viewGO);
			Inicon_head_inicon = new InstanceIconItem(Inicon_head_go.transform, IconType.Icon_player);
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			// Clears the icon item before dropping the reference.
			Inicon_head_inicon.Clear();
			Inicon_head_inicon = null;
		}
	}
