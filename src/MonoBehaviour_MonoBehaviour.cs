using UnityEngine;

/// <summary>
/// Adds components to the object of a given component.
/// </summary>
public static class MonoBehaviour_MonoBehaviour
{
	public static T AddComponent<T>(this Component component) where T : Component
	{
		return component.gameObject.AddComponent<T>();
	}
}
