/// <summary>
/// Holds a flat array of office records. They are laid out like Response13101.Nation.Office but
/// declared as a separate type.
/// </summary>
public class Response13103 : Message {
	public Response13103.Office[] officeList;
	#region details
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
