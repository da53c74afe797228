using UnityEngine;
using UI;
using ILFramework;
using DRARIRO;
using ALDAREX;

/// <summary>
/// PVP combat view with no members of its own.
/// </summary>
public class Combat_PVPFaceView : CombatUI_PVPPanel
{
}
