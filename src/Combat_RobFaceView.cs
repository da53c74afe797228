using UnityEngine;
using UI;
using ILFramework;
using DRARIRO;
using ALDAREX;

/// <summary>
/// Raid combat view with no members of its own.
/// </summary>
public class Combat_RobFaceView : CombatUI_RobPanel
{

}
