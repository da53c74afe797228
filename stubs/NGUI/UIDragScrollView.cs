// Part of the stand-in for the NGUI widget kit: hands drags on an object to a scroll view.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;
}
