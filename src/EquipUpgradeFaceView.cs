/*
 * Gives the upgrade panel's mediator its view type.
 */
using UnityEngine;
using UI;

public class EquipUpgradeFaceView : EquipUpgradeUIPanel
{

}
