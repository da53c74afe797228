/// <summary>
/// The if_unlock column of the office config: 0 means the office can't be unlocked.
/// </summary>
public enum OFFICE_CAN_CHALLENGE
{
	CANNOT_CHALLENGE = 0
}
