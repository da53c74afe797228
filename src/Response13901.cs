/// <summary>
/// Holds a list of events, each with an event ID, a mission ID and a state.
/// </summary>
public class Response13901 : Message {
	public Response13901.Event[] eventList;
	#region details
	public class Event {
		public uint eventID;
		public uint missionID;
		public uint state;
	}
	#endregion
}
