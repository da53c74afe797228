/// <summary>
/// How a floating text is shown; the callers that pass none pass 0, the normal one.
/// </summary>
public enum FLOAT_TEXT_TYPE
{
	NORMAL
}
