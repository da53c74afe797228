using UnityEngine;
using ALDAREX;

public class RewardsDrawFaceView : RewardsDrawUIPanel
{

	
}
