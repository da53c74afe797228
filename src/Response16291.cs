/// <summary>
/// Holds roleID, a uint customArray, start and finish times, isFinished and nowSec.
/// </summary>
public class Response16291 : Message
{
	public uint roleID;
	public uint[] customArray;
	public uint startTime;
	public uint finishTime;
	public uint isFinished;
	public uint nowSec;
}
