
/// <summary>
/// String hallowsID plus unsigned protectStoneNum and an isStrengthTicket value held as uint.
/// </summary>
public class Request16387 : Message
{
	public string hallowsID;
	public uint protectStoneNum;
	public uint isStrengthTicket;
}
