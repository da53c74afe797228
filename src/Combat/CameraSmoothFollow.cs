// Written from the callers of the first commit because the combat engine was not in it.
using UnityEngine;

/// <summary>
/// The fight camera's follow mode; callers switch it on and off through enabled. Nothing is drawn.
/// </summary>
public class CameraSmoothFollow : MonoBehaviour
{
}
