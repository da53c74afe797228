using System.Collections.Generic;
using UnityEngine;

namespace ZMG
{
	/// <summary>
	/// The objects that stand through every scene: the UI root that screens are put under, which
	/// holds the UI camera; and the touch locks, kept by key: the UI takes touches while no 2D lock is
	/// held, the scene while no 3D lock is held.
	/// </summary>
	public static class GlobalGOMgr
	{
		private static Transform root;
		private static Camera camera;
		private static List<string> locks2D = new List<string>();
		private static List<string> locks3D = new List<string>();

		public static Transform uiparent
		{
			get
			{
				if (root == null)
				{
					GameObject go = new GameObject("UI Root");
					Object.DontDestroyOnLoad(go);
					root = go.transform;
					// As NGUI's UI root: a layout 1080 high fills the camera's two units of height.
					root.localScale = Vector3.one * (2f / 1080);
					// The UI camera stands on the root, above every screen, as the screens look for it among their
					// parents; its child "Camera" holds the main city's UI.
					new GameObject("Camera").transform.parent = root;
					camera = go.AddComponent<Camera>();
					go.AddComponent<UICamera>();
				}
				return root;
			}
		}

		public static Camera uiCamera
		{
			get { return uiparent != null ? camera : null; }
		}

		public static void Lock2DTouchEvent(string key)
		{
			locks2D.Add(key);
			Set2DTouch(false);
		}

		public static void UnLock2DTouchEvent(string key)
		{
			locks2D.Remove(key);
			Reduction2DTouchEvent();
		}

		public static void Lock3DTouchEvent(string key)
		{
			locks3D.Add(key);
		}

		public static void UnLock3DTouchEvent(string key)
		{
			locks3D.Remove(key);
		}

		/// <summary>
		/// Lets the UI take touches while locks are held, until Reduction2DTouchEvent.
		/// </summary>
		public static void ForeUnLock2DTouchEvent()
		{
			Set2DTouch(true);
		}

		public static void Reduction2DTouchEvent()
		{
			Set2DTouch(locks2D.Count == 0);
		}

		public static void ClearLock()
		{
			locks2D.Clear();
			locks3D.Clear();
			Set2DTouch(true);
		}

		private static void Set2DTouch(bool enabled)
		{
			UICamera touch = uiCamera.GetComponent<UICamera>();
			if (touch != null)
			{
				touch.enabled = enabled;
			}
		}
	}
}
