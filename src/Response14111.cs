/// <summary>
/// Describes one role: identity and display fields, a fighting list of location and hero pairs, a
/// hero array, union ST entries and one embattle object. HeroInfo repeats the tree of
/// Response14035.HeroInfo as separate types, and its Equip adds starLevel. Object and array fields
/// stay null until assigned, so each nested level needs a check before use.
/// </summary>
public class Response14111 : Message {
	public uint roleID;
	public string name;
	public string icon;
	public uint lv;
	public uint exp;
	public uint power;
	/// <summary>
	/// Each entry's heroID is a signed int, while heroList entries use an unsigned heroID, so
	/// values crossing between them need a conversion.
	/// </summary>
	public Response14111.Fighting[] fightingList;
	public Response14111.HeroInfo[] heroList;
	public uint vipLv;
	public string unionName;
	/// <summary>
	/// unionST is an array while embattle is a single object. Both are reference fields that
	/// default to null.
	/// </summary>
	public Response14111.unionSTInfo[] unionST;
	public Response14111.embattleInfo embattle;
	public uint head;
	public uint headFrame;
	#region details
	public class embattleInfo {
		/// <summary>
		/// Inside embattleInfo, embattle names the node array, not the outer Response14111.embattle
		/// field of the same name.
		/// </summary>
		public Response14111.embattleInfo.embattleNode[] embattle;
		public Response14111.embattleInfo.activatedList[] isActivatedList;
		#region details
		/// <summary>
		/// The type names embattleNode, activatedList, embattleInfo and unionSTInfo are lower-case,
		/// and since C# is case-sensitive, they must be written exactly so.
		/// </summary>
		public class embattleNode {
			public uint id;
			public uint lv;
		}
		#endregion
		#region details
		public class activatedList {
			public uint id;
			public uint isActivated;
		}
		#endregion
	}
	#endregion
	#region details
	public class unionSTInfo {
		public uint id;
		public uint lv;
	}
	#endregion
	#region details
	public class Fighting {
		public uint location;
		public int heroID;
	}
	#endregion
	#region details
	/// <summary>
	/// Has the same fields as Response14035.HeroInfo but is a separate type, so values must be
	/// copied field by field between the two.
	/// </summary>
	public class HeroInfo {
		public uint heroID;
		public string name;
		public uint state;
		public uint lv;
		public uint exp;
		public uint starLevel;
		public uint soulLevel;
		public uint location;
		public string shoes;
		public string cap;
		public string clothes;
		public string weapon;
		public string attackTreasure;
		public string defenseTreasure;
		public uint evolveLevel;
		public uint power;
		public Response14111.HeroInfo.AttInfo attInfo;
		public Response14111.HeroInfo.skillInfo[] skillList;
		public Response14111.HeroInfo.Equip[] equipList;
		public string petID;
		public Response14111.HeroInfo.PetInfo petInfo;
		public uint awakeLv;
		public Response14111.HeroInfo.HallowsList[] hallowsList;
		public uint heavenStars;
		public Response14111.HeroInfo.SecretBookList[] secretBookList;
		#region details
		/// <summary>
		/// Each entry carries its own heroID and location alongside the owning HeroInfo, plus a
		/// nested SoulJade array.
		/// </summary>
		public class HallowsList {
			public string hallowsID;
			public uint level;
			public uint largeCritLv;
			public uint location;
			public uint heroID;
			public uint state;
			public uint boxID;
			public Response14111.HeroInfo.HallowsList.SoulJade[] soulJade;
			#region details
			public class SoulJade {
				public uint type;
				public uint initValue;
			}
			#endregion
		}
		#endregion
		#region details
		public class PetInfo {
			public uint petItemID;
			public uint upgradeLv;
			public uint starLv;
			public uint trainLv;
			public uint awakeLv;
			public uint domesticateLv;
		}
		#endregion
		#region details
		/// <summary>
		/// Holds 26 unsigned stat fields, none of which can be negative. Fields ending in _per pair
		/// with same-named base fields, such as crit and crit_per.
		/// </summary>
		public class AttInfo {
			public uint attack_nature;
			public uint attack;
			public uint phy_def;
			public uint mag_def;
			public uint hp;
			public uint hitrate;
			public uint dodge;
			/// <summary>
			/// destory is spelled this way here and in destory_per, so readers must match it
			/// exactly.
			/// </summary>
			public uint destory;
			public uint block;
			public uint crit;
			public uint anticrit;
			public uint damage_reflect;
			public uint heal_bonus;
			public uint damage_bonus;
			public uint damage_reduce;
			public uint real_damage;
			public uint firm;
			public uint pure;
			public uint stubborn;
			public uint hitrate_per;
			public uint dodge_per;
			public uint destory_per;
			public uint block_per;
			public uint crit_per;
			public uint anticrit_per;
			public uint crit_hurt;
		}
		#endregion
		#region details
		public class skillInfo {
			public uint skillID;
			public uint level;
		}
		#endregion
		#region details
		public class Equip {
			public string equipID;
			public uint itemID;
			public uint strengthenLevel;
			public uint refineLevel;
			public uint refineValue;
			public uint state;
			public uint heroID;
			public uint strengthenValue;
			/// <summary>
			/// This field is extra compared with Response14035.HeroInfo.Equip, so code shared
			/// between the two types cannot rely on it.
			/// </summary>
			public uint starLevel;
		}
		#endregion
		#region details
		public class SecretBookList {
			public string id;
			public uint excelID;
			public uint heroID;
			public uint lv;
			public uint starLv;
			public uint position;
		}
		#endregion
	}
	#endregion
}
