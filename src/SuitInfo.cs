/// <summary>
/// Pairs a suit ID with a count, held as plain ints.
/// </summary>
public class SuitInfo
{
	public int suitID;
	public int suitNum;
}
