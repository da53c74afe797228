/// <summary>
/// Carries currentDay and day entries, each with login and buy gift state values.
/// </summary>
public class Response16361 : Message
{
	public uint currentDay;
	public Response16361.Gift[] gifts;

	public class Gift
	{
		public uint dayNum;
		public uint loginGiftState;
		public uint buyGiftState;
	}
}
