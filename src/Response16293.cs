/// <summary>
/// Uses the same field layout as Response16291 under a separate Message type.
/// </summary>
public class Response16293 : Message
{
	public uint roleID;
	public uint[] customArray;
	public uint startTime;
	public uint finishTime;
	public uint isFinished;
	public uint nowSec;
}
