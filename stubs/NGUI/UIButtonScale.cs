// Part of the stand-in for the NGUI widget kit: a button's press scaling, which nothing draws here.
using UnityEngine;

public class UIButtonScale : MonoBehaviour
{
}
