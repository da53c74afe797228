using UnityEngine;
using UI;
using CEvent;
using Ixlarel.Asset;


/// <summary>
/// 跨服排行面板view层，不含任何业务逻辑
/// </summary>
public class CrossRankFaceView : CrossRankUIPanel
{

}
