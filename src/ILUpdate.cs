using System;
using UnityEngine;

/// <summary>
/// Calls the update that is set on it once each frame, from a hidden object of the frame loop.
/// </summary>
public class ILUpdate : MonoBehaviour
{
	private static Action update;

	public static void SetILUpdate(Action action)
	{
		update = action;
		GameObject go = new GameObject("ILUpdate");
		UnityEngine.Object.DontDestroyOnLoad(go);
		go.AddComponent<ILUpdate>();
	}

	void Update()
	{
		if (update != null)
		{
			update();
		}
	}
}
