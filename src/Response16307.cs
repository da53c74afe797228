/// <summary>
/// Holds report entries, each with a type, role and union names, integral, id and createTime.
/// </summary>
public class Response16307 : Message
{
	public Response16307.ReportList[] reportList;

	public class ReportList
	{
		public uint type;
		public string roleName;
		public string unionName;
		public uint integral;
		public uint id;
		public uint createTime;
	}
}
