/// <summary>
/// Holds two start and end time pairs in separate StageOne and StageTwo objects, plus currentTime.
/// Both stage fields are references that stay null until assigned.
/// </summary>
public class Response16273 : Message
{
	public Response16273.StageOne stageOne;
	public Response16273.StageTwo stageTwo;
	public uint currentTime;

	public class StageOne
	{
		public uint startTime;
		public uint endTime;
	}

	public class StageTwo
	{
		public uint startTime;
		public uint endTime;
	}
}
