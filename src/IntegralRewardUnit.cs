/// <summary>
/// Holds one gacha integral reward, filled from a gift config row by CardData.OnInitGachaGiftCfg;
/// receiveState starts at 0 and is not set there.
/// </summary>
public class IntegralRewardUnit
{
    public int id;                                                                   
    public int gachaIntegral;                                                                 
    public int itemID;                                                                
    public int itemNum;  
    public uint receiveState = 0;  // 0 未达成  1 可以领取   2 已经领取

	public IntegralRewardUnit()
	{
		
	}
}
