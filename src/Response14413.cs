/// <summary>
/// Holds an item ID, an item count and a NeedGold value.
/// </summary>
public class Response14413 : Message {
	public uint itemID;
	public uint itemNum;
	public uint NeedGold;
}
