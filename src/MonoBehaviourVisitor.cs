using UnityEngine;

/// <summary>
/// Finds objects under a component's object.
/// </summary>
public static class MonoBehaviourVisitor
{
	/// <summary>The first descendant named name, searched depth first, else the child that Find gives, or null.</summary>
	public static Transform FindChild(Component parent, string name)
	{
		return FindChild(parent.transform, name) ?? parent.transform.Find(name);
	}

	private static Transform FindChild(Transform parent, string name)
	{
		for (int i = 0; i < parent.childCount; i++)
		{
			Transform child = parent.GetChild(i);
			if (child.name == name)
			{
				return child;
			}
			Transform found = FindChild(child, name);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}
}
