/// <summary>
/// Holds two unsigned fields, a stage and a time.
/// </summary>
public class Response13223 : Message {
	public uint stage;
	public uint time;
}
