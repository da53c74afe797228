/*
 * Parses a 13-column row for a red-packet schedule: an activity link, two start/end time pairs
 * kept as raw strings, then seven integer day and count settings.
 */
using UnityEngine;

public class JSCRebatePacketCfg : JsCfgBase
{
	public int id;			///<ID
	public int activityID;			///<活动ID
	public string startTime1;			///<首次红包开始时间
	public string endTime1;			///<首次红包结束时间
	public string startTime2;			///<非首次红包开始时间
	public string endTime2;			///<非首次红包结束时间
	public int lastingStartDays;			///<单次红包开始的周期天数
	public int lastingDays1;			///<单次红包次数的周期天数,挑出该周期内所有可以抢红包的玩家（每个人抢几次也是这个值）
	public int lastingStartDays2;			///<单次红包开始的周期天数
	public int lastingDays2;			///<单次红包次数的周期天数,挑出该周期内所有可以抢红包的玩家（每个人抢几次也是这个值）
	public int isUseLastingDays;			///<是否使用总充值区间天数红包，0不使用，1使用
	public int packetDays;			///<几天派一次红包 0 一次 1 1天 30 1个月
	public int packetMaxNum;			///<几次
	
    public override void Init(string[] _info)
	{
		int index = 0;
		id = int.Parse(_info[index++]);
		activityID = int.Parse(_info[index++]);
		// The four time columns are not parsed here. Their format is checked only where they are
		// converted, and an empty time string is stored without error.
		startTime1 = _info[index++];
		endTime1 = _info[index++];
		startTime2 = _info[index++];
		endTime2 = _info[index++];
		// The day columns alternate per period: lastingStartDays and lastingDays1, then
		// lastingStartDays2 and lastingDays2, read from columns 6 to 9.
		lastingStartDays = int.Parse(_info[index++]);
		lastingDays1 = int.Parse(_info[index++]);
		lastingStartDays2 = int.Parse(_info[index++]);
		lastingDays2 = int.Parse(_info[index++]);
		isUseLastingDays = int.Parse(_info[index++]);
		packetDays = int.Parse(_info[index++]);
		packetMaxNum = int.Parse(_info[index++]);
	}


}
