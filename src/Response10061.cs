
/// <summary>
/// customList array whose entries each hold unsigned bigType, times and timeSec.
/// </summary>
public class Response10061 : Message
{
	public Custom[] customList;
	public class Custom{
		public uint bigType;
		public uint times;
		public uint timeSec;
	}
}
