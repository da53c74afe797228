/// <summary>
/// Its only field is an unsigned integer array named serverList.
/// </summary>
public class Response14113 : Message {
	public uint[] serverList;
}
