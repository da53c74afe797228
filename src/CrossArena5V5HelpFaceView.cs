/*
 * Empty subclass that gives the help panel base its own view type.
 */
using UnityEngine;
using UI;

public class CrossArena5V5HelpFaceView : CrossArena5V5HelpUIPanel
{
}
