/*
 * Empty subclass that gives the fighting panel base its own view type.
 */
using UnityEngine;
using UI;

public class CrossArena5V5FightingFaceView : CrossArena5V5FightingUIPanel
{
}
