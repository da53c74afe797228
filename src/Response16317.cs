/// <summary>
/// Carries isDie, resurrectionNum, dieTime, killerID and integral, all as uint.
/// </summary>
public class Response16317 : Message
{
	public uint isDie;
	public uint resurrectionNum;
	public uint dieTime;
	public uint killerID;
	public uint integral;
}
