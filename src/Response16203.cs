/// <summary>
/// Uses the same layout as Response16201: roleID plus profile and picture arrays, each entry with
/// an ID, acquiredTime, state and leftTime.
/// </summary>
public class Response16203 : Message
{
	public uint roleID;
	public Response16203.Profile[] profileList;
	public Response16203.Picture[] pictureList;

	public class Picture
	{
		public uint pictureID;
		public uint acquiredTime;
		public uint state;
		public uint leftTime;
	}

	public class Profile
	{
		public uint profileID;
		public uint acquiredTime;
		public uint state;
		public uint leftTime;
	}
}
