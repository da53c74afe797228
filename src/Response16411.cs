/// <summary>
/// Holds teamNum and team entries, each with a string teamID and leaderName, needPower, type,
/// degree, chapterID and player slots of position, head and headFrame.
/// </summary>
public class Response16411 : Message
{
	public Response16411.List[] list;
	/// <summary>
	/// teamNum is stored apart from list, so nothing here makes it equal the array length.
	/// </summary>
	public uint teamNum;

	public class List
	{
		public string teamID;
		public uint needPower;
		public uint type;
		public uint degree;
		public uint chapterID;
		public Response16411.List.PlayerList[] playerList;
		public string leaderName;

		public class PlayerList
		{
			public uint position;
			public uint head;
			public uint headFrame;
		}
	}
}
