/// <summary>
/// A hero's country as the hero config stores it (HeroUnit.Country casts config.country):
/// the same order as HERO_COUNTRY_JS, 0 meaning every country in a filter. The other names are the
/// same countries as the screens call them.
/// </summary>
public enum HERO_COUNTRY
{
	HC_ALL = 0,
	HC_BEIWEI = 1,
	HC_BEISHU = 2,
	HC_BEIWU = 3,
	HC_QUN = 4,
	JIN_COUNTRY = 5,
	None = HC_ALL,
	Wei = HC_BEIWEI,
	Shu = HC_BEISHU,
	Wu = HC_BEIWU,
	Other = HC_QUN,
	SHU = HC_BEISHU,
	HERO_COUNTRY_NONE = HC_ALL,
	NONE = HC_ALL,
	ALL = HC_ALL,
	WEI = HC_BEIWEI,
	WU = HC_BEIWU,
	QUNXIONG = HC_QUN,
	Self = HC_ALL,
	HERO_NULL = HC_ALL,
	NULL = HC_ALL,
	QZ = HC_QUN,
	COUNTRY_NONE = HC_ALL,
	HERO_COUNTRY_ALL = HC_ALL,
	HERO_COUNTRY_WEI = HC_BEIWEI,
	HERO_COUNTRY_SHU = HC_BEISHU,
	HERO_COUNTRY_WU = HC_BEIWU,
	HC_WEIGUO = HC_BEIWEI,
	HC_SHUGUO = HC_BEISHU,
	HC_WUGUO = HC_BEIWU,
	HC_QUNYING = HC_QUN,
	QUN = HC_QUN,
	WEI_COUNTRY = HC_BEIWEI,
	SHU_COUNTRY = HC_BEISHU,
	WU_COUNTRY = HC_BEIWU,
	QUN_COUNTRY = HC_QUN,
	INVALID = HC_ALL,
	DEFINE = HC_ALL,
	All = HC_ALL
}
