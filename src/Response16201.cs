/// <summary>
/// Carries roleID and two arrays, profiles and pictures. Entries in both arrays share four fields:
/// an ID, acquiredTime, state and leftTime.
/// </summary>
public class Response16201 : Message
{
	public uint roleID;
	public Response16201.Profile[] profileList;
	public Response16201.Picture[] pictureList;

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
