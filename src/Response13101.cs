/// <summary>
/// Nests arrays two levels deep: each Nation entry carries a nation type and its own array of
/// Office records. Both levels are reference fields that default to null, so each one needs a check
/// before iterating.
/// </summary>
public class Response13101 : Message {
	public Response13101.Nation[] nationList;
	#region details
	public class Nation {
		public uint nationType;
		public Response13101.Nation.Office[] officeList;
		#region details
		/// <summary>
		/// Has the same field layout as Response13103.Office but is a distinct type, so values must
		/// be copied field by field.
		/// </summary>
		public class Office {
			public uint roleID;
			public string name;
			public uint lv;
			public uint vipLv;
			public uint power;
			public uint nation;
			public uint officeType;
			public string office;
			public string icon;
			public uint isRealMan;
			public uint head;
			public uint headFrame;
		}
		#endregion
	}
	#endregion
}
