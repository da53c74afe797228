/// <summary>
/// Holds five unsigned fields: day, getDay, reward, inDay and stage.
/// </summary>
public class Response14503 : Message {
	public uint day;
	public uint getDay;
	public uint reward;
	public uint inDay;
	public uint stage;
}
