/*
 * Adds no members; all behaviour comes from CombatUI_AIS_PVPPanel.
 */
using UnityEngine;
using UI;
using DRARIRO;

public class Combat_AIS_PVPFaceView : CombatUI_AIS_PVPPanel
{
}
