using UnityEngine;

/// <summary>
/// Plays the named animations of a model. Nothing is drawn here: it keeps the animation it was
/// last asked to play and its wrap mode.
/// </summary>
public class AnimationRunner : MonoBehaviour
{
	public enum AniType
	{
		Idle, idle2, Stand, AT_STAND, stand_alone, wait, loop, Auto, Run, WALK, Drag, Attack,
		Skill1, Skill_Common1, SKILL_20, F, Win, win, WIN, Victory, VICTORY, born, COME_OUT, Start,
		show, SHOW1, PetShow, MoshowWar, face, JUEXING, IDLE_XIAOXIONG, LiDai, unfree, Anim_Take001
	}

	public enum AniState
	{
		Single,
		Composite
	}

	public AniState aniState;
	public string curAniName = "";
	private AniType curAniType;
	private WrapMode wrapMode = WrapMode.Loop;

	public void Play(AniType type, float fadeTime)
	{
		curAniType = type;
		curAniName = type.ToString();
	}

	/// <summary>Plays the animation of that name, looped or once.</summary>
	public void Play(string aniName, float fadeTime, bool isLoop)
	{
		curAniName = aniName;
		wrapMode = isLoop ? WrapMode.Loop : WrapMode.Once;
	}

	public bool IsPlay(AniType type)
	{
		return curAniName != "" && curAniType == type;
	}

	public void SetWrapModel(WrapMode mode)
	{
		wrapMode = mode;
	}
}
