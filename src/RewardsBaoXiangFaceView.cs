using UnityEngine;
using ALDAREX;
using CSprotocol;

public class RewardsBaoXiangFaceView : RewardsBaoXiangUIPanel
{

}
