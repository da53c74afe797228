
/// <summary>
/// Batches records: each DataList holds a signed checkNum, float timeSec, unsigned checkPointId, a
/// string exts and two HeroAttInfo arrays.
/// </summary>
public class Request19001 : Message
{
	public DataList[] dataList;
	public class DataList{
		public int checkNum;
		public float timeSec;
		public uint checkPointId;
		/// <summary>
		/// sheroAttList and oheroAttList share the HeroAttInfo type and layout.
		/// </summary>
		public HeroAttInfo[] sheroAttList;
		public HeroAttInfo[] oheroAttList;
		public string exts;
		public class HeroAttInfo{
			public int heroId;
			public double attack;
			public double attackPlus;
			public double hp;
			public double maxHp;
			public double maxHpPlus;
			public double phyDef;
			public double phyDefPlus;
			public double magDef;
			public double magDefPlus;
			/// <summary>
			/// The bonus and reduce pairs are uint while the other stats are double.
			/// </summary>
			public uint damageBonus;
			public uint damageBonusPlus;
			public uint damageReduce;
			public uint damageReducePlus;
			public int lv;
			public string exts;
			public CReportInfo reportInfo;
			public class CReportInfo{
				public double damage;
				public double cure;
				public double bearDamage;
			}
		}
	}
}
