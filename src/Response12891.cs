/// <summary>
/// Its only field is an array of unsigned integers.
/// </summary>
public class Response12891 : Message {
	public uint[] lvUpGiftInfo;
}
