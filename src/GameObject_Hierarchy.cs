using UnityEngine;

/// <summary>
/// Moves game objects in the hierarchy.
/// </summary>
public static class GameObject_Hierarchy
{
	/// <summary>
	/// Puts child under parent; with resetTransform its local position, rotation and scale are
	/// reset, so it sits at the parent's origin.
	/// </summary>
	public static void ChangeParent(this GameObject child, GameObject parent, bool resetTransform = false)
	{
		child.transform.parent = parent.transform;
		if (resetTransform)
		{
			child.transform.localPosition = Vector3.zero;
			child.transform.localRotation = Quaternion.identity;
			child.transform.localScale = Vector3.one;
		}
	}
}
