/// <summary>
/// Holds nine unsigned counters and state values, each zero until it is assigned.
/// </summary>
public class Response14031 : Message {
	public uint battleTimes;
	public uint shopTimes;
	public uint recoverTimes;
	public uint maxLayer;
	public uint battleState;
	public uint chapterID;
	public uint customID;
	public uint boxState;
	public uint isSweep;
}
