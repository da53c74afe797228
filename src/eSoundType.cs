/// <summary>
/// Ids of click sounds; 225 is the common one that most buttons play.
/// </summary>
public enum eSoundType
{
	COMMON_SLYDER = 225
}
