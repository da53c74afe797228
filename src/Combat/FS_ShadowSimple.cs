// Written from the callers of the first commit because the combat engine was not in it.
using UnityEngine;

/// <summary>
/// The blob shadow under a model: its height over the ground and its radius. Nothing is drawn.
/// </summary>
public class FS_ShadowSimple : MonoBehaviour
{
    public float shadowHoverHeight;
    public float girth;
}
