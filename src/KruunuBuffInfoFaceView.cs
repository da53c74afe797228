/// <summary>
/// 说明：试炼 KruunuBuffInfo增益信息 界面层  
/// 此cs由工具KruunuBuffInfoUIPanel生成，重新生成会被覆盖
/// 创建时间：01/09/2018 09:12:15
/// <summary>
public class KruunuBuffInfoFaceView : KruunuBuffInfoUIPanel
{
}
