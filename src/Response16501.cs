/// <summary>
/// Carries giftState and getedGiftNum as uint values.
/// </summary>
public class Response16501 : Message
{
	public uint giftState;
	public uint getedGiftNum;
}
