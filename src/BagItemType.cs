/// <summary>
/// The type column of an item config row: a treasure fragment, which builds the item its equip_id
/// names.
/// </summary>
public enum BagItemType
{
	BAOWUCHIP = 5
}
