/// <summary>
/// NoTouch is 0, so a default value reads as no touch; Touch is 1.
/// </summary>
public enum TouchState
{
	NoTouch,
	Touch
}
