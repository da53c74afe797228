/// <summary>
/// Holds hallows entries, each keyed by a string hallowsID, with level, largeCritLv, placement
/// fields and a nested soul jade array of type and uint initValue.
/// </summary>
public class Response16381 : Message
{
	public Response16381.HallowsList[] hallowsList;

	public class HallowsList
	{
		public string hallowsID;
		public uint level;
		public uint largeCritLv;
		public uint location;
		public uint heroID;
		public uint state;
		public uint boxID;
		public Response16381.HallowsList.SoulJade[] soulJade;

		public class SoulJade
		{
			public uint type;
			public uint initValue;
		}
	}
}
