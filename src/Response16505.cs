/// <summary>
/// Holds events, each with an eventID, missionID and state.
/// </summary>
public class Response16505 : Message
{
	public Response16505.Event[] eventList;

	public class Event
	{
		public uint eventID;
		public uint missionID;
		public uint state;
	}
}
