/// <summary>
/// The display slot a UI model is shown in; each slot holds one model at a time.
/// </summary>
public enum UIModelDisplayType
{
	Normal,
	UI,
	Avatar,
	Ally,
	team,
	heroModel,
	Hero_widget,
	HERO_Tanchuang,
	HeroFlyUp,
	FaceLeft,
	WinFace,
	CardReward,
	Mod1,
	OTHERS,
	Boss,
	BOSSFACE,
	BossInfoFace,
	Pet,
	pet,
	PetCompoes,
	PetAwakeW,
	Texture1,
	Type_Common,
	Type_Achievement,
	IT_PlotFace,
	PUB_MODEL_DISPLAY,
	CrossCityBigMapLordInteract,
	EXPLORE_LAND_INFO_FACE,
	EXPLORE_LAND_THIEF_FACE,
	_UIModelType_HeroTujian
}
