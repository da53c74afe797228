
/// <summary>
/// Array of customList entries, each a customID with heroID and position pairs.
/// </summary>
public class Request16473 : Message
{
	public CustomList[] customList;
	public class CustomList{
		public uint customID;
		public HeroList[] heroList;
		public class HeroList{
			public uint heroID;
			public uint position;
		}
	}
}
