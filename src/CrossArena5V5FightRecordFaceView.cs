/*
 * Empty subclass that gives the fight record panel base its own view type.
 */
using UnityEngine;
using UI;

public class CrossArena5V5FightRecordFaceView : CrossArena5V5FightRecordUIPanel
{
}
