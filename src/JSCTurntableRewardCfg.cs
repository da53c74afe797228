public class JSCTurntableRewardCfg : JsCfgBase
{
	/// <summary>
	/// Reads 10 integer cells. The three reward items sit in id and count pairs at indices 3 to 8,
	/// and activityId is last at index 9.
	/// </summary>
	public override void Init(string[] _info)
	{
		int num = 0;
		this.id = int.Parse(_info[num++]);
		// needPoint and rewardNum are read before the item pairs. Every pair column must hold a
		// number, even for an unused slot.
		this.needPoint = int.Parse(_info[num++]);
		this.rewardNum = int.Parse(_info[num++]);
		this.itemId1 = int.Parse(_info[num++]);
		this.itemNum1 = int.Parse(_info[num++]);
		this.itemId2 = int.Parse(_info[num++]);
		this.itemNum2 = int.Parse(_info[num++]);
		this.itemId3 = int.Parse(_info[num++]);
		this.itemNum3 = int.Parse(_info[num++]);
		this.activityId = int.Parse(_info[num++]);
	}

	public int id;

	public int needPoint;

	public int rewardNum;

	public int itemId1;

	public int itemNum1;

	public int itemId2;

	public int itemNum2;

	public int itemId3;

	public int itemNum3;

	public int activityId;
}
