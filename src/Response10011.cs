
/// <summary>
/// Equipment record: string equipID and unsigned item, level, refine, strengthen, state, heroID and
/// usedCopper fields.
/// </summary>
public class Response10011 : Message
{
	public string equipID;
	public uint itemID;
	public uint strengthenLevel;
	public uint refineLevel;
	public uint refineValue;
	public uint state;
	public uint heroID;
	public uint strengthenValue;
	public uint usedCopper;
	public uint starLevel;
}
