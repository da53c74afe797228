/// <summary>
/// Default is -1 while Reverse is 0, so a default-initialized field reads as Reverse, not Default.
/// </summary>
public enum buttonState
{
	Default = -1,
	Reverse = 0
}
