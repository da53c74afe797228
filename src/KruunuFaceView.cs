/// <summary>
/// 说明：试炼 Kruunu面板 界面层  
/// 此cs由工具KruunuUIPanel生成，重新生成会被覆盖
/// 创建时间：30/08/2018 14:52:42
/// <summary>
public class KruunuFaceView : KruunuUIPanel
{
}
