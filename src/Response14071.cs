/// <summary>
/// Holds a liked count and a liked state as unsigned values.
/// </summary>
public class Response14071 : Message {
	public uint likedNum;
	public uint likedState;
}
