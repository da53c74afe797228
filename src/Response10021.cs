
/// <summary>
/// bossHp is an unsigned integer while unionBossHp is held as a string.
/// </summary>
public class Response10021 : Message
{
	public uint bossHp;
	public string unionBossHp;
}
