/// <summary>
/// Error is 0, so a default-initialized value reads as Error; First is 1.
/// </summary>
public enum StarPropType
{
	Error,
	First
}
