/// <summary>
/// Plain record of a keyed integer value plus an isPer flag.
/// </summary>
public class RuneAddAttribute
{
	public string key;

	public int value;

	public bool isPer;
}
