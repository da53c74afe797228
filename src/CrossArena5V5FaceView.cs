/*
 * Empty subclass that gives the 5V5 panel base its own view type.
 */
using UnityEngine;
using UI;

public class CrossArena5V5FaceView : CrossArena5V5UIPanel {
}
