/// <summary>
/// 说明：试炼 KruunuHideBox开箱界面 界面层  
/// 此cs由工具KruunuHideBoxUIPanel生成，重新生成会被覆盖
/// 创建时间：03/09/2018 11:27:55
/// <summary>
public class KruunuHideBoxFaceView : KruunuHideBoxUIPanel
{
}
