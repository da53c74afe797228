/*
 * Declares NationalBoxFaceView as an empty subclass of NationalBoxUIPanel with no members of its
 * own.
 */
using UnityEngine;
using UI;

public class NationalBoxFaceView : NationalBoxUIPanel
{
}
