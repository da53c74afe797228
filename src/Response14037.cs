/// <summary>
/// Holds two arrays. Hero entries carry ID, location, state, HP and anger; monster entries carry
/// ID, HP and anger.
/// </summary>
public class Response14037 : Message {
	public Response14037.HeroRealInfo[] heroRealList;
	public Response14037.MonsterInfo[] monsterList;
	#region details
	public class HeroRealInfo {
		public uint heroID;
		public uint loc;
		public uint state;
		public uint hp;
		public uint anger;
	}
	#endregion
	#region details
	public class MonsterInfo {
		public uint monsterID;
		public uint hp;
		public uint anger;
	}
	#endregion
}
