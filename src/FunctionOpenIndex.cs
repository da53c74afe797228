/// <summary>
/// Function config ids of the sweeps of a checkpoint.
/// </summary>
public enum FunctionOpenIndex
{
	Scan = 9,
	QuickScan = 49
}
