/// <summary>
/// Plain data holder for three unsigned wuhun values: level, value and addValue.
/// </summary>
public class HeroWuhunPanel
{
	public uint wuhun_level;

	public uint wuhun_value;

	public uint wuhun_addValue;
}
