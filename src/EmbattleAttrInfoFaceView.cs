/// <summary>
/// EmbattleAttrInfoFace界面--UI呈现部分
/// </summary>
public class EmbattleAttrInfoFaceView : EmbattleAttrInfoUIPanel
{

}
