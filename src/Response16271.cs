/// <summary>
/// Holds seven uint fields for recharge totals, packet and receive counts, and stage open values.
/// </summary>
public class Response16271 : Message
{
	public uint totalRecharge;
	public uint packetNum;
	public uint receiveNum;
	public uint dailyLuckyMoney;
	public uint isReceived;
	public uint stageOneIsOpen;
	public uint stageTwoIsOpen;
}
