/// <summary>
/// The error kind passed with an error floating text; NONE carries none.
/// </summary>
public enum SIMPLE_ERROR
{
	NONE
}
