/// <summary>
/// Holds single and combined handbook arrays plus linkUpPower. Each combined entry lists the
/// handbook IDs it groups in handBookIDList.
/// </summary>
public class Response16351 : Message
{
	public Response16351.SingleHb[] singleHb;
	public Response16351.CombineHb[] combineHb;
	public uint linkUpPower;

	public class SingleHb
	{
		public uint handBookID;
		public uint level;
		public uint type;
		public uint quality;
		public uint handBookNum;
		public uint enadbled;
		public uint eatenNum;
	}

	public class CombineHb
	{
		public uint handBookType;
		public uint[] handBookIDList;
		public uint enadbled;
		/// <summary>
		/// handBookIDListLevel is one uint for the whole entry, not one value per ID in
		/// handBookIDList.
		/// </summary>
		public uint handBookIDListLevel;
	}
}
