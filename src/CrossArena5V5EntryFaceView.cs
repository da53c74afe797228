/*
 * Empty subclass that gives the entry panel base its own view type.
 */
using UnityEngine;
using UI;

public class CrossArena5V5EntryFaceView : CrossArena5V5EntryUIPanel
{
}
