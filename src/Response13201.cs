/// <summary>
/// Holds unsigned counters plus two arrays, buffs and nationBuffs. Both arrays use the one Buff
/// type of buff ID and count pairs.
/// </summary>
public class Response13201 : Message {
	public uint city;
	public uint score;
	public uint fightTimes;
	public uint remainTimes;
	public uint winStreak;
	public uint buyFightTimes;
	public uint resetEnemyTimes;
	public Response13201.Buff[] buffs;
	public Response13201.Buff[] nationBuffs;
	public uint remainTimesTime;
	#region details
	public class Buff {
		public uint buffID;
		public uint count;
	}
	#endregion
}
