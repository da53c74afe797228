/// <summary>
/// The kinds of sound that SoundMgr.SetMute mutes: music and 2D effects.
/// </summary>
public enum SoundTypeID
{
	MUSIC = 1,
	EFFECT_2D = 2,
	Music = MUSIC,
	BGM = MUSIC,
	Bgm = MUSIC,
}
