/*
 * Adds nothing to RewardsBaoXiangUIPanel; the base panel supplies all behaviour.
 */
using UnityEngine;

public class RewardsBaoXiangFaceView : RewardsBaoXiangUIPanel
{

}
