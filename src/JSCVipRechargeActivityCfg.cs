/// <summary>
/// Parses a 12-cell row: an integer id, activityName text, show_time and rmb integers, then four
/// reward id and count pairs.
/// </summary>
public class JSCVipRechargeActivityCfg : JsCfgBase
{
	public override void Init(string[] _info)
	{
		int num = 0;
		this.id = int.Parse(_info[num++]);
		this.activityName = _info[num++];
		this.show_time = int.Parse(_info[num++]);
		this.rmb = int.Parse(_info[num++]);
		// Reward pair k starts at cell 4 + 2*(k-1), with its count in the next cell: pair 1 is
		// cells 4-5 and pair 4 is cells 10-11. All four pairs are always read, so each of those
		// cells needs an integer.
		this.reward_id1 = int.Parse(_info[num++]);
		this.reward_num1 = int.Parse(_info[num++]);
		this.reward_id2 = int.Parse(_info[num++]);
		this.reward_num2 = int.Parse(_info[num++]);
		this.reward_id3 = int.Parse(_info[num++]);
		this.reward_num3 = int.Parse(_info[num++]);
		this.reward_id4 = int.Parse(_info[num++]);
		this.reward_num4 = int.Parse(_info[num++]);
	}

	public int id;

	public string activityName;

	public int show_time;

	public int rmb;

	public int reward_id1;

	public int reward_num1;

	public int reward_id2;

	public int reward_num2;

	public int reward_id3;

	public int reward_num3;

	public int reward_id4;

	public int reward_num4;
}
