
/// <summary>
/// Carries an unsigned code plus a Data object whose hallowsList entries each hold a string
/// hallowsID, unsigned stats and a nested soulJade array of type and initValue pairs.
/// </summary>
public class Request16381 : Message
{
	public uint code;
	public Data data;
	public class Data{
		public HallowsList[] hallowsList;
		public class HallowsList{
			public string hallowsID;
			public uint level;
			public uint largeCritLv;
			public uint location;
			public uint heroID;
			public uint state;
			public uint boxID;
			public SoulJade[] soulJade;
			public class SoulJade{
				public uint type;
				public uint initValue;
			}
		}
	}
}
