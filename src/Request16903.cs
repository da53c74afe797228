
/// <summary>
/// Unsigned heroID plus an array pairing each positionType with a string loyaltySoulID.
/// </summary>
public class Request16903 : Message
{
	public loyaltySoulWear[] loyaltySoulIDList;
	public uint heroID;
	public class loyaltySoulWear{
		public uint positionType;
		public string loyaltySoulID;
	}
}
