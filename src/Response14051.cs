/// <summary>
/// Holds a list of sweep entries, each with a layer, a type and its own nested array of item ID and
/// count pairs.
/// </summary>
public class Response14051 : Message {
	public Response14051.SweepInfo[] sweepList;
	#region details
	public class SweepInfo {
		public Response14051.SweepInfo.ItemInfo[] itemList;
		public uint layer;
		public uint type;
		#region details
		public class ItemInfo {
			public uint itemID;
			public uint itemNum;
		}
		#endregion
	}
	#endregion
}
