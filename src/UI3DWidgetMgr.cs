using UnityEngine;

/// <summary>
/// Places UI widgets over objects of the 3D scene.
/// </summary>
public static class UI3DWidgetMgr
{
	/// <summary>The point of the UI camera's world that shows over a point of the scene.</summary>
	public static Vector3 WorldToNgui(Vector3 position)
	{
		Vector3 screen = Camera.main.WorldToScreenPoint(position);
		screen.z = 0f;
		return UICamera.currentCamera.ScreenToWorldPoint(screen);
	}
}
