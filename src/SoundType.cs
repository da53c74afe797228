/// <summary>
/// Ids of the sounds that the hero screen plays through SoundMgr.PlaySound.
/// </summary>
public enum SoundType
{
	SOUND_RECHARGE = 1,
	SOUND_RETURN_EQUIP,
	SOUND_PEIYANG_SAVE
}
