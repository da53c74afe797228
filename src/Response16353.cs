/// <summary>
/// Reports one handBookID with its handBookNum, handBookLv and eatenNum.
/// </summary>
public class Response16353 : Message
{
	public uint handBookID;
	public uint handBookNum;
	public uint handBookLv;
	public uint eatenNum;
}
