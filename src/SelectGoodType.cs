/// <summary>
/// How the cross city screen was opened (HaremData.openMethod): 0 centred on the boss, 1 from
/// another screen.
/// </summary>
public enum SelectGoodType
{
	Boss,
	Arena
}
