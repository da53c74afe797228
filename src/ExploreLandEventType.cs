/// <summary>
/// The event kind of an explore cell that opens the event screen; the boss (999) is the other.
/// </summary>
public enum ExploreLandEventType
{
	Event = 20
}
