/// <summary>
/// Describes one hallows item with the same layout as Response16385: a string hallowsID, level, a
/// LargeCrit with a float rate, placement fields, soul jade entries and attributes.
/// </summary>
public class Response16397 : Message
{
	public string hallowsID;
	public uint level;
	public Response16397.LargeCrit largeCrit;
	public uint location;
	public uint heroID;
	public uint state;
	public uint boxID;
	public Response16397.SoulJade[] soulJade;
	public Response16397.Attributes[] attributes;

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
		/// As in Response16385, initValue and rate are floats, while value and lv stay uint.
		/// </summary>
		public float initValue;
		public uint isCrit;
		public float rate;
	}
}
