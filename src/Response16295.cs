/// <summary>
/// Carries roleID and an array of final entries. Each entry pairs a customID with roleExp,
/// addCopper and a nested item list.
/// </summary>
public class Response16295 : Message
{
	public uint roleID;
	public Response16295.FinalInfo[] finalList;

	public class FinalInfo
	{
		public uint customID;
		public uint roleExp;
		public uint addCopper;
		public Response16295.FinalInfo.Item[] itemList;

		public class Item
		{
			public uint itemID;
			public uint itemNum;
		}
	}
}
