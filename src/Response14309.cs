/// <summary>
/// Holds one site, level and item entry at the top level and an Info object that mirrors
/// Response14301's fields. Info.CardData adds a cardID, so its shape differs from
/// Response14301.Card.
/// </summary>
public class Response14309 : Message {
	public uint site;
	public uint level;
	public uint itemID;
	public uint itemNum;
	/// <summary>
	/// This is a single nested object and is null until assigned, so reading info.stage needs a
	/// check first.
	/// </summary>
	public Response14309.Info info;
	#region details
	public class Info {
		public Response14309.Info.CardData[] cards;
		public Response14309.Info.CardList[] showCards;
		public Response14309.Info.CardData[] luckyCards;
		public uint stage;
		public uint flopTimes;
		public uint freeFlopTimes;
		public uint freeResetTimes;
		public uint luckyPoint;
		public uint buyStone;
		public uint useStone;
		public uint isLucky;
		public uint totalCostStone;
		public uint yelloRewards;
		public uint redRewards;
		#region details
		/// <summary>
		/// A card entry with a cardID ahead of level, item ID and count. The cards and luckyCards
		/// arrays both use it.
		/// </summary>
		public class CardData {
			public uint cardID;
			public uint level;
			public uint itemID;
			public uint itemNum;
		}
		#endregion
		#region details
		/// <summary>
		/// Has the same four fields as the top-level site, level, itemID and itemNum of this
		/// message.
		/// </summary>
		public class CardList {
			public uint site;
			public uint level;
			public uint itemID;
			public uint itemNum;
		}
		#endregion
	}
	#endregion
}
