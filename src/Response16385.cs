/// <summary>
/// Describes one hallows item in detail: a string hallowsID, level, a LargeCrit object with lv and
/// a float rate, placement fields, soul jade entries, and attribute type and value pairs.
/// </summary>
public class Response16385 : Message
{
	public string hallowsID;
	public uint level;
	public Response16385.LargeCrit largeCrit;
	public uint location;
	public uint heroID;
	public uint state;
	public uint boxID;
	public Response16385.SoulJade[] soulJade;
	public Response16385.Attributes[] attributes;

	public class Attributes
	{
		public uint type;
		public uint value;
	}

	public class LargeCrit
	{
		public uint lv;
		public float rate;
	}

	public class SoulJade
	{
		public uint lv;
		public uint type;
		public uint value;
		/// <summary>
		/// initValue is a float here, while the list form in Response16381 stores it as uint.
		/// </summary>
		public float initValue;
		public uint isCrit;
		public float rate;
	}
}
