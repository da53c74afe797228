/// <summary>
/// Holds two unsigned counts, hammer and freeTimes.
/// </summary>
public class Response12926 : Message {
	public uint hammer;
	public uint freeTimes;
}
