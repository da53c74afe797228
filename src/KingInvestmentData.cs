/*
 * Keeps the state of an investment activity and the rebate item it pays for each day. DataInit
 * takes the activity id for ActitityType.KingInvestment and finds a VIP recharge config bound to
 * it. DataUpdate rebuilds rebateList from the sign-in config only when stage or inDay changed
 * since the last rebuild. Reset puts beforstage back to 999, so the next DataUpdate rebuilds.
 */
using System.Linq;

/// <summary>
/// 王者投资
/// </summary>
public class RebateUnit
{
	public int id;
	public int num;
	public int day;

	public RebateUnit (int id, int num, int day)
	{
		this.id = id;
		this.num = num;
		this.day = day;
	}
}
public class KingInvestmentData
{
	public KingInvestmentData ()
	{
		// Thirty slots, indexed by a config's times - 1.
		rebateList = new RebateUnit[30];
	}

	public void DataInit ()
	{
		activityID = ALDAREX.GameDataMgr.activityData.GetActivityIDByType (ActitityType.KingInvestment);
		{
			var inter = CfgMgr.Instance.GetVipRechargeCfgDic ().GetEnumerator ();
			// Stops at the first match in enumeration order; with no match, rechargeID keeps its
			// current value.
			while (inter.MoveNext ()) {
				if (inter.Current.Value.activityid == activityID) {
					rechargeID = (uint)inter.Current.Value.id;
					break;
				}
			}
			inter.Dispose ();
		}

	}

	public void DataUpdate ()
	{
		// For example, two calls in a row with stage 2 and inDay true rebuild only once.
		if (beforstage == stage && beforinDay == inDay)
			return;
		// Outside the day the list shows the next stage, so stage 2 with inDay false loads stage
		// 3.
		if (inDay)
			RebateListUpdate (stage);
		else
			RebateListUpdate (stage + 1);
		beforinDay = inDay;
		beforstage = stage;
	}

	private void RebateListUpdate (uint _stage)
	{

		int totalstage = 0;
		{
			var inter = CfgMgr.Instance.GetActivityKingSignCfgDic ().GetEnumerator ();
			while (inter.MoveNext ()) {
				// The first pass only finds the largest configured stage.
				totalstage = UnityEngine.Mathf.Max (totalstage, inter.Current.Value.stage);
			}
			inter.Dispose ();
		}
		// Wraps stages past the largest configured one into 1..totalstage. Example: totalstage=3,
		// stage 4 becomes 1 and stage 6 becomes 3. A config
		// with no entries gives 0 here and this divides by zero.
		if (_stage > totalstage)
			_stage = (_stage - 1) % (uint)totalstage + 1;
		{
			var inter = CfgMgr.Instance.GetActivityKingSignCfgDic ().GetEnumerator ();
			while (inter.MoveNext ()) {
				if (inter.Current.Value.stage == _stage) {
					var tempCfg = inter.Current.Value;
					// Existing slots are overwritten in place, and slots that no config of this
					// stage touches keep their old contents.
					if (rebateList [tempCfg.times - 1] == null) {
						rebateList [tempCfg.times - 1] = new RebateUnit (tempCfg.ItemId, tempCfg.ItemNum, inter.Current.Value.times);
					} else {
						rebateList [tempCfg.times - 1].id = tempCfg.ItemId;
						rebateList [tempCfg.times - 1].num = tempCfg.ItemNum;
						rebateList [tempCfg.times - 1].day = tempCfg.times;
					}
				}
			}
			inter.Dispose ();
		}

	}

	public void Reset ()
	{
		stage = 0;
		beforstage = 999;
	}

	public uint activityID = 146;
	public uint day;
	public uint getDay;
	public bool reward;
	public bool inDay;
	public bool beforinDay;
	public uint stage;
	/// <summary>
	/// 999 differs from any stage seen so far, so the first DataUpdate rebuilds.
	/// </summary>
	public uint beforstage = 999;
	public uint rechargeID = 23;
	public RebateUnit[] rebateList;
	public int curDayIndex;
}
