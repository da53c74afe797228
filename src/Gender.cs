/// <summary>
/// The player's gender as the analytics SDK takes it.
/// </summary>
public enum Gender
{
	UNKNOWN,
}
