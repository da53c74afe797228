/// <summary>
/// Uses the same layout as Response16381 under a separate type: hallows entries with nested soul
/// jade arrays.
/// </summary>
public class Response16383 : Message
{
	public Response16383.HallowsList[] hallowsList;

	public class HallowsList
	{
		public string hallowsID;
		public uint level;
		public uint largeCritLv;
		public uint location;
		public uint heroID;
		public uint state;
		public uint boxID;
		public Response16383.HallowsList.SoulJade[] soulJade;

		public class SoulJade
		{
			public uint type;
			public uint initValue;
		}
	}
}
