/// <summary>
/// Holds three unsigned fields: a grid, a state and a lootID.
/// </summary>
public class Response12883 : Message {
	public uint curGrid;
	public uint curState;
	public uint lootID;
}
