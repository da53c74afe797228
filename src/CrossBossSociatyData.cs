
/// <summary>
/// Boss-fight union entry. Setting SociatyID to the local union registers it as selfSociatyData;
/// setting IsHaveBossBelong true makes it topSociaty, while false leaves the old topSociaty in
/// place.
/// </summary>
public class CrossBossSociatyData
{
	private uint _sociatyID;

	public uint sociatyScore;

	public uint sociatyRank;

	private bool _isHaveBossBelong;

	public uint sociatyLV;

	public string sociatyName;

	public long sociatyPower;

	public string sociatyIcon;

	public bool isMySociaty;

	public uint SociatyID
	{
		get
		{
			return _sociatyID;
		}
		set
		{
			_sociatyID = value;
			isMySociaty = value == ALDAREX.GameDataMgr.shiLiData.unionID;
			if (isMySociaty)
			{
				ALDAREX.GameDataMgr.crossBossData.selfSociatyData = this;
			}
		}
	}

	public bool IsHaveBossBelong
	{
		get
		{
			return _isHaveBossBelong;
		}
		set
		{
			_isHaveBossBelong = value;
			if (_isHaveBossBelong)
			{
				ALDAREX.GameDataMgr.crossBossData.topSociaty = this;
			}
		}
	}
}
