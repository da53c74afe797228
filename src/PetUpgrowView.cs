using ZMG;
using UI;
using UnityEngine;
using ALDAREX;
using JSONClass;

/// <summary>
/// Adds nothing to PetUpgrowUIPanel; all behaviour comes from the base.
/// </summary>
public class PetUpgrowView : PetUpgrowUIPanel
{
}
