/// <summary>
/// TurnedOn is 0, so a default value reads as on; TurnedOff is 1 and Occupied 2.
/// </summary>
public enum TitleOpenState
{
	TurnedOn = 0,
	TurnedOff,
	Occupied
}
