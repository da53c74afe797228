/// <summary>
/// Holds a times count and a master array. Each Master holds grade, role and hero IDs, levels,
/// defeat, rank and power, one Add object of four stat values, and an array of item ID and level
/// pairs.
/// </summary>
public class Response14401 : Message {
	public uint times;
	public Response14401.Master[] masters;
	#region details
	public class Master {
		public uint grade;
		public uint roleID;
		public uint level;
		public string name;
		public uint roleLv;
		public uint heroID;
		public uint defeat;
		public uint rank;
		public Response14401.Master.Add added;
		public Response14401.Master.Item[] items;
		public uint power;
		#region details
		public class Add {
			public uint attack;
			public uint hp;
			public uint phy_def;
			public uint mag_def;
		}
		#endregion
		#region details
		public class Item {
			public uint itemID;
			public uint level;
		}
		#endregion
	}
	#endregion
}
