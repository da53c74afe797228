using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The prefabs that a screen's prefab keeps for its items (a row template, an icon, ...), set in
/// the prefab.
/// </summary>
public class AssetGOList : MonoBehaviour
{
	public List<GameObject> goList = new List<GameObject>();
}
