/// <summary>
/// 说明：kruunu爬塔 KruunuRewardInfo塔层级奖励详情面板 界面层  
/// 此cs由工具KruunuRewardInfoUIPanel生成，重新生成会被覆盖
/// 创建时间：15/09/2018 20:32:13
/// <summary>
public class KruunuRewardInfoFaceView : KruunuRewardInfoUIPanel
{
}
