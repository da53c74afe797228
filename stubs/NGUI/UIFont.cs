// Part of the stand-in for the NGUI widget kit: a bitmap font.
using UnityEngine;

public class UIFont : MonoBehaviour
{
}
