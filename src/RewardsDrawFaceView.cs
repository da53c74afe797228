/*
 * Adds nothing to RewardsDrawUIPanel; the base panel supplies all behaviour.
 */
using UnityEngine;

public class RewardsDrawFaceView : RewardsDrawUIPanel
{

	
}
