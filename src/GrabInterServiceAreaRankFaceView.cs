using UnityEngine;
using DRARIRO;
using ALDAREX;

/// <summary>
/// This class only exposes the generated panel.
/// </summary>
public class GrabInterServiceAreaRankFaceView : GrabInterServiceAreaRankUIPanel
{
}
