
/// <summary>
/// Unsigned itemID and num plus optParams, whose selects is an untyped object array.
/// </summary>
public class Request16901 : Message
{
	public uint itemID;
	public uint num;
	public Opt optParams;
	public class Opt{
		public object[] selects;
	}
}
