
/// <summary>
/// String id paired with an unsigned lv field.
/// </summary>
public class Request17073 : Message
{
	public string id;
	public uint lv;
}
