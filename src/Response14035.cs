/// <summary>
/// Holds a hero array and a power total. Each HeroInfo has scalar stats and string equipment slots,
/// one AttInfo and one PetInfo object, and arrays of skills, equips, hallows and secret books.
/// Hallows nest a SoulJade array one level deeper. Object, array and string fields default to null,
/// so code walking this tree must check each level. Response14111 redeclares the same tree as
/// separate types.
/// </summary>
public class Response14035 : Message {
	public Response14035.HeroInfo[] heroList;
	public uint power;
	#region details
	public class HeroInfo {
		public uint heroID;
		public string name;
		public uint state;
		public uint lv;
		public uint exp;
		public uint starLevel;
		public uint soulLevel;
		public uint location;
		/// <summary>
		/// The shoes, cap, clothes, weapon and two treasure fields are all strings, not nested
		/// objects or numeric IDs.
		/// </summary>
		public string shoes;
		public string cap;
		public string clothes;
		public string weapon;
		public string attackTreasure;
		public string defenseTreasure;
		public uint evolveLevel;
		public uint power;
		/// <summary>
		/// This is a single object rather than an array. It is null unless set, so reading a stat
		/// such as attack needs a null check first.
		/// </summary>
		public Response14035.HeroInfo.AttInfo attInfo;
		/// <summary>
		/// The nested type name skillInfo is lower-case, and C# is case-sensitive, so references
		/// must match that spelling exactly.
		/// </summary>
		public Response14035.HeroInfo.skillInfo[] skillList;
		public Response14035.HeroInfo.Equip[] equipList;
		public string petID;
		public Response14035.HeroInfo.PetInfo petInfo;
		public uint awakeLv;
		public Response14035.HeroInfo.HallowsList[] hallowsList;
		public uint heavenStars;
		public Response14035.HeroInfo.SecretBookList[] secretBookList;
		#region details
		/// <summary>
		/// Each entry holds a string hallowsID, levels, location, heroID, state, boxID and its own
		/// SoulJade array.
		/// </summary>
		public class HallowsList {
			public string hallowsID;
			public uint level;
			public uint largeCritLv;
			public uint location;
			public uint heroID;
			public uint state;
			public uint boxID;
			public Response14035.HeroInfo.HallowsList.SoulJade[] soulJade;
			#region details
			/// <summary>
			/// Holds a type code and an initValue; this is the deepest level of the tree.
			/// </summary>
			public class SoulJade {
				public uint type;
				public uint initValue;
			}
			#endregion
		}
		#endregion
		#region details
		/// <summary>
		/// Holds six unsigned level fields. It is kept separate from the string petID on HeroInfo.
		/// </summary>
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
		/// Holds a flat block of 26 unsigned stats, none of which can be negative. Fields ending in
		/// _per sit beside their same-named base fields, for example dodge and dodge_per.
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
			/// The name destory is spelled this way here and in destory_per, so code reading these
			/// fields must use that spelling.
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
		/// <summary>
		/// Holds an equipment record with a string equipID and unsigned levels. Unlike
		/// Response14111's Equip, it has no starLevel field.
		/// </summary>
		public class Equip {
			public string equipID;
			public uint itemID;
			public uint strengthenLevel;
			public uint refineLevel;
			public uint refineValue;
			public uint state;
			public uint heroID;
			public uint strengthenValue;
		}
		#endregion
		#region details
		/// <summary>
		/// Each entry holds a string id, an excelID, the owning heroID, two levels and a position.
		/// </summary>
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
