using UnityEngine;

/// <summary>
/// The prefabs that a screen's prefab keeps for its items (a row template, an icon, ...), set in
/// the prefab. A blank placeholder prefab (its art is not here) sets none: it keeps blank prefabs
/// for the items that the screens take from it.
/// </summary>
public class AssetGOList : MonoBehaviour
{
	public GameObject[] goList = new GameObject[0];

	void Awake()
	{
		if (goList.Length == 0)
			goList = new GameObject[] { Resources.Load<GameObject>(name + "/item0"), Resources.Load<GameObject>(name + "/item1") };
	}
}
