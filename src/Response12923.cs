/// <summary>
/// Holds a list of records, each a type code and a times count.
/// </summary>
public class Response12923 : Message {
	public Response12923.RecordList[] recordList;
	#region details
	public class RecordList {
		public uint type;
		public uint times;
	}
	#endregion
}
