/// <summary>
/// Holds a list of records, each with two IDs, a prize string and a time.
/// </summary>
public class Response12887 : Message {
	public Response12887.Record[] recordList;
	#region details
	public class Record {
		public uint stepID;
		public uint gridID;
		public string gridPrize;
		public uint recordTime;
	}
	#endregion
}
