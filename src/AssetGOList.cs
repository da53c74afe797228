using UnityEngine;

/// <summary>
/// The prefabs that a screen's prefab keeps for its items (a row template, an icon, ...), set in
/// the prefab.
/// </summary>
public class AssetGOList : MonoBehaviour
{
	public GameObject[] goList = new GameObject[0];
}
