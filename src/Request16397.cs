
/// <summary>
/// String hallowsID plus lockList, an untyped object array of any element type.
/// </summary>
public class Request16397 : Message
{
	public string hallowsID;
	public object[] lockList;
}
