/// <summary>
/// Numbered from 1: Check is 1, Task 2 and Activity 3, so zero has no name.
/// </summary>
public enum QuickSweepType
{
	Check = 1,
	Task,
	Activity,
}
