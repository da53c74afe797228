using UnityEngine;

/// <summary>
/// An effect of an effect prefab shown through the prefab's UITexture. Init readies it each time
/// it is shown; effects are a renderer's work, and nothing is drawn here, so there is nothing to
/// ready.
/// </summary>
public class UIEffect : MonoBehaviour
{
	public void Init()
	{
	}
}
