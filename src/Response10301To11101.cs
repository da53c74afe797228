
/// <summary>
/// Declares plain data classes, each deriving from Message and holding only public fields, with no
/// logic of their own, so code fills and reads them directly by field. Repeated records such as
/// item lists, rank rows, gem slots and hero attribute blocks are arrays of classes nested inside
/// each outer class. Nested classes with the same shape are still separate types for each outer
/// class, so a Response10417.Gem cannot be assigned where a Response10419.Gem is expected without
/// copying its fields. Array, string and object fields stay null until set and numeric fields stay
/// zero, so readers must null-check before looping or dereferencing.
/// </summary>
public class Response10301 : Message {
	/// <summary>
	/// Each HeroInfo entry holds its own HeavenAdvance object and HeavenGem array, and either can
	/// be null even when the entry itself is present.
	/// </summary>
	public HeroInfo[] heroInfoList;
	/// <summary>
	/// Allocates nothing, so heroInfoList is still null after construction until a caller assigns
	/// an array.
	/// </summary>
	public Response10301() {
	}
	/// <summary>
	/// A slimmer hero row than Response10303: it has power and the heaven progression fields, but
	/// no equipment strings, attribute block or skill list.
	/// </summary>
	public class HeroInfo {
		public uint heroID;
		public string name;
		public uint state;
		public uint lv;
		public uint power;
		public uint exp;
		public uint starLevel;
		public uint soulLevel;
		public uint evolveLevel;
		/// <summary>
		/// Typed uint rather than bool, so callers test it by comparing against a number instead of
		/// using it directly as a condition.
		/// </summary>
		public uint isCultivateMax;
		public uint cultivateTimes;
		public uint soulTotal;
		public uint heavenAwakenLv;
		public uint heavenStrengthenLv;
		public uint heavenStrengthenExp;
		public uint zhanhunCanUpgrade;
		public uint awakeLv;
		public uint heavenStars;
		public HeavenAdvance heavenAdvance;
		/// <summary>
		/// Has the same fields as Response10303.HeavenAdvance but is a distinct type, so values
		/// must be copied field by field between them.
		/// </summary>
		public class HeavenAdvance {
			public uint advanceLv;
			public uint advanceExp;
			/// <summary>
			/// Each entry pairs an itemID with an itemNum. The class does not merge entries that
			/// repeat an itemID, so any totals must be summed by the reader.
			/// </summary>
			public ItemList[] advanceCost;
			public class ItemList {
				public uint itemID;
				public uint itemNum;
			}
			public uint advanceTimes;
		}
		public HeavenGem[] heavenGem;
		public class HeavenGem {
			public uint posID;
			public uint gemID;
		}
	}
}
/// <summary>
/// Full record for one hero. Equipment and treasure slots are strings, stats sit in the nested
/// AttInfo block, and skills, runes, hallows, zhanhun and loyalty souls each have their own nested
/// type.
/// </summary>
public class Response10303 : Message {
	public uint heroID;
	public string name;
	public uint state;
	public uint lv;
	public uint exp;
	public uint starLevel;
	public uint soulLevel;
	public uint location;
	/// <summary>
	/// The six slot fields are strings, unlike the numeric heroID, so they compare by string
	/// equality and are null when a slot was never filled.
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
	/// <summary>
	/// Holds 26 uint values, so none of them can be negative. The flat stats and their _per
	/// counterparts are separate fields that are never derived from each other here.
	/// </summary>
	public class AttInfo {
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
	public skillInfo[] skillList;
	public class skillInfo {
		public uint skillID;
		public uint level;
	}
	public Rune runeInfo;
	/// <summary>
	/// Holds 21 separately named string slots instead of an array, so code that visits every rune
	/// must name each field (or use reflection), because there is no index to loop over.
	/// </summary>
	public class Rune {
		public string rune_1;
		public string rune_2;
		public string rune_3;
		public string rune_4;
		public string rune_5;
		public string rune_6;
		public string rune_7;
		public string rune_8;
		public string rune_9;
		public string rune_10;
		public string rune_11;
		public string rune_12;
		public string rune_13;
		public string rune_14;
		public string rune_15;
		public string rune_16;
		public string rune_17;
		public string rune_18;
		public string rune_19;
		public string rune_20;
		public string rune_21;
	}
	public uint cultivateTimes;
	public uint soulTotal;
	public uint heavenAwakenLv;
	public uint heavenStrengthenLv;
	public uint heavenStrengthenExp;
	public zhanhun[] zhanhunList;
	public class zhanhun {
		public uint id;
		public uint level;
	}
	public string petID;
	public uint awakeLv;
	public Hallows[] hallows;
	public class Hallows {
		public uint location;
		public string hallowsID;
	}
	public uint heavenStars;
	public HeavenAdvance heavenAdvance;
	public class HeavenAdvance {
		public uint advanceLv;
		public uint advanceExp;
		public ItemList[] advanceCost;
		public class ItemList {
			public uint itemID;
			public uint itemNum;
		}
		public uint advanceTimes;
	}
	/// <summary>
	/// Each entry pairs a posID with a gemID. Nothing here stops two entries from sharing a posID.
	/// </summary>
	public HeavenGem[] heavenGem;
	public class HeavenGem {
		public uint posID;
		public uint gemID;
	}
	public uint heroDrumLv;
	public uint heroDrumStar;
	public uint heroLoyaltyLv;
	public uint heroLoyaltyExp;
	public LoyaltySoul[] loyaltySoulList;
	public class LoyaltySoul {
		public uint location;
		public string loyaltySoulID;
	}
}
/// <summary>
/// heroID is a signed int here, unlike the uint heroID used in other classes, so copying between
/// them needs an explicit cast, and a negative value cannot carry over unchanged.
/// </summary>
public class Response10305 : Message {
	public Fighting[] fightingList;
	public class Fighting {
		public uint location;
		public int heroID;
	}
}
public class Response10307 : Message {
	public uint level;
	public uint value;
}
/// <summary>
/// value and addValue are int while level is uint, unlike Response10307 where value is unsigned, so
/// these two fields can carry negative amounts.
/// </summary>
public class Response10309 : Message {
	public uint level;
	public int value;
	public int addValue;
}
/// <summary>
/// Has the same seven fields as Response10313, but the two are unrelated types, so one cannot be
/// cast to the other.
/// </summary>
public class Response10311 : Message {
	public uint evolveLevel;
	public uint starLevel;
	public uint location_1;
	public uint location_2;
	public uint location_3;
	public uint location_4;
	public uint location_5;
}
public class Response10313 : Message {
	public uint evolveLevel;
	public uint starLevel;
	public uint location_1;
	public uint location_2;
	public uint location_3;
	public uint location_4;
	public uint location_5;
}
public class Response10315 : Message {
	public uint evolveLevel;
	public uint attack;
	public uint phy_def;
	public uint mag_def;
	public uint hp;
}
public class Response10317 : Message {
	public uint evolveLevel;
	public uint starLevel;
	public uint intelligence;
	public uint heroStarLv;
	public uint artificeLv;
	public uint curIntelligenceStars;
}
public class Response10319 : Message {
	public uint attack;
	public uint phy_def;
	public uint mag_def;
	public uint hp;
}
/// <summary>
/// Each AddAtts entry holds signed deltas, so a negative value is representable, unlike the uint
/// totals in Response10319 and Response10325.
/// </summary>
public class Response10321 : Message {
	public AddAtts[] addAtts;
	public class AddAtts {
		public int attack_add;
		public int phy_def_add;
		public int mag_def_add;
		public int hp_add;
	}
}
/// <summary>
/// Shaped exactly like Response10321, but its AddAtts is a separate nested type.
/// </summary>
public class Response10323 : Message {
	public AddAtts[] addAtts;
	public class AddAtts {
		public int attack_add;
		public int phy_def_add;
		public int mag_def_add;
		public int hp_add;
	}
}
public class Response10325 : Message {
	public uint attack;
	public uint phy_def;
	public uint mag_def;
	public uint hp;
}
/// <summary>
/// Has the same two fields as Response10401, but they are distinct types.
/// </summary>
public class Response10327 : Message {
	public uint curExp;
	public uint curLv;
}
public class Response10329 : Message {
	public HeroInfo[] heroList;
	/// <summary>
	/// Mirrors the Response10303 hero layout but lacks its cultivate, heaven, zhanhun and drum
	/// fields, so a conversion between the two leaves those at zero or null.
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
		public AttInfo attInfo;
		public class AttInfo {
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
		public skillInfo[] skillList;
		public class skillInfo {
			public uint skillID;
			public uint level;
		}
		public Rune runeInfo;
		public class Rune {
			public string rune_1;
			public string rune_2;
			public string rune_3;
			public string rune_4;
			public string rune_5;
			public string rune_6;
			public string rune_7;
			public string rune_8;
			public string rune_9;
			public string rune_10;
			public string rune_11;
			public string rune_12;
			public string rune_13;
			public string rune_14;
			public string rune_15;
			public string rune_16;
			public string rune_17;
			public string rune_18;
			public string rune_19;
			public string rune_20;
			public string rune_21;
		}
		public string petID;
		public uint awakeLv;
		public Hallows[] hallows;
		public class Hallows {
			public uint location;
			public string hallowsID;
		}
		public uint heroLoyaltyLv;
		public uint heroLoyaltyExp;
		public LoyaltySoul[] loyaltySoulList;
		public class LoyaltySoul {
			public uint location;
			public string loyaltySoulID;
		}
	}
}
/// <summary>
/// Declares no fields of its own, so it carries only what Message supplies.
/// </summary>
public class Response10331 : Message {
}
/// <summary>
/// Each hero pairs a full AttInfo with an AttPerInfo.
/// </summary>
public class Response10333 : Message {
	public HeroInfo[] heroList;
	public class HeroInfo {
		public uint heroID;
		public AttInfo attInfo;
		public class AttInfo {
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
		public AttPerInfo attPerInfo;
		/// <summary>
		/// Its eight field names also occur in AttInfo, but it is a separate object, so code must
		/// read attack or hp from the intended block.
		/// </summary>
		public class AttPerInfo {
			public uint attack;
			public uint phy_def;
			public uint mag_def;
			public uint hp;
			public uint real_damage;
			public uint firm;
			public uint pure;
			public uint stubborn;
		}
	}
}
public class Response10335 : Message {
}
/// <summary>
/// Matches Response10309 plus realCostNum. All three amounts are signed, while level stays
/// unsigned.
/// </summary>
public class Response10339 : Message {
	public uint level;
	public int value;
	public int addValue;
	public int realCostNum;
}
public class Response10401 : Message {
	public uint curExp;
	public uint curLv;
}
public class Response10403 : Message {
}
/// <summary>
/// Its twelve uint fields match by name the twelve _add fields of Response10407.
/// </summary>
public class Response10405 : Message {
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
	public uint damage_bonus;
	public uint damage_reduce;
}
/// <summary>
/// Signed counterparts of the Response10405 fields. Adding one to a uint total needs a cast and a
/// check that the result stays non-negative.
/// </summary>
public class Response10407 : Message {
	public int attack_add;
	public int phy_def_add;
	public int mag_def_add;
	public int hp_add;
	public int hitrate_add;
	public int dodge_add;
	public int destory_add;
	public int block_add;
	public int crit_add;
	public int anticrit_add;
	public int damage_bonus_add;
	public int damage_reduce_add;
}
/// <summary>
/// Has the same twelve fields as Response10405, as a separate type.
/// </summary>
public class Response10409 : Message {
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
	public uint damage_bonus;
	public uint damage_reduce;
}
public class Response10411 : Message {
	public uint heavenElites;
}
public class Response10413 : Message {
	public uint heavenStars;
}
/// <summary>
/// Holds the HeavenAdvance fields flattened to the top level, with the cost array named
/// advanceItemCost instead of advanceCost, plus addExp.
/// </summary>
public class Response10415 : Message {
	public uint advanceLv;
	public uint advanceExp;
	public ItemList[] advanceItemCost;
	public class ItemList {
		public uint itemID;
		public uint itemNum;
	}
	public uint advanceTimes;
	public uint addExp;
}
/// <summary>
/// Response10417, Response10419 and Response10421 each wrap an identical Gem array, yet their Gem
/// types are not interchangeable.
/// </summary>
public class Response10417 : Message {
	public Gem[] gem;
	public class Gem {
		public uint posID;
		public uint gemID;
	}
}
public class Response10419 : Message {
	public Gem[] gem;
	public class Gem {
		public uint posID;
		public uint gemID;
	}
}
public class Response10421 : Message {
	public Gem[] gem;
	public class Gem {
		public uint posID;
		public uint gemID;
	}
}
/// <summary>
/// Holds two independent arrays. Nothing in the class ties entry i of one to entry i of the other,
/// or requires them to have equal length.
/// </summary>
public class Response10451 : Message {
	public IntelligenceList[] intelligenceList;
	public class IntelligenceList {
		public uint intelligence;
		public uint starNum;
	}
	public HeroStarTrainList[] heroStarTrainList;
	public class HeroStarTrainList {
		public uint artificeLv;
		public uint artificeStep;
		public uint starLv;
		public uint type;
		public uint chipNum;
	}
}
public class Response10453 : Message {
	public uint artificeLv;
	public uint artificeStep;
	public uint activeArtifcie;
	public uint starLv;
}
/// <summary>
/// Has the same four fields as Response10457, as a separate type.
/// </summary>
public class Response10455 : Message {
	public uint artificeLv;
	public uint artificeStep;
	public uint starLv;
	public uint chipNum;
}
public class Response10457 : Message {
	public uint artificeLv;
	public uint artificeStep;
	public uint starLv;
	public uint chipNum;
}
public class Response10471 : Message {
}
public class Response10472 : Message {
}
public class Response10501 : Message {
}
public class Response10503 : Message {
	public uint skillID;
	public uint level;
}
public class Response10505 : Message {
	public uint skillID;
	public uint level;
}
/// <summary>
/// Each embattle position carries its own node list, which may be null independently of
/// isActivated.
/// </summary>
public class Response10701 : Message {
	public EmbattlePosition[] embattleList;
	public class EmbattlePosition {
		public uint embattleID;
		public uint isActivated;
		public EmbattleNode[] embattleNodeList;
		public class EmbattleNode {
			public uint embattleNodeID;
			/// <summary>
			/// nodeLevel is signed, while embattleNodeID is unsigned.
			/// </summary>
			public int nodeLevel;
		}
	}
	/// <summary>
	/// Signed, unlike the uint embattleID values. Nothing here checks it against the length of
	/// embattleList.
	/// </summary>
	public int curEmbattleIndex;
}
/// <summary>
/// All fourteen fields are unsigned, so every value here is zero or greater.
/// </summary>
public class Response10703 : Message {
	public uint hp;
	public uint attack;
	public uint phy_def;
	public uint crit_per;
	public uint anticrit_per;
	public uint block_per;
	public uint destory_per;
	public uint dodge_per;
	public uint hitrate_per;
	public uint fury;
	public uint hurt;
	public uint addHp;
	public uint addTreat;
	public uint hurtTreat;
}
public class Response10705 : Message {
}
public class Response10707 : Message {
	public uint embattleID;
	public uint isActivated;
}
/// <summary>
/// The player's own rank and power sit beside rankList, and dayRankRes is a single object that is
/// null until set.
/// </summary>
public class Response10801 : Message {
	public uint rank;
	public uint maxRank;
	public uint power;
	public uint battleTimes;
	public uint energy;
	public RankInfo[] rankList;
	public class RankInfo {
		public uint roleID;
		public uint rank;
		public string name;
		public uint lv;
		public uint power;
		/// <summary>
		/// These Fighting rows add star, evolveLevel and awakeLv as signed ints, beyond the
		/// location and heroID that Response10305.Fighting carries.
		/// </summary>
		public Fighting[] fightingList;
		public class Fighting {
			public uint location;
			public int heroID;
			public int star;
			public int evolveLevel;
			public int awakeLv;
		}
		public uint type;
	}
	public uint scores;
	public dayRankInfo dayRankRes;
	public class dayRankInfo {
		public uint addGold;
		public uint addHonor;
		public uint dayRank;
	}
}
public class Response10803 : Message {
	public uint winID;
}
public class Response10805 : Message {
	public uint addCopper;
	public uint addExp;
	public uint addHonor;
	public uint addScores;
}
public class Response10807 : Message {
	public Item[] itemList;
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
}
public class Response10809 : Message {
	public uint addCopper;
	public uint addHonor;
	public Item[] itemList;
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
}
public class Response10811 : Message {
	/// <summary>
	/// A bare uint array with no per-entry type, so each element carries no label of its own.
	/// </summary>
	public uint[] integralList;
}
/// <summary>
/// Each log row describes the rival with mixed types: name and icon as strings, rivalHead and
/// rivalHeadFrame as uint.
/// </summary>
public class Response10813 : Message {
	public Log[] logList;
	public class Log {
		public uint roleID;
		public uint type;
		public uint rivalID;
		public string rivalName;
		public uint rivalPower;
		public string rivalIcon;
		public uint changeRank;
		public uint timespan;
		public uint rivalLv;
		/// <summary>
		/// Typed as a string, the same as Response10815.videoID, so the value can pass between them
		/// without conversion.
		/// </summary>
		public string videoID;
		public uint rivalHead;
		public uint rivalHeadFrame;
	}
}
public class Response10815 : Message {
	public string videoID;
}
public class Response10817 : Message {
	public string videoText;
}
public class Response10819 : Message {
	public uint addCopper;
	public uint addExp;
	public uint addHonor;
	public uint addScores;
	public Item[] itemList;
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
}
/// <summary>
/// Holds two unsigned fields.
/// </summary>
public class Response10821 : Message {
	public uint ageType;
	public uint timeType;
}
/// <summary>
/// Response10851, Response10853, Response10855, Response10857 and Response10863 share the RankInfo
/// plus nested Fighting pattern, but each declares its own types, and their extra columns differ.
/// </summary>
public class Response10851 : Message {
	public uint rank;
	public uint power;
	public RankInfo[] rankList;
	public class RankInfo {
		public uint roleID;
		public uint rank;
		public string name;
		public uint lv;
		public uint power;
		public Fighting[] fightingList;
		public class Fighting {
			public uint location;
			public int heroID;
			public int star;
			public int evolveLevel;
			public int awakeLv;
		}
		public uint vipLv;
	}
}
public class Response10853 : Message {
	public uint rank;
	public uint power;
	public RankInfo[] rankList;
	public class RankInfo {
		public uint roleID;
		public uint rank;
		public string name;
		public uint lv;
		public uint power;
		public Fighting[] fightingList;
		public class Fighting {
			public uint location;
			public int heroID;
			public int star;
			public int evolveLevel;
			public int awakeLv;
		}
		public uint type;
		public uint vipLv;
	}
}
public class Response10855 : Message {
	public uint rank;
	public uint level;
	public RankInfo[] rankList;
	public class RankInfo {
		public uint roleID;
		public uint rank;
		public string name;
		public uint lv;
		public Fighting[] fightingList;
		public class Fighting {
			public uint location;
			public int heroID;
			public int star;
			public int evolveLevel;
			public int awakeLv;
		}
		public uint vipLv;
	}
}
public class Response10857 : Message {
	public uint rank;
	public uint star;
	public RankInfo[] rankList;
	public class RankInfo {
		public uint roleID;
		public uint rank;
		public string name;
		public uint star;
		public Fighting[] fightingList;
		public class Fighting {
			public uint location;
			public int heroID;
			public int star;
			public int evolveLevel;
			public int awakeLv;
		}
		public uint vipLv;
		public uint lv;
	}
}
/// <summary>
/// Rows here describe unions rather than roles and carry no Fighting list. banner and masterName
/// are strings.
/// </summary>
public class Response10859 : Message {
	public uint rank;
	public RankInfo[] rankList;
	public class RankInfo {
		public uint unionID;
		public uint rank;
		public string unionName;
		public uint unionLv;
		public uint unionExp;
		public string banner;
		public string masterName;
	}
}
/// <summary>
/// Each row carries both an icon string and numeric head and headFrame fields, and has no Fighting
/// list.
/// </summary>
public class Response10861 : Message {
	public uint rank;
	public uint power;
	public RankInfo[] rankList;
	public class RankInfo {
		public uint roleID;
		public uint rank;
		public string name;
		public uint lv;
		public uint power;
		public string icon;
		public uint vipLv;
		public uint head;
		public uint headFrame;
	}
}
public class Response10863 : Message {
	public uint rank;
	public uint myMaxLayer;
	public RankInfo[] rankList;
	public class RankInfo {
		public uint roleID;
		public uint rank;
		public string name;
		public uint maxLayer;
		public Fighting[] fightingList;
		public class Fighting {
			public uint location;
			public int heroID;
			public int star;
			public int evolveLevel;
			public int awakeLv;
		}
		public uint vipLv;
		public uint lv;
	}
}
/// <summary>
/// Rows add serverID beside roleID, so a roleID is not the only id a row carries.
/// </summary>
public class Response10865 : Message {
	public uint rank;
	public uint worshipTimes;
	public uint worshipReward;
	public RankInfo[] rankList;
	public class RankInfo {
		public uint roleID;
		public uint serverID;
		public uint rank;
		public string name;
		public uint lv;
		public uint power;
		public Fighting[] fightingList;
		public class Fighting {
			public uint location;
			public int heroID;
			public int star;
			public int evolveLevel;
			public int awakeLv;
		}
		public uint vipLv;
		public uint worship;
		public uint isWorship;
		public uint head;
		public uint headFrame;
	}
}
/// <summary>
/// Holds one role's full profile: summary fields, a Fighting lineup, per-hero detail with
/// equipment, pet, hallows and secret books, plus union and embattle data.
/// </summary>
public class Response10867 : Message {
	public uint roleID;
	public string name;
	public string icon;
	public uint lv;
	public uint exp;
	public uint power;
	public Fighting[] fightingList;
	public class Fighting {
		public uint location;
		public int heroID;
	}
	public HeroInfo[] heroList;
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
		public AttInfo attInfo;
		public class AttInfo {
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
		public skillInfo[] skillList;
		public class skillInfo {
			public uint skillID;
			public uint level;
		}
		/// <summary>
		/// equipID is a string, while itemID is a uint, so the two kinds of id are not comparable
		/// without conversion.
		/// </summary>
		public Equip[] equipList;
		public class Equip {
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
		public string petID;
		public PetInfo petInfo;
		public class PetInfo {
			public uint petItemID;
			public uint upgradeLv;
			public uint starLv;
			public uint trainLv;
			public uint awakeLv;
			public uint domesticateLv;
		}
		public uint awakeLv;
		public HallowsList[] hallowsList;
		public class HallowsList {
			public string hallowsID;
			public uint level;
			public uint largeCritLv;
			public uint location;
			public uint heroID;
			public uint state;
			public uint boxID;
			/// <summary>
			/// Each hallows entry carries its own SoulJade array, which may be null.
			/// </summary>
			public SoulJade[] soulJade;
			public class SoulJade {
				public uint type;
				public uint initValue;
			}
		}
		public uint heavenStars;
		public SecretBookList[] secretBookList;
		public class SecretBookList {
			public string id;
			public uint excelID;
			public uint heroID;
			public uint lv;
			public uint starLv;
			public uint position;
		}
	}
	public uint vipLv;
	public string unionName;
	public unionSTInfo[] unionST;
	public class unionSTInfo {
		public uint id;
		public uint lv;
	}
	/// <summary>
	/// The embattleInfo object also has a field named embattle, so the node array is reached as
	/// embattle.embattle.
	/// </summary>
	public embattleInfo embattle;
	public class embattleInfo {
		public embattleNode[] embattle;
		public class embattleNode {
			public uint id;
			public uint lv;
		}
		public activatedList[] isActivatedList;
		public class activatedList {
			public uint id;
			public uint isActivated;
		}
	}
	public uint head;
	public uint headFrame;
}
public class Response10869 : Message {
	public uint worshipTimes;
	public Item[] itemList;
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
}
public class Response10871 : Message {
	public Item[] itemList;
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
}
/// <summary>
/// profileID and pictureID are separate uint fields beside roleID.
/// </summary>
public class Response10873 : Message {
	public RoleInfoList[] roleInfoList;
	public class RoleInfoList {
		public uint score;
		public uint rank;
		public uint belongBuffState;
		public uint inspireBuffState;
		public string unionName;
		public uint power;
		public uint roleID;
		public uint profileID;
		public uint pictureID;
		public string roleName;
		public uint roleLv;
		public uint inspireTimes;
	}
}
/// <summary>
/// overAllPower is a string here, unlike the uint power fields elsewhere, so arithmetic on it needs
/// parsing first.
/// </summary>
public class Response10875 : Message {
	public UnionInfoList[] unionInfoList;
	public class UnionInfoList {
		public uint unionID;
		public uint unionScore;
		public uint unionRank;
		public uint belongBuffState;
		public uint unionLv;
		public string unionName;
		public string overAllPower;
		public string banner;
	}
}
/// <summary>
/// The field name mayRank is kept as it stands; it sits beside myFloorNum.
/// </summary>
public class Response10877 : Message {
	public uint mayRank;
	public uint myFloorNum;
	public RoleInfoList[] roleInfoList;
	public class RoleInfoList {
		public uint floorNum;
		public uint rank;
		public uint roleID;
		public string roleName;
		public uint roleLv;
		public Fighting[] fightingList;
		public class Fighting {
			public uint location;
			public int heroID;
			public int star;
			public int evolveLevel;
			public int awakeLv;
		}
		public uint vipLv;
	}
}
public class Response10901 : Message {
	public Mission[] missionList;
	public class Mission {
		public uint missionID;
		public uint kind;
		public uint count;
		public uint state;
	}
}
public class Response10903 : Message {
}
public class Response10905 : Message {
}
/// <summary>
/// finishedMissions and newMissions use the same nested Mission type, so an entry can move from one
/// array to the other without conversion.
/// </summary>
public class Response10907 : Message {
	public Mission[] finishedMissions;
	public class Mission {
		public uint missionID;
		public uint kind;
		public uint count;
		public uint state;
	}
	public Mission[] newMissions;
	public Item[] itemList;
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
	/// <summary>
	/// properties is a single Prop object holding five unsigned totals, and is null until set.
	/// </summary>
	public Prop properties;
	public class Prop {
		public uint copper;
		public uint energy;
		public uint vigour;
		public uint gold;
		public uint activeness;
	}
}
public class Response10951 : Message {
}
public class Response10953 : Message {
	public string runeID;
}
public class Response10955 : Message {
	public string runeID;
	public uint level;
	public uint value;
}
public class Response10957 : Message {
}
public class Response10959 : Message {
	public uint timeLeft;
	public uint getTimes;
	public uint runeGetOneTimes;
	public uint dailyPrayTimes;
}
public class Response10961 : Message {
	public Item[] itemList;
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
	public uint runeGetOneTimes;
}
public class Response10963 : Message {
	public Item[] itemList;
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
	public uint runeGetOneTimes;
}
/// <summary>
/// Each rune has a string runeID and a uint heroID.
/// </summary>
public class Response10965 : Message {
	public Rune[] runeList;
	public class Rune {
		public string runeID;
		public uint itemID;
		public uint level;
		public uint state;
		public uint heroID;
		public uint value;
	}
}
public class Response10967 : Message {
}
/// <summary>
/// Holds bare string IDs of the same type as Response10965.Rune.runeID.
/// </summary>
public class Response10969 : Message {
	public string[] runeIDs;
}
public class Response10971 : Message {
	public Item[] itemList;
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
	public uint runeGetOneTimes;
}
/// <summary>
/// Each Role holds its own Hero array, while robot is a separate bare uint array outside the role
/// list.
/// </summary>
public class Response11051 : Message {
	public Role[] role;
	public class Role {
		public uint roleID;
		public string roleName;
		public uint roleLv;
		public Hero[] heroList;
		public class Hero {
			public uint heroID;
			public uint level;
			public uint starLevel;
			public uint evolveLevel;
			public uint location;
		}
	}
	public uint[] robot;
}
/// <summary>
/// chip is a single Item of the same nested type as the itemList entries, so it can be appended to
/// that list directly.
/// </summary>
public class Response11053 : Message {
	public uint copper;
	public uint exp;
	public Item chip;
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
	public Item[] itemList;
}
public class Response11055 : Message {
}
/// <summary>
/// Has the same fields as Response11053, but its Item type is distinct from Response11053.Item.
/// </summary>
public class Response11057 : Message {
	public uint copper;
	public uint exp;
	public Item chip;
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
	public Item[] itemList;
}
public class Response11059 : Message {
}
/// <summary>
/// Each log entry records a robber by both a numeric ID and a name string.
/// </summary>
public class Response11061 : Message {
	public Log[] logList;
	public class Log {
		public uint robberID;
		public string robberName;
		public uint itemID;
		public uint time;
	}
}
public class Response11063 : Message {
}
/// <summary>
/// Declares no fields of its own, so it carries only what Message supplies.
/// </summary>
public class Response11101 : Message {
}
