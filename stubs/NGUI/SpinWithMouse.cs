// Part of the stand-in for the NGUI widget kit: turns a target when the object is dragged.
using UnityEngine;

public class SpinWithMouse : MonoBehaviour
{
    public Transform target;
}
