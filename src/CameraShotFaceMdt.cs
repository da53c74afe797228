/*
 * Hides the tile UI while the camera-shot panel is open and restores it on close. The jump button
 * broadcasts a done event.
 */
using CEvent;
using UI;
using UnityEngine;
using DRARIRO;

	public class CameraShotFaceMdt : UI.MediatorBase<CameraShotUIPanel>
	{
		#region 属性

		public override PanelVO uiData
		{
			get { return PanelData.GetPanelVO(PanelID.CameraShotFace); }
		}

		#endregion

		public override void OnInit()
		{
			UIEventListener.Get(view.Button_jump_go).onClick = OnJumpCameraShot;
		}

		public override void OnOpen()
		{
			ZEventCenter.DispatchEvent(new ZEvent("UI_TILE_VISIBLE", false)); //不然某些界面被遮盖
		}

		public override void OnClose()
		{
			ZEventCenter.DispatchEvent(new ZEvent("UI_TILE_VISIBLE", true)); //不然某些界面被遮盖
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
		}

		private void OnJumpCameraShot(GameObject go)
		{
			Debug.Log("Jump");
			// Only broadcasts the event; this handler does not close the panel.
			ZEventCenter.DispatchEvent(new ZEvent("CAMERASHOTJUMP_DONE"));
		}
	}
