/// <summary>
/// Carries curFloorID, todayTimes and maxTimes, plus custom entries. Each custom entry has a signed
/// state and hero entries of heroID and position.
/// </summary>
public class Response16471 : Message
{
	public uint curFloorID;
	public uint todayTimes;
	public uint maxTimes;
	public Response16471.CustomList[] customList;

	public class CustomList
	{
		public uint customID;
		public int state;
		public Response16471.CustomList.HeroList[] heroList;

		public class HeroList
		{
			public uint heroID;
			public uint position;
		}
	}
}
