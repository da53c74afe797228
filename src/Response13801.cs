/// <summary>
/// Holds a canShake value, an unsigned boxList array and a last-shake time.
/// </summary>
public class Response13801 : Message {
	public uint canShake;
	public uint[] boxList;
	public uint lastShakeTime;
}
