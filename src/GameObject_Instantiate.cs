using UnityEngine;

/// <summary>
/// Copies game objects.
/// </summary>
public static class GameObject_Instantiate
{
	/// <summary>A copy of original with its children and components, at the root.</summary>
	public static T Instantiate<T>(this T original) where T : Object
	{
		return Object.Instantiate(original);
	}
}
