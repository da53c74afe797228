/// <summary>
/// Holds three card arrays and eleven unsigned counters. cards and luckyCards share the Card type
/// of level, item ID and count, while showCards uses ShowCard, which adds a site field.
/// Response14309.Info holds the same counters with its own types.
/// </summary>
public class Response14301 : Message {
	public Response14301.Card[] cards;
	public Response14301.ShowCard[] showCards;
	public Response14301.Card[] luckyCards;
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
	public class ShowCard {
		public uint site;
		public uint level;
		public uint itemID;
		public uint itemNum;
	}
	#endregion
	#region details
	public class Card {
		public uint level;
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
