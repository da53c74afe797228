using UI;
using UnityEngine;

namespace ALDAREX.view
{
	/// <summary>
	/// View for the cutscene screen; it adds nothing beyond ItemBase.
	/// </summary>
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
}
