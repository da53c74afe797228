/// <summary>
/// Plain data holder: a string key with two unsigned values.
/// </summary>
public class TeamSeleteUIAttribute
{
    public string key;
    public uint value;
    public uint valuePer;
}
