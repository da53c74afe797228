/// <summary>
/// Holds a list of carts. Each cart has a string cartID, owner fields, level, power, timing, path,
/// union name, crossServer and robbedTimes.
/// </summary>
public class Response14105 : Message {
	public Response14105.Cart[] cartList;
	#region details
	public class Cart {
		public string cartID;
		public uint ownerID;
		public string ownerName;
		public uint level;
		public uint power;
		public uint timing;
		public uint path;
		public string unionName;
		public uint crossServer;
		public uint robbedTimes;
	}
	#endregion
}
