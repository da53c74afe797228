/*
 * Empty subclass that adds nothing to its panel base class.
 */
using UnityEngine;

public class ArenaInterServiceHelpInfoFaceView : ArenaInterServiceHelpInfoPanel
{

}
