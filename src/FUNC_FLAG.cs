/// <summary>
/// Function config ids that the friend boss screen checks before a sweep.
/// </summary>
public static class FUNC_FLAG
{
	public const int FF_BOSSWWEEP_DEMAND = 0x1f;
}
