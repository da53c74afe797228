/*
 * Item wrapper whose awake and destroy only call through to ItemBase.
 */
using UI;
using UnityEngine;

	public class CameraShotFaceView : ItemBase
	{
		public override void OnAwake(GameObject viewGO)
		{
			base.OnAwake(viewGO);
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
		}
	}
