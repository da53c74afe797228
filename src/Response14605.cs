/// <summary>
/// Has the same layout as Response14601, equipment fields plus a gem array, but declares its own
/// nested Gem type.
/// </summary>
public class Response14605 : Message {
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
	public Response14605.Gem[] gem;
	#region details
	public class Gem {
		public uint pos;
		public uint gemId;
	}
	#endregion
}
