
/// <summary>
/// String equipID plus unsigned itemID, levels, refine and strengthen values, state, heroID,
/// addCrit and usedCopper.
/// </summary>
public class Response10007 : Message
{
	public string equipID;
	public uint itemID;
	public uint strengthenLevel;
	public uint refineLevel;
	public uint refineValue;
	public uint state;
	public uint heroID;
	public uint strengthenValue;
	public uint addCrit;
	public uint usedCopper;
	public uint starLevel;
}
