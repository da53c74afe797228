
/// <summary>
/// Carries teamIDs as a string array, so team ids here are strings.
/// </summary>
public class Request16423 : Message
{
	public string[] teamIDs;
}
