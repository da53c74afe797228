/// <summary>
/// Describes one role's full profile: identity and level fields, a fighting layout, detailed hero
/// entries, union and formation data, head values and gift rights. Each HeroInfo nests attribute,
/// skill, equipment, pet, hallows and secret book data, so one message can carry a whole roster.
/// Nested types reuse names such as HallowsList from other messages but are distinct classes.
/// </summary>
public class Response16437 : Message
{
	public uint roleID;
	public string name;
	public string icon;
	public uint lv;
	public uint exp;
	public uint power;
	public Response16437.Fighting[] fightingList;
	public Response16437.HeroInfo[] heroList;
	public uint vipLv;
	public string unionName;
	public Response16437.unionSTInfo[] unionST;
	/// <summary>
	/// embattle is a single embattleInfo object, not an array, and that object has its own embattle
	/// array of nodes.
	/// </summary>
	public Response16437.embattleInfo embattle;
	public uint head;
	public uint headFrame;
	/// <summary>
	/// Each entry has the same four fields as the Response16333 rights gifts, declared in a
	/// different order.
	/// </summary>
	public Response16437.GiftRightArr[] giftRightArr;

	public class GiftRightArr
	{
		public uint isOpen;
		public uint overTime;
		public uint startTime;
		public uint rightsGiftID;
	}

	public class embattleInfo
	{
		public Response16437.embattleInfo.embattleNode[] embattle;
		/// <summary>
		/// Node levels and activation values are in two separate arrays, each entry with its own
		/// id, so the two are matched by id.
		/// </summary>
		public Response16437.embattleInfo.activatedList[] isActivatedList;

		public class embattleNode
		{
			public uint id;
			public uint lv;
		}

		public class activatedList
		{
			public uint id;
			public uint isActivated;
		}
	}

	public class unionSTInfo
	{
		public uint id;
		public uint lv;
	}

	public class Fighting
	{
		public uint location;
		/// <summary>
		/// heroID is a signed int here, while HeroInfo uses uint, so assigning between them needs
		/// an explicit cast.
		/// </summary>
		public int heroID;
	}

	public class HeroInfo
	{
		public uint heroID;
		public string name;
		public uint state;
		public uint lv;
		public uint exp;
		public uint starLevel;
		public uint soulLevel;
		public uint location;
		/// <summary>
		/// The shoes, cap, clothes, weapon and two treasure fields are strings, and equipList
		/// entries also carry a string equipID.
		/// </summary>
		public string shoes;
		public string cap;
		public string clothes;
		public string weapon;
		public string attackTreasure;
		public string defenseTreasure;
		public uint evolveLevel;
		public uint power;
		public Response16437.HeroInfo.AttInfo attInfo;
		public Response16437.HeroInfo.skillInfo[] skillList;
		public Response16437.HeroInfo.Equip[] equipList;
		/// <summary>
		/// petID is a string, and petInfo is a separate object with the pet's levels. Both are
		/// references that default to null.
		/// </summary>
		public string petID;
		public Response16437.HeroInfo.PetInfo petInfo;
		public uint awakeLv;
		/// <summary>
		/// This repeats the compact hallows layout of Response16381, with a uint initValue in each
		/// soul jade.
		/// </summary>
		public Response16437.HeroInfo.HallowsList[] hallowsList;
		public uint heavenStars;
		public Response16437.HeroInfo.SecretBookList[] secretBookList;

		public class HallowsList
		{
			public string hallowsID;
			public uint level;
			public uint largeCritLv;
			public uint location;
			public uint heroID;
			public uint state;
			public uint boxID;
			public Response16437.HeroInfo.HallowsList.SoulJade[] soulJade;

			public class SoulJade
			{
				public uint type;
				public uint initValue;
			}
		}

		public class PetInfo
		{
			public uint petItemID;
			public uint upgradeLv;
			public uint starLv;
			public uint trainLv;
			public uint awakeLv;
			public uint domesticateLv;
		}

		public class AttInfo
		{
			/// <summary>
			/// Every stat is a uint. Pairs such as crit and crit_per keep the plain and
			/// per-suffixed values in separate fields.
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

		public class skillInfo
		{
			public uint skillID;
			public uint level;
		}

		public class Equip
		{
			/// <summary>
			/// Each equip entry stores its own heroID and state, plus strengthen and refine levels
			/// with matching value fields.
			/// </summary>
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

		public class SecretBookList
		{
			/// <summary>
			/// Each secret book has a string id and also repeats a heroID field.
			/// </summary>
			public string id;
			public uint excelID;
			public uint heroID;
			public uint lv;
			public uint starLv;
			public uint position;
		}
	}
}
