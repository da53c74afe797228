
/// <summary>
/// Two unsigned team ids, each followed by its own array of pos and heroID pairs.
/// </summary>
public class Request16603 : Message
{
	public uint teamID;
	public IDPos[] heroIDPosMap;
	public uint teamID2;
	public IDPos[] heroIDPosMap2;
	public class IDPos{
		public uint pos;
		public uint heroID;
	}
}
