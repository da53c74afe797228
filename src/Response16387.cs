/// <summary>
/// Carries an isSuccess value and two nested objects. SuccessData repeats the detailed hallows
/// layout of Response16385 with its own nested types. FailData holds only an item list of itemID
/// and itemNum pairs.
/// </summary>
public class Response16387 : Message
{
	public uint isSuccess;
	/// <summary>
	/// successData and failData are reference fields that stay null unless assigned, so check each
	/// one for null before reading it.
	/// </summary>
	public Response16387.SuccessData successData;
	public Response16387.FailData failData;

	public class SuccessData
	{
		public string hallowsID;
		public uint level;
		public Response16387.SuccessData.LargeCrit largeCrit;
		public uint location;
		public uint heroID;
		public uint state;
		public uint boxID;
		public Response16387.SuccessData.SoulJade[] soulJade;
		public Response16387.SuccessData.Attributes[] attributes;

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
			public float initValue;
			public uint isCrit;
			public float rate;
		}
	}

	public class FailData
	{
		public Response16387.FailData.ItemList[] itemList;

		public class ItemList
		{
			public uint itemID;
			public uint itemNum;
		}
	}
}
