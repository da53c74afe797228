/// <summary>
/// 说明：试炼 KruunuInfo 界面层  
/// 此cs由工具KruunuInfoUIPanel生成，重新生成会被覆盖
/// 创建时间：03/09/2018 10:24:19
/// <summary>
public class KruunuInfoFaceView : KruunuInfoUIPanel
{
}
