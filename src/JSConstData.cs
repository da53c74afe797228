/// <summary>
/// Constants that the script side shared: the item_type column of an item config row for the
/// treasures that can be robbed.
/// </summary>
public static class JSConstData
{
	public enum Prop
	{
		BAOWU = 1,
		HUNYU = 2,
		BAOWUFANGJU = 3
	}
}
