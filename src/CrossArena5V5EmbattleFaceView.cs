/*
 * Empty subclass that gives the embattle panel base its own view type.
 */
using UnityEngine;
using UI;

public class CrossArena5V5EmbattleFaceView : CrossArena5V5EmbattleUIPanel
{
}
