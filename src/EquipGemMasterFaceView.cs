/*
 * Uses the gem master panel base unchanged, adding no members.
 */
using UnityEngine;

public class EquipGemMasterFaceView : EquipGemMasterUIPanel
{

}
