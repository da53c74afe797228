using UnityEngine;

/// <summary>
/// One spending reward: reaching position in spending unlocks itemNum of itemID.
/// </summary>
public class ConsumptionTreasure
{
    public uint id;    //Id
    public uint itemID; //物品id
    public uint itemNum; //物品数量
    public uint position; //需要消费数量

	public ConsumptionTreasure(){}
}
