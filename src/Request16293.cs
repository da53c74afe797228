
/// <summary>
/// Carries customArray, an untyped object array whose element types are unconstrained here.
/// </summary>
public class Request16293 : Message
{
	public object[] customArray;
}
