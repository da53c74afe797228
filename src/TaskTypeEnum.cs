/// <summary>
/// The kind of a task (TaskUnit.king) that the office unlock tasks carry; the files give no number
/// for it, so it is set here.
/// </summary>
public enum TaskTypeEnum
{
	SUBMIT_HERO = 4
}
