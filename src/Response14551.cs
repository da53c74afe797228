/// <summary>
/// Holds one equipment record's fields plus usedCopper and starLevel.
/// </summary>
public class Response14551 : Message {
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
