/// <summary>
/// EmbattleFace界面--UI呈现部分
/// </summary>
public class EmbattleFaceView : EmbattleUIPanel
{

}
