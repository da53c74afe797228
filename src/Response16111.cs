/// <summary>
/// Pairs nowTime with an array of scenes. Each scene keeps its own state, start and stop times, and
/// two nested arrays of item and pet item entries.
/// </summary>
public class Response16111 : Message
{
	public uint nowTime;
	public Response16111.SceneList[] sceneList;

	public class SceneList
	{
		public uint sceneID;
		/// <summary>
		/// petID is a string, while the IDs in both nested lists are uint.
		/// </summary>
		public string petID;
		public uint state;
		public uint startTime;
		public uint stopTime;
		public Response16111.SceneList.ItemList[] itemList;
		public Response16111.SceneList.PetItemList[] petItemList;

		public class ItemList
		{
			public uint id;
			public uint itemID;
			public uint itemNum;
		}

		public class PetItemList
		{
			public uint id;
			public uint petItemID;
			public uint petItemNum;
		}
	}
}
