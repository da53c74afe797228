/*
 * Adds nothing of its own to GrabInterServiceAreaRankUIPanel.
 */
using UnityEngine;
using DRARIRO;

public class GrabInterServiceAreaRankFaceView : GrabInterServiceAreaRankUIPanel
{
}
