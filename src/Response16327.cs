/// <summary>
/// Holds box entries of type, num and surplusNum, the same shape as the Response16309 boxes.
/// </summary>
public class Response16327 : Message
{
	public Response16327.BoxList[] boxList;

	public class BoxList
	{
		public uint type;
		public uint num;
		public uint surplusNum;
	}
}
