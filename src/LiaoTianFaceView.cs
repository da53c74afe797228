using UnityEngine;
using ZM;
using ZM.UI;
using ZMG;
using ALDAREX;

/// <summary>
/// Main chat panel; everything it has comes from the base panel.
/// </summary>
public class LiaoTianFaceView : LiaoTianUIPanel
{

}
