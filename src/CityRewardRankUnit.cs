/// <summary>
/// Reward rank row carrying four item IDs and their amounts.
/// </summary>
public class CityRewardRankUnit
{
	public int rank;

	public int rewardProp01ID;

	public int rewardProp02ID;

	public int rewardProp03ID;

	public int rewardProp04ID;

	public int rewardProp01Num;

	public int rewardProp02Num;

	public int rewardProp03Num;

	public int rewardProp04Num;
}
