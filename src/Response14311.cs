/// <summary>
/// Holds one item ID and one item count.
/// </summary>
public class Response14311 : Message {
	public uint itemID;
	public uint itemNum;
}
