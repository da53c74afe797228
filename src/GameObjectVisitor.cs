using UnityEngine;

/// <summary>
/// Finds objects under a game object.
/// </summary>
public static class GameObjectVisitor
{
	/// <summary>The first descendant named name, searched depth first, else the child that Find gives, or null.</summary>
	public static GameObject FindChild(this GameObject parent, string name)
	{
		Transform found = MonoBehaviourVisitor.FindChild(parent.transform, name) ?? parent.transform.Find(name);
		return found != null ? found.gameObject : null;
	}
}
