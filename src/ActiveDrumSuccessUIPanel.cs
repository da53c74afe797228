/*
 * Finds the Ensure_go child when the panel wakes and clears the reference on destroy; other code
 * reaches that object through the public field.
 */
using UnityEngine;
using UI;

	/// <summary>
	/// 战鼓激活成功提示
	/// </summary>
	public class ActiveDrumSuccessUIPanel : PanelBase
	{
		[HideInInspector]
		public UnityEngine.GameObject Ensure_go;

		override public void OnAwake( GameObject viewGO )
		{
			base.OnAwake (viewGO);
			Ensure_go = mTransform.transform.Find("Ensure_go").gameObject;
		}

		override public void OnDestroy()
		{
			base.OnDestroy();
			Ensure_go = null;
		}

	}
