/// <summary>
/// The kinds of local notification that the player can turn on or off.
/// </summary>
public enum PushType
{
	ADVENTURE,
	ENERGY,
	Power,
	Get_power,
	Energy,
}
