/// <summary>
/// A plain record of a big type, a child type and a level, with no behaviour.
/// </summary>
public class EndlessLevelUnit
{
	public int bigtype;
	public int childtype;
	public int level;
}
