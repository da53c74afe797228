
/// <summary>
/// Describes one role in full: top-level identity and level fields, a fightingList of location and
/// heroID slots, and heroList entries that each nest attributes, skills, equipment, pet, hallows
/// and secret-book data. The embattle, unionST and giftRightArr members hang further nested records
/// off the root, so each nested class here exists only as a payload shape.
/// </summary>
public class Response10033 : Message
{
	public uint roleID;
	public string name;
	public string icon;
	public uint lv;
	public uint exp;
	public uint power;
	public Fighting[] fightingList;
	public HeroInfo[] heroList;
	public uint vipLv;
	public string unionName;
	public unionSTInfo[] unionST;
	/// <summary>
	/// embattle is a single embattleInfo object, whose own embattle field is an array of id and lv
	/// nodes.
	/// </summary>
	public embattleInfo embattle;
	public uint head;
	public uint headFrame;
	public GiftRightArr[] giftRightArr;
	public class GiftRightArr{
		/// <summary>
		/// isOpen is a uint flag; startTime and overTime are unsigned values with no unit declared
		/// here.
		/// </summary>
		public uint isOpen;
		public uint overTime;
		public uint startTime;
		public uint rightsGiftID;
	}
	public class embattleInfo{
		public embattleNode[] embattle;
		public activatedList[] isActivatedList;
		public class embattleNode{
			public uint id;
			public uint lv;
		}
		public class activatedList{
			public uint id;
			public uint isActivated;
		}
	}
	public class unionSTInfo{
		public uint id;
		public uint lv;
	}
	public class Fighting{
		public uint location;
		/// <summary>
		/// heroID is a signed int here but uint in HeroInfo, so matching the two needs a cast.
		/// </summary>
		public int heroID;
	}
	public class HeroInfo{
		public uint heroID;
		public string name;
		public uint state;
		public uint lv;
		public uint exp;
		public uint starLevel;
		public uint soulLevel;
		public uint location;
		/// <summary>
		/// These equipment slots are strings, held separately from the equipList array of Equip
		/// objects.
		/// </summary>
		public string shoes;
		public string cap;
		public string clothes;
		public string weapon;
		public string attackTreasure;
		public string defenseTreasure;
		public uint evolveLevel;
		public uint power;
		public AttInfo attInfo;
		public skillInfo[] skillList;
		public Equip[] equipList;
		/// <summary>
		/// petID is a string alongside petInfo, which carries the unsigned pet levels.
		/// </summary>
		public string petID;
		public PetInfo petInfo;
		public uint awakeLv;
		public HallowsList[] hallowsList;
		public uint heavenStars;
		public SecretBookList[] secretBookList;
		public class HallowsList{
			public string hallowsID;
			public uint level;
			public uint largeCritLv;
			public uint location;
			/// <summary>
			/// Each hallow record carries its own heroID, independent of the enclosing
			/// HeroInfo.heroID field.
			/// </summary>
			public uint heroID;
			public uint state;
			public uint boxID;
			public SoulJade[] soulJade;
			public class SoulJade{
				public uint type;
				public uint initValue;
			}
		}
		public class PetInfo{
			public uint petItemID;
			public uint upgradeLv;
			public uint starLv;
			public uint trainLv;
			public uint awakeLv;
			public uint domesticateLv;
		}
		public class AttInfo{
			/// <summary>
			/// Every AttInfo stat, including the _per fields, is uint, so none can go negative.
			/// </summary>
			public uint attack_nature;
			public uint attack;
			public uint phy_def;
			public uint mag_def;
			public uint hp;
			public uint hitrate;
			public uint dodge;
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
		public class skillInfo{
			public uint skillID;
			public uint level;
		}
		public class Equip{
			public string equipID;
			public uint itemID;
			public uint strengthenLevel;
			public uint refineLevel;
			public uint refineValue;
			public uint state;
			public uint heroID;
			public uint strengthenValue;
			public uint starLevel;
		}
		public class SecretBookList{
			public string id;
			public uint excelID;
			public uint heroID;
			public uint lv;
			public uint starLv;
			public uint position;
		}
	}
}
