/*
 * Adds no members; the mediator's view fields come from CombatUI_RobPanel.
 */
using UnityEngine;
using UI;
using DRARIRO;

public class Combat_RobFaceView : CombatUI_RobPanel
{

}
