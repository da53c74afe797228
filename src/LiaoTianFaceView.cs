/*
 * Chat face view that adds no members to its base panel.
 */
using UnityEngine;
using ZMG;

public class LiaoTianFaceView : LiaoTianUIPanel
{

}
