/*
 * Adds nothing of its own; every behaviour comes from PetUpgrowUIPanel.
 */
using ZMG;
using UI;
using UnityEngine;

public class PetUpgrowView : PetUpgrowUIPanel
{
}
